using System;
using System.IO;
using Xunit;

// The loader works in its current folder, which is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.rational.ag.tests
{
    /// <summary>
    /// Makes a new empty folder the current one for a test, and removes it afterwards.
    /// </summary>
    public class TemporaryFolder : IDisposable
    {
        private readonly String previousFolder = Directory.GetCurrentDirectory();

        public String path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TemporaryFolder()
        {
            Directory.CreateDirectory(this.path);
            Directory.SetCurrentDirectory(this.path);
        }

        public virtual void Dispose()
        {
            Directory.SetCurrentDirectory(this.previousFolder);
            Directory.Delete(this.path, true);
        }
    }
}
