// Stand-in for Lucene.Net 1.9's Term and TermEnum: a word of a field, and an enumeration of
// terms ordered by field, then text.
namespace Lucene.Net.Index
{
    public class Term
    {
        private string field;
        private string text;

        public Term(string fld, string txt)
        {
            field = fld;
            text = txt;
        }

        public string Field()
        {
            return field;
        }

        public string Text()
        {
            return text;
        }
    }

    public abstract class TermEnum
    {
        /// <summary>Moves to the next term; false at the end.</summary>
        public abstract bool Next();

        /// <summary>The current term, null at the end.</summary>
        public abstract Term Term();

        public abstract void Close();
    }
}
