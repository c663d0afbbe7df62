// Stand-in for Lucene.Net 1.9's IndexSearcher and Hits over Lucene.Net 4.8: searches the 4.8
// index that IndexWriter keeps under the index folder.
extern alias Lucene48;
using System;
using Lucene.Net.Documents;
using L = Lucene48::Lucene.Net.Search;

namespace Lucene.Net.Search
{
    public class IndexSearcher
    {
        private Lucene48::Lucene.Net.Store.Directory dir;
        private Lucene48::Lucene.Net.Index.DirectoryReader reader;
        private L.IndexSearcher searcher;

        public IndexSearcher(string path)
        {
            // Opens the lucene48 subfolder of path rather than path itself, which is what
            // Lucene.Net 1.9 opens.
            dir = Lucene.Net.Index.IndexWriter.Open(path);
            reader = Lucene48::Lucene.Net.Index.DirectoryReader.Open(dir);
            searcher = new L.IndexSearcher(reader);
        }

        /// <summary>Every document that matches, best first.</summary>
        public Hits Search(Query query)
        {
            return new Hits(searcher, searcher.Search(query.query, Math.Max(1, reader.MaxDoc)).ScoreDocs);
        }

        public void Close()
        {
            reader.Dispose();
            dir.Dispose();
        }
    }

    public class Hits
    {
        private L.IndexSearcher searcher;
        private L.ScoreDoc[] docs;

        internal Hits(L.IndexSearcher searcher, L.ScoreDoc[] docs)
        {
            this.searcher = searcher;
            this.docs = docs;
        }

        public int Length()
        {
            return docs.Length;
        }

        public Document Doc(int n)
        {
            return new Document(searcher.Doc(docs[n].Doc));
        }
    }
}
