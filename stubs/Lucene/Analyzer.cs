// Stand-in for Lucene.Net 1.9's Analyzer and StandardAnalyzer, over Lucene.Net 4.8: each holds
// the 4.8 analyzer that does the work.
extern alias Lucene48;

namespace Lucene.Net.Analysis
{
    public abstract class Analyzer
    {
        internal Lucene48::Lucene.Net.Analysis.Analyzer analyzer;
    }
}

namespace Lucene.Net.Analysis.Standard
{
    public class StandardAnalyzer : Lucene.Net.Analysis.Analyzer
    {
        public StandardAnalyzer()
        {
            analyzer = new Lucene48::Lucene.Net.Analysis.Standard.StandardAnalyzer(Lucene48::Lucene.Net.Util.LuceneVersion.LUCENE_48);
        }
    }
}
