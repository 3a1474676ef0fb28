using System;
using System.IO;
using Xunit;

namespace OBVEZO.DataBase.CE.Tests
{
    /// <summary>
    /// The app's store is the current directory: each test runs in a new empty one, one at a time.
    /// </summary>
    [Collection("Store")]
    public abstract class InFreshStore : IDisposable
    {
        private readonly string before = Directory.GetCurrentDirectory();
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "obvezo-" + Guid.NewGuid().ToString("N"));

        protected InFreshStore()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(before);
            Directory.Delete(Folder, true);
        }
    }
}
