// Part of the stand-in for Lucene.Net 1.9's API over Lucene.Net 4.8: the 4.8 query that
// QueryParser gives for a word with * or ?. When 4.8's searcher rewrites it, it becomes the
// terms that WildcardTermEnum finds in the index.
extern alias Lucene48;
using Lucene.Net.Index;
using L = Lucene48::Lucene.Net.Search;

namespace Lucene.Net.Search
{
    internal class WildcardQuery : L.Query
    {
        private Term term;

        internal WildcardQuery(Term term)
        {
            this.term = term;
        }

        public override L.Query Rewrite(Lucene48::Lucene.Net.Index.IndexReader reader)
        {
            L.BooleanQuery query = new L.BooleanQuery(true);
            WildcardTermEnum terms = new WildcardTermEnum(new IndexReader(reader), term);
            for (Term t = terms.Term(); t != null; t = terms.Next() ? terms.Term() : null)
            {
                L.TermQuery tq = new L.TermQuery(new Lucene48::Lucene.Net.Index.Term(t.Field(), t.Text()));
                tq.Boost = terms.Difference();
                query.Add(tq, L.Occur.SHOULD);
            }
            terms.Close();
            return query;
        }

        public override string ToString(string field)
        {
            return term.Field() == field ? term.Text() : term.Field() + ":" + term.Text();
        }
    }
}
