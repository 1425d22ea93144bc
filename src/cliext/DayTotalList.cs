using cliext.impl;

namespace cliext
{
    /// <summary>
    /// Vector of day totals; copies share the history objects.
    /// </summary>
    public class DayTotalList : VectorBase<history>
    {	// vector of day totals
        public DayTotalList()
        {	// construct empty vector
        }

        public DayTotalList(DayTotalList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }
    }
}	// namespace cliext
