/*
 * Random-access iterator stored as a value over a ConfigList, holding the container and an integer
 * position; every step and comparison works on that position alone. Positions run from 0 to the
 * container's _Mysize inclusive, the last being the end position, and next, prev and move throw
 * InvalidOperationException rather than leave that range. Reads return a reference from the
 * container's at method; writing through the output interface always throws.
 */
using System;
using Microsoft.VisualC.StlClr.Generic;
using cliext.impl;

namespace cliext
{
    internal struct StringIterator : IRandomAccessIterator<string>
    {	// random-access iterator for non-const vector
        internal ConfigList _Mycont;
        /// <summary>
        /// Position in the container; node is always null, so this offset alone identifies the
        /// position.
        /// </summary>
        internal int _Myoffset;

        public StringIterator(ConfigList _Cont, int _Offset)
        {	// construct with offset
            _Mycont = _Cont;
            _Myoffset = _Offset;
        }

        public int bias
        {	// get iterator bias from container
            get
            {	// return iterator bias from container
                return _Myoffset;
            }
        }

        public object node
        {	// get node pointer from container
            get
            {	// return node pointer from container
                return null;
            }
        }

        public bool valid()
        {	// test if iterator is valid
            return _Mycont != null
                && 0 <= _Myoffset && _Myoffset <= _Mycont._Mysize;
        }

        public object container()
        {	// return container pointer
            return _Mycont;
        }

        public void next()
        {	// increment iterator
            int _Off = _Myoffset + 1;

            // The range check runs before assignment, so a failed step leaves the iterator where
            // it was.
            if (!(0 <= _Off && _Off <= _Mycont._Mysize))
                throw new InvalidOperationException();
            _Myoffset = _Off;
        }

        public bool equal_to(IInputIterator<string> _Right)
        {	// test for iterator equality
            // Iterators on different containers, or with no container, are not comparable and
            // throw ArgumentException rather than returning false.
            if (_Mycont != null && (object)_Mycont == _Right.container())
                return _Myoffset == _Right.get_bias() && null == _Right.get_node();
            else
                throw new ArgumentException();
        }

        public ref string cref
        {	// return const reference
            get
            {	// return const reference
                int _Off = _Myoffset;
                return ref _Mycont.at(_Off);
            }
        }

        public void prev()
        {	// decrement iterator
            int _Off = _Myoffset - 1;

            if (!(0 <= _Off && _Off <= _Mycont._Mysize))
                throw new InvalidOperationException();
            _Myoffset = _Off;
        }

        public int move(int _Offset)
        {	// increment by integer
            int _Off = _Myoffset + _Offset;

            // Example: with _Mysize 3 and offset 2, move(1) reaches 3, the end position, while
            // move(2) would reach 4 and throw; negative offsets step backwards under the same
            // bounds.
            if (!(0 <= _Off && _Off <= _Mycont._Mysize))
                throw new InvalidOperationException();
            _Myoffset = _Off;
            return _Off;
        }

        public int distance(IRandomAccessIterator<string> _Right)
        {	// return difference of iterators
            // Signed result, this offset minus the other, e.g. offsets 5 and 2 give 3.
            if (_Mycont == null || (object)_Mycont != _Right.container())
                throw new ArgumentException();
            else
                return _Myoffset - _Right.get_bias();
        }

        public bool less_than(IRandomAccessIterator<string> _Right)
        {	// test if less than
            if (_Mycont == null || (object)_Mycont != _Right.container())
                throw new ArgumentException();
            else
                return _Myoffset < _Right.get_bias();
        }

        public static ref string op_PointerDereference(ref StringIterator _Left)
        {	// return reference
            return ref _Left.cref;
        }

        public static StringIterator operator +(StringIterator _Left, int _Right)
        {	// return iterator + integer
            // _Left is a copy of the caller's struct, so this returns a moved iterator and leaves
            // the original unchanged.
            _Left.move(_Right);
            return _Left;
        }

        public ref string this[int _Pos]
        {	// subscript
            get
            {	// get reference from offset
                // Subscripting also works on a copy, so this iterator does not move; an
                // out-of-range _Pos throws from move.
                StringIterator moved = this + _Pos;
                return ref moved.cref;
            }
        }

        int IBaseIterator<string>.get_bias()
        {
            return _Myoffset;
        }

        object IBaseIterator<string>.get_node()
        {
            return null;
        }

        ref string IInputIterator<string>.get_cref()
        {
            return ref cref;
        }

        ref string IOutputIterator<string>.get_ref()
        {
            // Always throws, so no value can be written through the output-iterator interface.
            throw new InvalidOperationException();
        }
    }
}	// namespace cliext
