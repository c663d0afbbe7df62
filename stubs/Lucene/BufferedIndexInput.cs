// Stand-in for Lucene.Net 1.9's BufferedIndexInput: only what the first commit's InputStream
// overrides.
namespace Lucene.Net.Store
{
    public abstract class BufferedIndexInput
    {
        /// <summary>The number of bytes in the file.</summary>
        public abstract long Length();
    }
}
