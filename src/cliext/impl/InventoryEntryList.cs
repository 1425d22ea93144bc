namespace cliext.impl
{
    /// <summary>
    /// Vector of inventory packs; copies share the PackItem objects.
    /// </summary>
    public class InventoryEntryList : VectorBase<PackItem>
    {	// vector of inventory packs
        protected InventoryEntryList()
        {	// construct empty vector
        }

        protected InventoryEntryList(InventoryEntryList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }

        public void push_back(PackItem _Val)
        {	// insert element at end
            _Insert_n(_Mysize, 1, _Val);
        }

        public InventoryIterator begin()
        {	// return iterator for beginning of mutable sequence
            return new InventoryIterator(this, 0);
        }

        public void erase(InventoryIterator _Where)
        {	// erase element at _Where
            _Erase(_Where._Myoffset, _Where._Myoffset + 1);
        }
    }
}	// namespace cliext.impl
