namespace Lucene.Net.Store
{
    /// <summary> Abstract base class for input from a file in a {@link Directory}.  A
    /// random-access input stream.  Used for all Lucene index input operations.
    /// </summary>
    /// <seealso cref="Directory">
    /// </seealso>
    public abstract class InputStream : BufferedIndexInput
    {
        protected internal long length;

        /// <summary>The number of bytes in the file. </summary>
        public override long Length()
        {
            return length;
        }
    }
}
