using cliext.impl;

namespace cliext
{
    public class ConfigStore : ConfigList
    {	// vector of strings
        public ConfigStore()
        {	// construct empty vector
        }

        public ConfigStore(ConfigStore _Right)
            : base(_Right)
        {	// construct by copying _Right
        }
    }
}	// namespace cliext
