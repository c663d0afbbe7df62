// Stand-in for Lucene.Net 1.9's FilteredTermEnum: the terms of another enumeration that pass a
// subclass's TermCompare, until the subclass's EndEnum says the rest cannot pass.
using Lucene.Net.Index;

namespace Lucene.Net.Search
{
    public abstract class FilteredTermEnum : TermEnum
    {
        private TermEnum actualEnum;
        private Term current;

        protected internal abstract bool TermCompare(Term term);

        public abstract float Difference();

        public abstract bool EndEnum();

        /// <summary>Filters actualEnum, starting on its first term that passes.</summary>
        protected void SetEnum(TermEnum actualEnum)
        {
            this.actualEnum = actualEnum;
            Term t = actualEnum.Term();
            if (t != null && TermCompare(t)) current = t;
            else Next();
        }

        public override bool Next()
        {
            current = null;
            while (!EndEnum() && actualEnum.Next())
                if (TermCompare(actualEnum.Term()))
                {
                    current = actualEnum.Term();
                    return true;
                }
            return false;
        }

        public override Term Term()
        {
            return current;
        }

        public override void Close()
        {
            actualEnum.Close();
            actualEnum = null;
            current = null;
        }
    }
}
