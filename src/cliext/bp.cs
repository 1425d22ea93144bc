using System;

namespace cliext
{
    /// <summary>
    /// Held by the configuration form and disposed with it; it owns nothing, so Dispose has
    /// nothing to release.
    /// </summary>
    public class bp : IDisposable
    {
        public void Dispose()
        {
        }
    }
}	// namespace cliext
