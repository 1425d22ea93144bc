using cliext.impl;

namespace cliext
{
    public class TicketCollection : TicketList
    {	// vector of tickets
        public TicketCollection()
        {	// construct empty vector
        }

        /// <summary>
        /// Shallow copy: both lists hold the same ticket objects.
        /// </summary>
        public TicketCollection(TicketCollection _Right)
            : base(_Right)
        {	// construct by copying _Right
        }
    }
}	// namespace cliext
