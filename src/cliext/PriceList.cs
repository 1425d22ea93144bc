using cliext.impl;

namespace cliext
{
    public class PriceList : LocalTicketDataSource
    {	// vector of prices
        public PriceList()
        {	// construct empty vector
        }

        /// <summary>
        /// Shallow copy: both lists hold the same price objects.
        /// </summary>
        public PriceList(PriceList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }
    }
}	// namespace cliext
