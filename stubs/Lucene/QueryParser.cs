// Stand-in for Lucene.Net 1.9's QueryParser over Lucene.Net 4.8's classic one, except that a
// word with * or ? becomes a WildcardQuery, expanded by WildcardTermEnum as the old engine did.
extern alias Lucene48;
using Lucene.Net.Analysis;
using Lucene.Net.Index;
using Lucene.Net.Search;

namespace Lucene.Net.QueryParsers
{
    public class QueryParser
    {
        private Parser parser;

        public QueryParser(string field, Analyzer a)
        {
            parser = new Parser(field, a);
        }

        public Query Parse(string query)
        {
            return new Query(parser.Parse(query));
        }

        private class Parser : Lucene48::Lucene.Net.QueryParsers.Classic.QueryParser
        {
            internal Parser(string field, Analyzer a)
                : base(Lucene48::Lucene.Net.Util.LuceneVersion.LUCENE_48, field, a.analyzer) { }

            // The base methods keep 4.8's checks (no * or ? first).
            protected override Lucene48::Lucene.Net.Search.Query GetWildcardQuery(string field, string termStr)
            {
                base.GetWildcardQuery(field, termStr);
                return new WildcardQuery(new Term(field, termStr));
            }

            protected override Lucene48::Lucene.Net.Search.Query GetPrefixQuery(string field, string termStr)
            {
                base.GetPrefixQuery(field, termStr);
                return new WildcardQuery(new Term(field, termStr + "*"));
            }
        }
    }
}
