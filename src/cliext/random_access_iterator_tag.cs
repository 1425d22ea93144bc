namespace cliext
{
    /// <summary>
    /// Tag only: marks the iterator category passed to a range insertion.
    /// </summary>
    public class random_access_iterator_tag
    {	// identifying tag for random-access iterators
    }
}	// namespace cliext
