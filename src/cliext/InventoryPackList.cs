using cliext.impl;

namespace cliext
{
    public class InventoryPackList : InventoryEntryList
    {	// vector of inventory packs
        public InventoryPackList()
        {	// construct empty vector
        }

        /// <summary>
        /// Shallow copy. A null _Right throws NullReferenceException, which the caller reading a
        /// failed inventory catches.
        /// </summary>
        public InventoryPackList(InventoryPackList _Right)
            : base(_Right)
        {	// construct by copying _Right
        }
    }
}	// namespace cliext
