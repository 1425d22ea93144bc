using System;

namespace cliext.impl
{
    /// <summary>
    /// Array storage shared by the vectors of every element type. Elements are held by reference,
    /// so copies share the element objects, and nothing here disposes an element.
    /// </summary>
    public abstract class VectorBase<TValue> : IDisposable
    {	// contiguous storage for a vector
        internal TValue[] _Myarray;

        protected VectorBase()
        {	// construct empty vector
            _Myarray = new TValue[0];
        }

        /// <summary>
        /// A null _Right throws NullReferenceException.
        /// </summary>
        protected VectorBase(VectorBase<TValue> _Right)
        {	// construct by copying _Right
            _Myarray = (TValue[])_Right._Myarray.Clone();
            _Mysize = _Right._Mysize;
        }

        public int _Mysize { get; private set; }

        public TValue this[int _Pos]
        {	// subscript
            get
            {	// get element at _Pos
                return at(_Pos);
            }
            set
            {	// set element at _Pos
                at(_Pos) = value;
            }
        }

        /// <summary>
        /// Any position outside [0, _Mysize) throws ArgumentOutOfRangeException; callers end loops
        /// on it.
        /// </summary>
        internal ref TValue at(int _Pos)
        {	// subscript mutable sequence with checking
            if (_Pos < 0 || _Mysize <= _Pos)
                throw new ArgumentOutOfRangeException("_Pos");
            return ref _Myarray[_Pos];
        }

        internal void _Insert(int _Where, TValue[] _Vals)
        {	// insert _Vals before _Where
            int _Newsize = _Mysize + _Vals.Length;

            if (_Myarray.Length < _Newsize)
            {	// grow, at least doubling
                TValue[] _Newarray = new TValue[Math.Max(_Newsize, 2 * _Myarray.Length)];
                Array.Copy(_Myarray, _Newarray, _Mysize);
                _Myarray = _Newarray;
            }
            Array.Copy(_Myarray, _Where, _Myarray, _Where + _Vals.Length, _Mysize - _Where);
            Array.Copy(_Vals, 0, _Myarray, _Where, _Vals.Length);
            _Mysize = _Newsize;
        }

        internal void _Insert_n(int _Where, int _Count, TValue _Val)
        {	// insert _Count * _Val before _Where
            TValue[] _Vals = new TValue[_Count];
            for (int _Idx = 0; _Idx < _Count; ++_Idx)
                _Vals[_Idx] = _Val;
            _Insert(_Where, _Vals);
        }

        public void insert_n(int _Where, int _Count, TValue _Val)
        {	// insert _Count * _Val at _Where
            _Insert_n(_Where, _Count, _Val);
        }

        public void erase_n(int _First, int _Last)
        {	// erase [_First, _Last)
            _Erase(_First, _Last);
        }

        internal void _Erase(int _First, int _Last)
        {	// erase [_First, _Last)
            int _Count = _Last - _First;

            Array.Copy(_Myarray, _Last, _Myarray, _First, _Mysize - _Last);
            // Let go of the references left past the new end.
            Array.Clear(_Myarray, _Mysize - _Count, _Count);
            _Mysize -= _Count;
        }

        internal void _Assign(System.Collections.Generic.IEnumerable<TValue> _Right)
        {	// replace contents with a copy of _Right
            // The copy is taken before anything changes, so assigning a vector to itself keeps it.
            _Myarray = new System.Collections.Generic.List<TValue>(_Right).ToArray();
            _Mysize = _Myarray.Length;
        }

        internal System.Collections.Generic.IEnumerator<TValue> _Enumerate()
        {	// walk the elements in order
            for (int _Idx = 0; _Idx < _Mysize; ++_Idx)
                yield return _Myarray[_Idx];
        }

        /// <summary>
        /// Only empties the vector: it stays usable, a second call does nothing, and the elements
        /// themselves are not disposed.
        /// </summary>
        public void Dispose()
        {	// destroy the sequence
            _Erase(0, _Mysize);
        }
    }
}	// namespace cliext.impl
