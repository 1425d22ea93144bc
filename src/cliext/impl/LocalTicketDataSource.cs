using System.Collections;
using System.Collections.Generic;

namespace cliext.impl
{
    /// <summary>
    /// Vector of prices. Copies are shallow: the same price objects are shared, and callers change
    /// their fields in place.
    /// </summary>
    public class LocalTicketDataSource : VectorBase<price>, IEnumerable<price>
    {	// vector of prices
        protected LocalTicketDataSource()
        {	// construct empty vector
        }

        protected LocalTicketDataSource(LocalTicketDataSource _Right)
            : base(_Right)
        {	// construct by copying _Right
        }

        public void erase(PriceIterator _First, PriceIterator _Last)
        {	// erase [_First, _Last)
            _Erase(_First._Myoffset, _Last._Myoffset);
        }

        public void assign(IEnumerable<price> _Right)
        {	// assign sequence, sharing the price objects
            _Assign(_Right);
        }

        public IEnumerator<price> GetEnumerator()
        {	// get enumerator for the container
            return _Enumerate();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Enumerate();
        }
    }
}	// namespace cliext.impl
