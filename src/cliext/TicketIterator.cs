using System;
using cliext.impl;

namespace cliext
{
    /// <summary>
    /// Position in a TicketList. A struct, so a copy moves on its own and leaves the original
    /// where it was.
    /// </summary>
    public struct TicketIterator
    {	// random-access iterator for vector of tickets
        internal TicketList _Mycont;
        internal int _Myoffset;

        public TicketIterator(TicketList _Cont, int _Offset)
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
