using System;
using cliext.impl;

namespace cliext
{
    /// <summary>
    /// Position in an InventoryEntryList.
    /// </summary>
    public struct InventoryIterator
    {	// random-access iterator for vector of inventory packs
        internal InventoryEntryList _Mycont;
        internal int _Myoffset;

        public InventoryIterator(InventoryEntryList _Cont, int _Offset)
        {	// construct with offset
            _Mycont = _Cont;
            _Myoffset = _Offset;
        }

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
