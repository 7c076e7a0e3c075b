/*
 * Abstract base that keeps an analysis ID for subclasses building per-analysis ion queries, and
 * passes the ion mode to CompositeBaseDataSet.
 */
namespace CompoundDatabaseClassLibrary
{
    public abstract class CompositeAnalysisDataSet : CompositeBaseDataSet
    {
        protected int iAnalysisID;

        public CompositeAnalysisDataSet(int iAnalysisID, CompoundDatabase.TransMode optionsMode)
            : base (optionsMode)
        {
            this.iAnalysisID = iAnalysisID;
        }
    }
}
