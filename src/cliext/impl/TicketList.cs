using System;
using System.Collections;
using System.Collections.Generic;

namespace cliext.impl
{
    /// <summary>
    /// Vector of tickets. Copies are shallow: the same ticket objects are shared, and callers
    /// change ticket fields in place.
    /// </summary>
    public class TicketList : VectorBase<ticket>, IEnumerable<ticket>, ITicketRangeCopier
    {	// vector of tickets
        protected TicketList()
        {	// construct empty vector
        }

        protected TicketList(TicketList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }

        public int Count
        {	// get number of elements
            get
            {	// return number of elements
                return _Mysize;
            }
        }

        public void Clear()
        {	// erase all
            _Erase(0, _Mysize);
        }

        public void erase(TicketIterator _Where)
        {	// erase element at _Where
            _Erase(_Where._Myoffset, _Where._Myoffset + 1);
        }

        public void erase(TicketIterator _First, TicketIterator _Last)
        {	// erase [_First, _Last)
            _Erase(_First._Myoffset, _Last._Myoffset);
        }

        public void insert(TicketIterator _Where, ticket _Val)
        {	// insert _Val at _Where
            _Insert_n(_Where._Myoffset, 1, _Val);
        }

        /// <summary>
        /// The new contents share the ticket objects of _Right.
        /// </summary>
        public void assign(IEnumerable<ticket> _Right)
        {	// assign sequence [_First, _Last)
            _Assign(_Right);
        }

        public ticket back()
        {	// get last element of mutable sequence
            return at(_Mysize - 1);
        }

        public void pop_back()
        {	// erase element at end
            _Erase(_Mysize - 1, _Mysize);
        }

        public TicketIterator begin()
        {	// return iterator for beginning of mutable sequence
            return new TicketIterator(this, 0);
        }

        public TicketIterator end()
        {	// return iterator for end of mutable sequence
            return new TicketIterator(this, _Mysize);
        }

        public int get_bias(TicketIterator _Where)
        {	// get offset from valid iterator
            return _Where._Myoffset;
        }

        /// <summary>
        /// Inserts at _Where the tickets of _First's container from _First up to _Last; the range
        /// may come from another list, and the tickets are shared, not copied.
        /// </summary>
        public void insert_range(int _Where, TicketIterator _First, TicketIterator _Last, random_access_iterator_tag _Tag)
        {	// insert [_First, _Last) at _Where, random-access iterators
            ticket[] _Vals = new ticket[_Last._Myoffset - _First._Myoffset];
            Array.Copy(_First._Mycont._Myarray, _First._Myoffset, _Vals, 0, _Vals.Length);
            _Insert(_Where, _Vals);
        }

        public IEnumerator<ticket> GetEnumerator()
        {	// get enumerator for the container
            return _Enumerate();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Enumerate();
        }
    }
}	// namespace cliext.impl
