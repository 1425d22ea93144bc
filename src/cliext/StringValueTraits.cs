namespace cliext
{
    /// <summary>
    /// The value is handed back as given, and unmake_value has nothing to release.
    /// </summary>
    internal class StringValueTraits
    {
        // FUNCTION make_value
        public static string make_value(ref string _Val)
        {	// make reference to closure value
            return _Val;
        }

        // FUNCTION unmake_value
        public static void unmake_value(ref string value)
        {	// unmake reference to closure value
        }
    }
}	// namespace cliext
