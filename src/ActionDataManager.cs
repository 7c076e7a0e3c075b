/*
 * Owns five groups of pending action records, one each for analysis, chromatography, quantitation,
 * acquisition and compound tables, together with a nested factory that creates records and files
 * them into those groups. The manager stores the target CompoundDatabase and then builds the
 * factory, which copies that reference once. Each factory Create method builds a record bound to
 * the database, adds it to the matching holder reached through the manager's group property, and
 * returns it. When the database is null it returns null and adds nothing. CleanUp and Show forward
 * to each group in a fixed order.
 */
using System.Collections.Generic;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
    public class ActionDataManager
    {
        public AnalysisTablesActionData AnalysisTablesActionData
        {
            get { return analysisTablesActionData; }
            set { analysisTablesActionData = value; }
        }

        public ChromatographyTablesActionData ChromatographyTablesActionData
        {
            get { return chromatographyTablesActionData; }
            set { chromatographyTablesActionData = value; }
        }

        public QuantitationTablesActionData QuantitationTablesActionData
        {
            get { return quantitationTablesActionData; }
            set { quantitationTablesActionData = value; }
        }

        public AcquisitionTablesActionData AcquisitionTablesActionData
        {
            get { return acquisitionTablesActionData; }
            set { acquisitionTablesActionData = value; }
        }

        public CompoundTablesActionData CompoundTablesActionData
        {
            get { return compoundTablesActionData; }
            set { compoundTablesActionData = value; }
        }

        /// <summary>
        /// Nested so it can read the manager's private targetDB. The Create methods all follow one
        /// pattern and differ only in the record type and the holder the record is added to.
        /// </summary>
        public class ActionDataFactory
        {
            /// <summary>
            /// Copied from the manager at construction and never reassigned here, so it stays null
            /// for the factory's lifetime if the manager was built with a null database.
            /// </summary>
            private CompoundDatabase targetDB;
            /// <summary>
            /// Back reference used on every call to reach the manager's current group objects,
            /// rather than copies taken at construction.
            /// </summary>
            private ActionDataManager manager;

            public ActionDataManager DataManager
            {
                get { return manager; }
            }

            /// <summary>
            /// Must be given a manager whose targetDB is already assigned; ActionDataManager's
            /// constructor sets it before calling this.
            /// </summary>
            public ActionDataFactory(ActionDataManager outer)
            {
                targetDB = outer.targetDB;
                manager = outer;
            }

            /// <summary>
            /// Example: with a database present, the new ColumnData is added to the chromatography
            /// group's ColumnData holder and the same object is returned, so any edits the caller
            /// makes afterwards are made on the registered record. With no database, nothing is
            /// added and the caller gets null.
            /// </summary>
            public ColumnData CreateColumnActionData()
            {
                // The database null check is the only guard; the group and holder reached on the
                // next lines are assumed non-null.
                if (targetDB != null)
                {
                    ColumnData add = new ColumnData(targetDB);
                    manager.ChromatographyTablesActionData.ColumnData.Add(add);
                    return add;
                }
                return null;
            }

            public ColumnChemistryData CreateColumnChemistryActionData()
            {
                if (targetDB != null)
                {
                    ColumnChemistryData add = new ColumnChemistryData(targetDB);
                    manager.ChromatographyTablesActionData.ColumnChemistryData.Add(add);
                    return add;
                }
                return null;
            }

            public ColumnLengthData CreateColumnLengthActionData()
            {
                if (targetDB != null)
                {
                    ColumnLengthData add = new ColumnLengthData(targetDB);
                    manager.ChromatographyTablesActionData.ColumnLengthData.Add(add);
                    return add;
                }
                return null;
            }

            public ColumnDiameterData CreateColumnDiameterActionData()
            {
                if (targetDB != null)
                {
                    ColumnDiameterData add = new ColumnDiameterData(targetDB);
                    manager.ChromatographyTablesActionData.ColumnDiameterData.Add(add);
                    return add;
                }
                return null;
            }

            public ColumnParticleData CreateColumnParticleActionData()
            {
                if (targetDB != null)
                {
                    ColumnParticleData add = new ColumnParticleData(targetDB);
                    manager.ChromatographyTablesActionData.ColumnParticleData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Method and method blob records go to the chromatography group, not the quantitation
            /// or analysis group.
            /// </summary>
            public MethodData CreateMethodActionData()
            {
                if (targetDB != null)
                {
                    MethodData add = new MethodData(targetDB);
                    manager.ChromatographyTablesActionData.MethodData.Add(add);
                    return add;
                }
                return null;
            }

            public MethodBlobData CreateMethodBlobActionData()
            {
                if (targetDB != null)
                {
                    MethodBlobData add = new MethodBlobData(targetDB);
                    manager.ChromatographyTablesActionData.MethodBlobData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Quantitation details, compound type and quantitation ion detail records go to the
            /// quantitation group.
            /// </summary>
            public QuantitationDetailsData CreateQuantitationDetailsActionData()
            {
                if (targetDB != null)
                {
                    QuantitationDetailsData add = new QuantitationDetailsData(targetDB);
                    manager.QuantitationTablesActionData.QuantitationDetailsData.Add(add);
                    return add;
                }
                return null;
            }

            public CompoundTypeData CreateCompoundTypeActionData()
            {
                if (targetDB != null)
                {
                    CompoundTypeData add = new CompoundTypeData(targetDB);
                    manager.QuantitationTablesActionData.CompoundTypeData.Add(add);
                    return add;
                }
                return null;
            }

            public QuanIonDetailsData CreateQuanIonDetailsActionData()
            {
                if (targetDB != null)
                {
                    QuanIonDetailsData add = new QuanIonDetailsData(targetDB);
                    manager.QuantitationTablesActionData.QuanIonDetailsData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Unlike the Create methods, there is no database check here; the result is whatever
            /// the holder's Remove returns for this object.
            /// </summary>
            public bool RemoveQuanIonDetailsActionData(QuanIonDetailsData qidd)
            {
                return manager.QuantitationTablesActionData.QuanIonDetailsData.Remove(qidd);
            }

            /// <summary>
            /// Ion details, MRM, SIR, ion mode and spectrum records all go to holders in the
            /// acquisition group.
            /// </summary>
            public IonDetailsData CreateIonDetailsActionData()
            {
                if (targetDB != null)
                {
                    IonDetailsData add = new IonDetailsData(targetDB);
                    manager.AcquisitionTablesActionData.IonDetailsData.Add(add);
                    return add;
                }
                return null;
            }

            public MRMAcquisitionDetailsData CreateMRMAcquisitionDetailsActionData()
            {
                if (targetDB != null)
                {
                    MRMAcquisitionDetailsData add = new MRMAcquisitionDetailsData(targetDB);
                    manager.AcquisitionTablesActionData.MRMAcquisitionDetailsData.Add(add);
                    return add;
                }
                return null;
            }

            public SIRAcquisitionDetailsData CreateSIRAcquisitionDetailsActionData()
            {
                if (targetDB != null)
                {
                    SIRAcquisitionDetailsData add = new SIRAcquisitionDetailsData(targetDB);
                    manager.AcquisitionTablesActionData.SIRAcquisitionDetailsData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Picks the holder by testing the argument's runtime type against the MRM and SIR
            /// record types.
            /// </summary>
            public bool RemoveAcquisitionDetailsActionData(AcquisitionDetailsData add)
            {
                // The MRM test comes first; an object that is neither type falls through to false.
                if (add is MRMAcquisitionDetailsData)
                    return manager.AcquisitionTablesActionData.MRMAcquisitionDetailsData.Remove(add as MRMAcquisitionDetailsData);
                else if (add is SIRAcquisitionDetailsData)
                    return manager.AcquisitionTablesActionData.SIRAcquisitionDetailsData.Remove(add as SIRAcquisitionDetailsData);

                // Also reached for a null argument, because both is tests are false for null, so
                // null returns false without touching any holder.
                return false;
            }

            public IonModeData CreateIonModeActionData()
            {
                if (targetDB != null)
                {
                    IonModeData add = new IonModeData(targetDB);
                    manager.AcquisitionTablesActionData.IonModeData.Add(add);
                    return add;
                }
                return null;
            }

            public SpectrumData CreateSpectrumActionData()
            {
                if (targetDB != null)
                {
                    SpectrumData add = new SpectrumData(targetDB);
                    manager.AcquisitionTablesActionData.SpectrumData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Compound, compound-in-groups and group records go to the compound group.
            /// </summary>
            public CompoundData CreateCompoundActionData()
            {
                if (targetDB != null)
                {
                    CompoundData add = new CompoundData(targetDB);
                    manager.CompoundTablesActionData.CompoundData.Add(add);
                    return add;
                }
                return null;
            }

            public CompoundsInGroupsData CreateCompoundInGroupsActionData()
            {
                if (targetDB != null)
                {
                    CompoundsInGroupsData add = new CompoundsInGroupsData(targetDB);
                    manager.CompoundTablesActionData.CompoundsInGroupsData.Add(add);
                    return add;
                }
                return null;
            }

            public GroupData CreateGroupActionData()
            {
                if (targetDB != null)
                {
                    GroupData add = new GroupData(targetDB);
                    manager.CompoundTablesActionData.GroupData.Add(add);
                    return add;
                }
                return null;
            }

            /// <summary>
            /// Analysis and compounds-in-analysis records go to the analysis group.
            /// </summary>
            public AnalysisData CreateAnalysisActionData()
            {
                if (targetDB != null)
                {
                    AnalysisData add = new AnalysisData(targetDB);
                    manager.AnalysisTablesActionData.AnalysisData.Add(add);
                    return add;
                }
                return null;
            }

            public CompoundsInAnalysisData CreateCompoundsInAnalysisActionData()
            {
                if (targetDB != null)
                {
                    CompoundsInAnalysisData add = new CompoundsInAnalysisData(targetDB);
                    manager.AnalysisTablesActionData.CompoundsInAnalysisData.Add(add);
                    return add;
                }
                return null;
            }
        }

        /// <summary>
        /// Set only in the constructor; the factory reads it from here.
        /// </summary>
        private CompoundDatabase targetDB;
        private ActionDataFactory actionDataFactory;

        /// <summary>
        /// The groups are created with the manager, but the setters can replace them, and the
        /// factory always uses whichever group is current at the time of the call.
        /// </summary>
        private AnalysisTablesActionData analysisTablesActionData = new AnalysisTablesActionData();
        private ChromatographyTablesActionData chromatographyTablesActionData = new ChromatographyTablesActionData();
        private QuantitationTablesActionData quantitationTablesActionData = new QuantitationTablesActionData();
        private AcquisitionTablesActionData acquisitionTablesActionData = new AcquisitionTablesActionData();
        private CompoundTablesActionData compoundTablesActionData = new CompoundTablesActionData();

        /// <summary>
        /// targetDB must be assigned before the factory is built, because the factory copies it in
        /// its own constructor. Swapping these two lines would leave the factory with null and make
        /// every Create method return null.
        /// </summary>
        public ActionDataManager(CompoundDatabase db)
        {
            targetDB = db;
            actionDataFactory = new ActionDataFactory(this);
        }

        /// <summary>
        /// Returns the single factory made in the constructor; it adds records to this manager
        /// only.
        /// </summary>
        public ActionDataFactory ActionsDataFactory
        {
            get { return actionDataFactory; }
        }

        ~ActionDataManager()
        { }

        /// <summary>
        /// Only calls CleanUp; the group objects and the factory are kept, so records can be added
        /// again afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            CleanUp();
        }

        /// <summary>
        /// Forwards to each group's CleanUp; for the acquisition group this clears its five holder
        /// lists. Requires every group to be non-null.
        /// </summary>
        public void CleanUp()
        {
            analysisTablesActionData.CleanUp();
            chromatographyTablesActionData.CleanUp();
            quantitationTablesActionData.CleanUp();
            acquisitionTablesActionData.CleanUp();
            compoundTablesActionData.CleanUp();
        }

        /// <summary>
        /// Prints the groups in the same fixed order as CleanUp, each under its own title, passing
        /// detailed through.
        /// </summary>
        public virtual void Show(bool detailed)
        {
            analysisTablesActionData.Show("Analysis Tables", detailed);
            chromatographyTablesActionData.Show("Chromatography Tables", detailed);
            quantitationTablesActionData.Show("Quantitation Tables", detailed);
            acquisitionTablesActionData.Show("Acquisition Tables", detailed);
            compoundTablesActionData.Show("Compound Tables", detailed);
        }
    }
}
