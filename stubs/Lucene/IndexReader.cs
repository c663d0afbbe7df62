// Stand-in for Lucene.Net 1.9's IndexReader over Lucene.Net 4.8: enumerates the terms of a 4.8
// index reader the old way.
extern alias Lucene48;
using System.Collections.Generic;
using L = Lucene48::Lucene.Net.Index;

namespace Lucene.Net.Index
{
    public class IndexReader
    {
        private L.IndexReader reader;

        /// <summary>
        /// Wraps a Lucene.Net 4.8 reader, unlike Lucene.Net 1.9, whose IndexReader is abstract and
        /// is obtained through IndexReader.Open.
        /// </summary>
        internal IndexReader(L.IndexReader reader)
        {
            this.reader = reader;
        }

        /// <summary>All terms from t on, ordered by field, then text; positioned on the first.</summary>
        public TermEnum Terms(Term t)
        {
            return new ReaderTermEnum(reader, t);
        }
    }

    internal class ReaderTermEnum : TermEnum
    {
        private L.Fields fields;
        private IEnumerator<string> names;
        private L.TermsEnum terms;
        private Term term;

        internal ReaderTermEnum(L.IndexReader reader, Term t)
        {
            fields = L.MultiFields.GetFields(reader);
            List<string> list = new List<string>();
            if (fields != null)
                foreach (string f in fields)
                    if (string.CompareOrdinal(f, t.Field()) >= 0) list.Add(f);
            list.Sort(string.CompareOrdinal);
            names = list.GetEnumerator();
            if (list.Count > 0 && list[0] == t.Field())
            {
                names.MoveNext();
                terms = fields.GetTerms(t.Field()).GetEnumerator();
                if (terms.SeekCeil(new Lucene48::Lucene.Net.Util.BytesRef(t.Text())) != L.TermsEnum.SeekStatus.END)
                {
                    term = new Term(t.Field(), terms.Term.Utf8ToString());
                    return;
                }
                terms = null;
            }
            Next();
        }

        public override bool Next()
        {
            // At the end of a field's terms, go on with the next field's.
            while (terms == null || !terms.MoveNext())
            {
                if (!names.MoveNext())
                {
                    term = null;
                    return false;
                }
                terms = fields.GetTerms(names.Current)?.GetEnumerator();
            }
            term = new Term(names.Current, terms.Term.Utf8ToString());
            return true;
        }

        public override Term Term()
        {
            return term;
        }

        public override void Close()
        {
            terms = null;
            term = null;
        }
    }
}
