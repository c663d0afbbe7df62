/*
 * Checks building and searching a Lucene.Net index of source files. The constructor writes five
 * files into a fresh temporary folder that contains an index folder. IndexMaker creates a new
 * index only when no "segments" file exists yet; otherwise it appends. It stores each file's path
 * in "filename" and its lower-cased text, unstored, in "contents". Search splits the query on
 * spaces: several words become a BooleanQuery of exact terms, and a single word goes through
 * QueryParser, so wildcards work. Results are file names sorted ordinally, so assertions can
 * compare arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace DRAREREN.Tests
{
    // The calls are those of Form1.TransferSearchFlow.cs: IndexMaker and button2_Click.
    public class LuceneTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and index.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string PathLucene;
        /// <summary>
        /// Both the constructor's writes and IndexMaker's reads use this encoding, so the Chinese
        /// text in Beta.cs reads back unchanged.
        /// </summary>
        private readonly Encoding encoder = Encoding.GetEncoding("GB2312");

        public LuceneTests()
        {
            Directory.CreateDirectory(dir);
            // The trailing slash matters, because IndexMaker finds the segments file by plain
            // concatenation, PathLucene + "segments".
            PathLucene = Path.Combine(dir, "Lucene") + "/";
            Directory.CreateDirectory(PathLucene);
            // The file texts are chosen for the queries: "Windows" is a different term from
            // "Window", cat, cut and coat exercise "?", and Eps's upper-case CLASS only matches
            // "class" because the contents are lower-cased.
            File.WriteAllText(Path.Combine(dir, "Alpha.cs"), "public class Alpha : Window { }", encoder);
            File.WriteAllText(Path.Combine(dir, "Beta.cs"), "// Lucene 搜索\r\npublic class Beta { Windows w; }", encoder);
            File.WriteAllText(Path.Combine(dir, "Gamma.cs"), "int cat = 1;", encoder);
            File.WriteAllText(Path.Combine(dir, "Delta.cs"), "struct Delta { int cut; }", encoder);
            File.WriteAllText(Path.Combine(dir, "Eps.cs"), "CLASS Eps { int coat; }", encoder);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private bool IndexMaker(params string[] names)
        {
            Lucene.Net.Analysis.Analyzer analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer();
            // Returns true when this call created the index and false when it appended to an
            // existing one.
            bool create = true;
            if (System.IO.File.Exists(PathLucene + "segments")) create = false;
            Lucene.Net.Index.IndexWriter writer = new Lucene.Net.Index.IndexWriter(PathLucene, analyzer, create);
            foreach (string name in names)
            {
                string F = Path.Combine(dir, name);
                Lucene.Net.Documents.Document doc = new Lucene.Net.Documents.Document();
                // Only stored fields can be read back with Get, which Search needs for the file
                // name.
                doc.Add(new Lucene.Net.Documents.Field("filename", F, Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.TOKENIZED));
                // Lower-casing here matters for the multi-word branch of Search, whose TermQuery
                // does not analyse its term.
                string content = System.IO.File.ReadAllText(F, encoder).ToLower();
                doc.Add(new Lucene.Net.Documents.Field("contents", content, Lucene.Net.Documents.Field.Store.NO, Lucene.Net.Documents.Field.Index.TOKENIZED));
                writer.AddDocument(doc);
            }
            // The writer is closed before returning, so Search opens a finished index.
            writer.Optimize();
            writer.Close();
            return create;
        }

        private List<string> Search(string text)
        {
            Lucene.Net.Search.IndexSearcher searcher = new Lucene.Net.Search.IndexSearcher(PathLucene);
            Lucene.Net.Analysis.Analyzer analyzer = new Lucene.Net.Analysis.Standard.StandardAnalyzer();
            Lucene.Net.Search.Hits hits = null;
            // Example: "Class -Lucene" splits into two words, giving MUST contents:class and
            // MUST_NOT contents:lucene.
            string[] sst = text.Split(' ');
            if (sst.Length > 1)
            {
                Lucene.Net.Search.BooleanQuery bQuery = new Lucene.Net.Search.BooleanQuery();
                foreach (string t in sst)
                    if (t.Trim() != "")
                    {
                        // A leading '-' marks a word the file must not contain; Replace removes
                        // every '-' in the word, not just the first.
                        if (t.StartsWith("-"))
                        {
                            Lucene.Net.Search.TermQuery tQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("contents", t.Replace("-", "").ToLower()));
                            bQuery.Add(tQuery, Lucene.Net.Search.BooleanClause.Occur.MUST_NOT);
                        }
                        else
                        {
                            Lucene.Net.Search.TermQuery tQuery = new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term("contents", t.ToLower()));
                            bQuery.Add(tQuery, Lucene.Net.Search.BooleanClause.Occur.MUST);
                        }
                    }
                hits = searcher.Search(bQuery);
            }
            else
            {
                Lucene.Net.QueryParsers.QueryParser queryParser = new Lucene.Net.QueryParsers.QueryParser("contents", analyzer);
                // QueryParser interprets the text, so "window*" becomes a prefix query and "c?t" a
                // wildcard query.
                Lucene.Net.Search.Query query = queryParser.Parse(text.ToLower());
                hits = searcher.Search(query);
            }
            List<string> found = new List<string>();
            for (int i = 0; i < hits.Length(); i++)
            {
                Lucene.Net.Documents.Document doc = hits.Doc(i);
                found.Add(Path.GetFileName(doc.Get("filename")));
            }
            searcher.Close();
            // Hits come in score order; sorting makes the result independent of ranking.
            found.Sort(StringComparer.Ordinal);
            return found;
        }

        [Fact]
        public void SecondBatchIsAppendedToTheIndex()
        {
            // The first call creates the index and its segments file; the second finds that file
            // and appends Delta and Eps.
            Assert.True(IndexMaker("Alpha.cs", "Beta.cs", "Gamma.cs"));
            Assert.True(File.Exists(PathLucene + "segments"));
            Assert.False(IndexMaker("Delta.cs", "Eps.cs"));

            Assert.True(File.Exists(PathLucene + "segments"));
            // Documents from both batches are found; Eps matches through its lower-cased CLASS.
            Assert.Equal(new[] { "Alpha.cs", "Beta.cs", "Eps.cs" }, Search("class"));
            Assert.Equal(new[] { "Delta.cs", "Eps.cs", "Gamma.cs" }, Search("int"));
        }

        [Fact]
        public void SeveralWordsNeedTheFirstAndLackTheSecond()
        {
            IndexMaker("Alpha.cs", "Beta.cs", "Gamma.cs", "Delta.cs", "Eps.cs");

            // Beta contains both "class" and "lucene", so it is excluded, and Alpha and Eps
            // remain.
            Assert.Equal(new[] { "Alpha.cs", "Eps.cs" }, Search("Class -Lucene"));
        }

        [Fact]
        public void OneWordAndWildcardWordFindTheirFiles()
        {
            IndexMaker("Alpha.cs", "Beta.cs", "Gamma.cs", "Delta.cs", "Eps.cs");

            // Beta holds "Windows", a different term, so only the prefix query also finds it.
            Assert.Equal(new[] { "Alpha.cs" }, Search("Window"));
            Assert.Equal(new[] { "Alpha.cs", "Beta.cs" }, Search("window*"));
            // c?t matches cat and cut but not coat, which has two letters in the middle.
            Assert.Equal(new[] { "Delta.cs", "Gamma.cs" }, Search("c?t"));
            Assert.Empty(Search("nowhere"));
        }

        [Fact]
        public void IndexWithManyTermsIsSearchable()
        {
            // Enough different words for the terms index to split its blocks.
            Random random = new Random(1);
            // The fixed seed gives the same 2000 words of 3 to 8 letters on every run.
            string[] words = new string[2000];
            for (int i = 0; i < words.Length; i++)
                for (int n = random.Next(3, 9); n > 0; n--) words[i] += (char)('a' + random.Next(26));
            File.WriteAllText(Path.Combine(dir, "Many.cs"), string.Join(" ", words), encoder);
            IndexMaker("Many.cs", "Alpha.cs");

            // A word from the middle of the list is still found once the index holds that many
            // terms.
            Assert.Equal(new[] { "Many.cs" }, Search(words[1000]));
            Assert.Equal(new[] { "Alpha.cs" }, Search("alpha"));
        }
    }
}
