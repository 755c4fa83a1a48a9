using System;

namespace Quatania.Tests
{
    /// <summary>Points the product's support folder (QUATANIA_CDPATH) at a test folder for a while.</summary>
    public sealed class CDPathSetting : IDisposable
    {
        private readonly string before;

        public CDPathSetting(string path)
        {
            before = Environment.GetEnvironmentVariable("QUATANIA_CDPATH");
            Environment.SetEnvironmentVariable("QUATANIA_CDPATH", path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("QUATANIA_CDPATH", before);
        }
    }
}
