// Stand-in for Lucene.Net 1.9's Document and Field, over Lucene.Net 4.8: each holds the 4.8 one.
extern alias Lucene48;
using L = Lucene48::Lucene.Net.Documents;

namespace Lucene.Net.Documents
{
    public class Document
    {
        internal L.Document doc;

        public Document() : this(new L.Document()) { }

        internal Document(L.Document doc)
        {
            this.doc = doc;
        }

        public void Add(Field field)
        {
            doc.Add(field.field);
        }

        /// <summary>The stored value of the named field, null if there is none.</summary>
        public string Get(string name)
        {
            return doc.Get(name);
        }
    }

    public class Field
    {
        public enum Store { YES, NO }
        public enum Index { TOKENIZED }

        internal L.Field field;

        /// <summary>A TOKENIZED field is split into terms by the writer's analyzer.</summary>
        public Field(string name, string value, Store store, Index index)
        {
            field = new L.TextField(name, value, store == Store.YES ? L.Field.Store.YES : L.Field.Store.NO);
        }
    }
}
