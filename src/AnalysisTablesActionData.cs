/*
 * Bundles the pending action rows for two tables, analyses and compounds in analyses, each in its
 * own ActionDataHolder that starts empty. CleanUp and Dispose empty both lists, and Show writes a
 * title and then each holder's contents to the debug output.
 */
using CompoundDatabaseClassLibrary.Actions;

using SQLControl;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class AnalysisTablesActionData
    {
        private ActionDataHolder<AnalysisData> analysisData = new ActionDataHolder<AnalysisData>();
        public ActionDataHolder<AnalysisData> AnalysisData
        {
            get
            {
                return analysisData;
            }
            set
            {
                analysisData = value;
            }
        }

        private ActionDataHolder<CompoundsInAnalysisData> compoundsInAnalysisData = 
                         new ActionDataHolder<CompoundsInAnalysisData>();
        public ActionDataHolder<CompoundsInAnalysisData> CompoundsInAnalysisData
        {
            get
            {
                return compoundsInAnalysisData;
            }
            set
            {
                compoundsInAnalysisData = value;
            }
        }

        public AnalysisTablesActionData()
        {
        }

        /// <summary>
        /// The finalizer does nothing, so the lists are emptied only when Dispose or CleanUp is
        /// called explicitly.
        /// </summary>
        ~AnalysisTablesActionData()
        {
        }

        public virtual void Dispose()
        {
            CleanUp();
        }

        /// <summary>
        /// Clears the lists inside the current holders rather than replacing the holders, so
        /// holders passed in through the setters are emptied too.
        /// </summary>
        public void CleanUp()
        {
            analysisData.DataList.Clear();
            compoundsInAnalysisData.DataList.Clear();
        }

        public virtual void Show(string title, bool detailed)
        {
            QPDebug.WriteLine(title);

            analysisData.Show("Analysis Data", detailed);
            compoundsInAnalysisData.Show("CompoundsInAnalysis Data", detailed);
        }
    }
}
