// Stand-in for Lucene.Net 1.9's Query, TermQuery, BooleanQuery and BooleanClause, over
// Lucene.Net 4.8: each query holds the 4.8 query that does the work.
extern alias Lucene48;
using Lucene.Net.Index;
using L = Lucene48::Lucene.Net.Search;

namespace Lucene.Net.Search
{
    public class Query
    {
        internal L.Query query;

        internal Query(L.Query query)
        {
            this.query = query;
        }
    }

    /// <summary>The documents that have the term, as it is (no wildcards).</summary>
    public class TermQuery : Query
    {
        public TermQuery(Term t) : base(new L.TermQuery(new Lucene48::Lucene.Net.Index.Term(t.Field(), t.Text()))) { }
    }

    public class BooleanQuery : Query
    {
        public BooleanQuery() : base(new L.BooleanQuery()) { }

        public void Add(Query query, BooleanClause.Occur occur)
        {
            ((L.BooleanQuery)this.query).Add(query.query, occur == BooleanClause.Occur.MUST ? L.Occur.MUST : L.Occur.MUST_NOT);
        }
    }

    public class BooleanClause
    {
        public enum Occur { MUST, MUST_NOT }
    }
}
