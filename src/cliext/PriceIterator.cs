using System;
using cliext.impl;

namespace cliext
{
    /// <summary>
    /// Position in a LocalTicketDataSource. Callers declare it without new and set both fields,
    /// so it must stay a struct with these two fields only.
    /// </summary>
    public struct PriceIterator
    {	// random-access iterator for vector of prices
        internal LocalTicketDataSource _Mycont;
        internal int _Myoffset;

        public int move(int _Offset)
        {	// increment by integer
            // The end position (offset equal to _Mysize) may be reached, nothing beyond it.
            int _Off = _Myoffset + _Offset;

            if (!(0 <= _Off && _Off <= _Mycont._Mysize))
                throw new InvalidOperationException();
            _Myoffset = _Off;
            return _Off;
        }
    }
}	// namespace cliext
