namespace cliext.impl
{
    /// <summary>
    /// Range insertion of tickets, reached through a cast when the list is only known as object.
    /// </summary>
    public interface ITicketRangeCopier
    {
        void insert_range(int _Where, TicketIterator _First, TicketIterator _Last, random_access_iterator_tag _Tag);
    }
}	// namespace cliext.impl
