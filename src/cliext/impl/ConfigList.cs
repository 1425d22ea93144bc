namespace cliext.impl
{
    /// <summary>
    /// Vector of configuration strings. at(), which StringIterator reads through, comes from
    /// VectorBase.
    /// </summary>
    public class ConfigList : VectorBase<string>
    {	// vector of strings
        protected ConfigList()
        {	// construct empty vector
        }

        protected ConfigList(ConfigList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }

        public void erase(DbpIterator _First, DbpIterator _Last)
        {	// erase [_First, _Last)
            _Erase(_First._Myoffset, _Last._Myoffset);
        }
    }
}	// namespace cliext.impl
