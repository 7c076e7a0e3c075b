using System;

using SQLControl;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
    public partial class CompoundDatabase: IDisposable
    {
        #region ASMS Methods

        /// <summary>
        /// Returns false when the build or the run fails.
        /// </summary>
        public bool CreateASMSDatabase(DatabaseUpdateEventHandler eventHandler)
        {
            try
            {
                //Set up the updater class
                updater = new DBUpdater(this, eventHandler);

                //Create a group for each compound class
                GroupAction[] groups = CreateASMSGroups();

                //Create the analysis
                //Create a column
                ColumnAction[] columns = CreateASMSColumns();
                //Create ASMS methods
                MethodAction[] methods = CreateASMSMethods(columns, TransMode.TM_MRM);
                //Create ASMS method blobs and attach them to the methods
                CreateASMSMethodBlobs(methods);
                //Create an ASMS analysis
                AnalysisAction analysis = CreateASMSPesticidesAnalysis(methods[0], TransMode.TM_MRM);
                //Create ASMS detail for each compound
                CreateASMSPesticideAcquisitionDetails(analysis, methods[0], groups, TransMode.TM_MRM);
                //Perform for each compound class
                analysis = CreateASMSNitrofuransAnalysis(methods[1], TransMode.TM_MRM);
                CreateASMSNitrofuransAcquisitionDetails(analysis, methods[1], groups, TransMode.TM_MRM);
                analysis = CreateASMSChloramphenicolAnalysis(methods[2], TransMode.TM_MRM);
                CreateASMSChloramphenicolAcquisitionDetails(analysis, methods[2], groups, TransMode.TM_MRM);

                //Do all the same things as the MRM set, but for SIR connections
                methods = CreateASMSMethods(columns, TransMode.TM_SIR);
                CreateASMSMethodBlobs(methods);
                analysis = CreateASMSPesticidesAnalysis(methods[0], TransMode.TM_SIR);
                CreateASMSPesticideAcquisitionDetails(analysis, methods[0], groups, TransMode.TM_SIR);
                analysis = CreateASMSNitrofuransAnalysis(methods[1], TransMode.TM_SIR);
                CreateASMSNitrofuransAcquisitionDetails(analysis, methods[1], groups, TransMode.TM_SIR);
                analysis = CreateASMSChloramphenicolAnalysis(methods[2], TransMode.TM_SIR);
                CreateASMSChloramphenicolAcquisitionDetails(analysis, methods[2], groups, TransMode.TM_SIR);

                //Run the updater
                return updater.RunActions();
            }
            catch (Actions.Data.ActionDataException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void CreateDummyAnalyses(DBUpdater updater, GroupAction[] groups, ColumnAction[] columns, TransMode mode, int analysis_count)
        {
            //Create a few Analyses
            MethodAction[] methods = CreateASMSDummyMethods(columns, mode, analysis_count);
            CreateASMSDummyMethodBlobs(methods);
            for (int i = 0; i < analysis_count; i++)
            {
                string name = "Analysis_" + (i + 1);
                AnalysisAction analysis_action = CreateASMSDummyAnalysis(methods[i], name, "Dummy database info developed at the Example Labs Mass Spectrometry centre in Sampletown", "Using 20µl full loop injections with sample temperature of 20ºC", mode);
                CreateASMSDummyAcquisitionDetails(analysis_action, methods[i], groups, mode);
            }
        }

        #endregion

        #region Standard Methods

        private bool ApplyAction(DBAction action, SQLiteTable table)
        {
            bool result = false;

            //Add the columns and values to an object[]
            object[] columns_values = new object[action.Data.Count * 2];
            int i = 0;
            foreach (string column in action.Data.ColumnsModified)
            {
                columns_values[i++] = column;
            }
            foreach (object value in action.Data.Values)
            {
                columns_values[i++] = value;
            }
            //Generate the SQL for the action
            string sql = "no sql";
            switch (action.Action)
            {
                case ActionType.INSERT:
                    //Do the non-self-referencing insertion
                    sql = table.InsertionSQL(columns_values);
                    result = db.Execute(sql);
                    if (result)
                    {
                        int lastID = db.GetLastInsertRowID();
                        action.Data.Reference = lastID;
                        //If the data contains any self-referencing columns, update it with the ID.  Otherwise, the reference won't be seen.
                        if (action.Data.SelfReferenceKeys.Count > 0)
                        {
                            int references_count = (action.Data.SelfReferenceKeys.Count * 2);
                            object[] self_references = new object[references_count];
                            int j = 0;
                            foreach (string column in action.Data.SelfReferenceKeys)
                            {
                                self_references[j] = column;
                                self_references[j + (references_count / 2)] = lastID;
                                j++;
                            }
                            string selfSQL = table.UpdateSQL(lastID, self_references);
                            result = db.Execute(selfSQL);
                        }
                    }
                    break;
                case ActionType.UPDATE:
                    sql = table.UpdateSQL(action.Data.Reference, columns_values);
                    result = db.Execute(sql);
                    break;
                case ActionType.DELETE:
                    sql = table.DeleteSQL(columns_values);
                    result = db.Execute(sql);
                    break;
                default:
                    break;
            }

            return result;
        }

        #region Analysis Methods

        /* Insert Action for Analysis.xml */
        public bool InsertNewAnalysis(string name, int methodID, string info, string summary)
        {
            int length = 0;
            bool addName = false;
            bool addMethodID = false;
            bool addInfo = false;
            bool addSummary = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; length++; }
            else { return false; }

            //Check there is a methodID
            if (methodID > 0) { addMethodID = true; length++; }
            else { return false; }

            //Check there is info
            if (info != null && info.Length > 0) { addInfo = true; length++; }

            //Check there is a summary
            if (summary != null && summary.Length > 0) { addSummary = true; length++; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addMethodID) { columns_values[i++] = "MethodID"; }
            if (addInfo) { columns_values[i++] = "Info"; }
            if (addSummary) { columns_values[i++] = "Summary"; }
            if (addName) { columns_values[i++] = name; }
            if (addMethodID) { columns_values[i++] = methodID; }
            if (addInfo) { columns_values[i++] = info; }
            if (addSummary) { columns_values[i++] = summary; }

            string sql = analysisTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Analysis Table */
        public bool DoAnalysisAction(DBAction action)
        {
            return ApplyAction(action, analysisTable);
        }

        /* Insert Action for CompoundsInAnalysis.xml */
        public bool InsertNewCompoundsInAnalysis(int analysisID, int ionDetailsID)
        {
            int length = 0;
            bool addAnalysisID = false;
            bool addIonDetailsID = false;

            //Check there is an analysisID
            if (analysisID > 0) { addAnalysisID = true; length++; }
            else { return false; }

            //Check there is an ionDetailsID
            if (ionDetailsID > 0) { addIonDetailsID = true; length++; }
            else { return false; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addAnalysisID) { columns_values[i++] = "AnalysisID"; }
            if (addIonDetailsID) { columns_values[i++] = "IonDetailsID"; }
            if (addAnalysisID) { columns_values[i++] = analysisID; }
            if (addIonDetailsID) { columns_values[i++] = ionDetailsID; }

            string sql = compoundsInAnalysisTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the CompoundsInAnalysis Table */
        public bool DoCompoundsInAnalysisAction(DBAction action)
        {
            return ApplyAction(action, compoundsInAnalysisTable);
        }

        #endregion

        #region Method Methods

        /* Insert Action for Method.xml */
        public bool InsertNewMethod(Guid guid, string name, int columnID, bool gc, string inletID, string autosamplerID, string detectorID1, string detectorID2, string summary, string advice)
        {
            int length = 0;
            bool addGuid = false;
            bool addName = false;
            bool addColumnID = false;
            bool addGC = false;
            bool addInletID = false;
            bool addAutosamplerID = false;
            bool addDetectorID1 = false;
            bool addDetectorID2 = false;
            bool addSummary = false;
            bool addAdvice = false;

            //Check there is a guid (generate one if it's empty).
            if (Guid.Empty == guid)
            {
                guid = Guid.NewGuid();
            }
            addGuid = true; length++;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; length++; }
            else { return false; }

            //Check there is a columnID
            if (columnID > 0) { addColumnID = true; length++; }
            else { return false; }

            //Check there is a value for GC
            addGC = true; length++;

            //Check there is an inletID
            if (inletID != null && inletID.Length > 0) { addInletID = true; length++; }

            //Check there is an autosamplerID
            if (autosamplerID != null && autosamplerID.Length > 0) { addAutosamplerID = true; length++; }

            //Check there is a detectorID1
            if (detectorID1 != null && detectorID1.Length > 0) { addDetectorID1 = true; length++; }

            //Check there is a detectorID2
            if (detectorID2 != null && detectorID2.Length > 0) { addDetectorID2 = true; length++; }

            //Check there is a summary
            if (summary != null && summary.Length > 0) { addSummary = true; length++; }

            //Check there is advice
            if (advice != null && advice.Length > 0) { addAdvice = true; length++; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addGuid) { columns_values[i++] = "GUID"; }
            if (addName) { columns_values[i++] = "Name"; }
            if (addColumnID) { columns_values[i++] = "ColumnID"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addInletID) { columns_values[i++] = "InletType"; }
            if (addAutosamplerID) { columns_values[i++] = "AutosamplerType"; }
            if (addDetectorID1) { columns_values[i++] = "DetectorType1"; }
            if (addDetectorID2) { columns_values[i++] = "DetectorType2"; }
            if (addSummary) { columns_values[i++] = "Summary"; }
            if (addAdvice) { columns_values[i++] = "Advice"; }
            if (addGuid) { columns_values[i++] = guid.ToString(); }
            if (addName) { columns_values[i++] = name; }
            if (addColumnID) { columns_values[i++] = columnID; }
            if (addGC) { columns_values[i++] = gc; }
            if (addInletID) { columns_values[i++] = inletID; }
            if (addAutosamplerID) { columns_values[i++] = autosamplerID; }
            if (addDetectorID1) { columns_values[i++] = detectorID1; }
            if (addDetectorID2) { columns_values[i++] = detectorID2; }
            if (addSummary) { columns_values[i++] = summary; }
            if (addAdvice) { columns_values[i++] = advice; }

            string sql = methodTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Method Table */
        public bool DoMethodAction(DBAction action)
        {
            return ApplyAction(action, methodTable);
        }

        /* Insert Action for MethodBlobs.xml */
        public bool InsertNewMethodBlob(string extension, int methodID, string blob)
        {
            int length = 0;
            bool addExtension = false;
            bool addMethodID = false;
            bool addBlob = false;

            //Check there is an extension
            if (extension != null && extension.Length > 0) { addExtension = true; length++; }
            else { return false; }

            //Check there is a methodID
            if (methodID > 0) { addMethodID = true; length++; }
            else { return false; }

            //Check there is a blob
            if (blob != null && blob.Length > 0) { addBlob = true; length++; }
            else { return false; }

            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addExtension) { columns_values[i++] = "Extension"; }
            if (addMethodID) { columns_values[i++] = "MethodID"; }
            if (addBlob) { columns_values[i++] = "Blob"; }
            if (addExtension) { columns_values[i++] = extension; }
            if (addMethodID) { columns_values[i++] = methodID; }
            if (addBlob) { columns_values[i++] = blob; }

            string sql = methodBlobsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the MethodBlobs Table */
        public bool DoMethodBlobAction(DBAction action)
        {
            return ApplyAction(action, methodBlobsTable);
        }

        #endregion

        #region Column Methods

        /* Insert Action for Column.xml */
        public bool InsertNewColumn(string name, int chemistryID, int lengthID, int diameterID, int particleID, bool gc, string partNo, string info)
        {
            int columns = 0;
            bool addName = false;
            bool addChemistryID = false;
            bool addLengthID = false;
            bool addDiameterID = false;
            bool addParticleID = false;
            bool addGC = false;
            bool addPartNo = false;
            bool addInfo = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a chemistryID
            if (chemistryID > 0) { addChemistryID = true; columns++; }

            //Check there is a lengthID
            if (lengthID > 0) { addLengthID = true; columns++; }

            //Check there is a diameterID
            if (diameterID > 0) { addDiameterID = true; columns++; }

            //Check there is a particleID
            if (particleID > 0) { addParticleID = true; columns++; }

            //Check there is a gc
            addGC = true; columns++;

            //Check there is a part number
            if (partNo != null && partNo.Length > 0) { addPartNo = true; columns++; }

            //Check there is info
            if (info != null && info.Length > 0) { addInfo = true; columns++; }

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addChemistryID) { columns_values[i++] = "ChemistryID"; }
            if (addLengthID) { columns_values[i++] = "LengthID"; }
            if (addDiameterID) { columns_values[i++] = "DiameterID"; }
            if (addParticleID) { columns_values[i++] = "ParticleID"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addPartNo) { columns_values[i++] = "PartNo"; }
            if (addInfo) { columns_values[i++] = "Info"; }
            if (addName) { columns_values[i++] = name; }
            if (addChemistryID) { columns_values[i++] = chemistryID; }
            if (addLengthID) { columns_values[i++] = lengthID; }
            if (addDiameterID) { columns_values[i++] = diameterID; }
            if (addParticleID) { columns_values[i++] = particleID; }
            if (addGC) { columns_values[i++] = gc; }
            if (addPartNo) { columns_values[i++] = partNo; }
            if (addInfo) { columns_values[i++] = info; }

            string sql = columnTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Column Table */
        public bool DoColumnAction(DBAction action)
        {
            return ApplyAction(action, columnTable);
        }

        /* Insert Action for ColumnChemistry.xml */
        public bool InsertNewColumnChemistry(string name, bool gc)
        {
            int columns = 0;
            bool addName = false;
            bool addGC = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a value for GC
            addGC = true; columns++;

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addName) { columns_values[i++] = name; }
            if (addGC) { columns_values[i++] = gc; }

            string sql = columnChemistryTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the ColumnChemistry Table */
        public bool DoColumnChemistryAction(DBAction action)
        {
            return ApplyAction(action, columnChemistryTable);
        }

        /* Insert Action for ColumnLength.xml */
        public bool InsertNewColumnLength(string name, bool gc)
        {
            int columns = 0;
            bool addName = false;
            bool addGC = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a value for GC
            addGC = true; columns++;

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addName) { columns_values[i++] = name; }
            if (addGC) { columns_values[i++] = gc; }

            string sql = columnLengthTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the ColumnLength Table */
        public bool DoColumnLengthAction(DBAction action)
        {
            return ApplyAction(action, columnLengthTable);
        }

        /* Insert Action for ColumnDiameter.xml */
        public bool InsertNewColumnDiameter(string name, bool gc)
        {
            int columns = 0;
            bool addName = false;
            bool addGC = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a value for GC
            addGC = true; columns++;

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addName) { columns_values[i++] = name; }
            if (addGC) { columns_values[i++] = gc; }

            string sql = columnDiameterTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the ColumnDiameter Table */
        public bool DoColumnDiameterAction(DBAction action)
        {
            return ApplyAction(action, columnDiameterTable);
        }


        /* Insert Action for ColumnParticle.xml */
        public bool InsertNewColumnParticle(string name, bool gc)
        {
            int columns = 0;
            bool addName = false;
            bool addGC = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a value for GC
            addGC = true; columns++;

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addName) { columns_values[i++] = name; }
            if (addGC) { columns_values[i++] = gc; }

            string sql = columnParticleTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the ColumnParticle Table */
        public bool DoColumnParticleAction(DBAction action)
        {
            return ApplyAction(action, columnParticleTable);
        }

        #endregion

        #region Compound Methods

        /* Insert Action for Compound.xml */
        public bool InsertNewCompound(string name, string formula, string mass, string CAS, string info, string structure)
        {
            int length = 0;
            bool addName = false;
            bool addFormula = false;
            bool addMass = false;
            bool addCAS = false;
            bool addInfo = false;
            bool addStructure = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; length++; }
            else { return false; }

            //Check there is a formula
            if (formula != null && formula.Length > 0) { addFormula = true; length++; }

            //Check there is a mass
            if (mass != null && mass.Length > 0) { addMass = true; length++; }

            //Check there is a CAS
            if (CAS != null && CAS.Length > 0) { addCAS = true; length++; }

            //Check there is a info
            if (info != null && info.Length > 0) { addInfo = true; length++; }

            //Check there is a structure
            if (structure != null && structure.Length > 0) { addStructure= true; length++; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addFormula) { columns_values[i++] = "Formula"; }
            if (addMass) { columns_values[i++] = "Mass"; }
            if (addCAS) { columns_values[i++] = "CAS"; }
            if (addInfo) { columns_values[i++] = "Info"; }
            if (addStructure) { columns_values[i++] = "Structure"; }
            if (addName) { columns_values[i++] = name; }
            if (addFormula) { columns_values[i++] = formula; }
            if (addMass) { columns_values[i++] = mass; }
            if (addCAS) { columns_values[i++] = CAS; }
            if (addInfo) { columns_values[i++] = info; }
            if (addStructure) { columns_values[i++] = structure; }

            string sql = compoundTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Compound Table */
        public bool DoCompoundAction(DBAction action)
        {
            return ApplyAction(action, compoundTable);
        }

        /* Insert Action for CompoundsInGroup.xml */
        public bool InsertNewCompoundsInGroup(int compoundID, int groupID)
        {
            int length = 0;
            bool addCompoundID = false;
            bool addGroupID = false;

            //Check there is a compoundID
            if (compoundID > 0) { addCompoundID = true; length++; }
            else { return false; }

            //Check there is a groupID
            if (groupID > 0) { addGroupID = true; length++; }
            else { return false; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addCompoundID) { columns_values[i++] = "CompoundID"; }
            if (addGroupID) { columns_values[i++] = "GroupID"; }
            if (addCompoundID) { columns_values[i++] = compoundID; }
            if (addGroupID) { columns_values[i++] = groupID; }

            string sql = compoundsInGroupTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the CompoundsInGroup Table */
        public bool DoCompoundsInGroupAction(DBAction action)
        {
            return ApplyAction(action, compoundsInGroupTable);
        }

        /* Insert Action for Group.xml */
        public bool InsertNewGroup(string name, string info)
        {
            int length = 0;
            bool addName = false;
            bool addInfo = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; length++; }
            else { return false; }

            //Check there is a info
            if (info != null && info.Length > 0) { addInfo = true; length++; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addInfo) { columns_values[i++] = "Info"; }
            if (addName) { columns_values[i++] = name; }
            if (addInfo) { columns_values[i++] = info; }

            string sql = groupTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Group Table */
        public bool DoGroupAction(DBAction action)
        {
            return ApplyAction(action, groupTable);
        }

        /* Insert Action for IonDetails.xml */
        public bool InsertNewIonDetails(int compoundID, int ionModeID, TransMode type, int ion1, int ion2, int ion3, int ion4, int ion5, int spectrum)
        {
            int columns = 0;
            bool addCompoundID = false;
            bool addIonModeID = false;
            bool addType = false;
            bool addIon1 = false;
            bool addIon2 = false;
            bool addIon3 = false;
            bool addIon4 = false;
            bool addIon5 = false;
            bool addSpectrum = false;

            //Check there is a compoundID
            if (compoundID > 0) { addCompoundID = true; columns++; }
            else { return false; }

            //Check there is a ionModeID
            if (ionModeID > 0) { addIonModeID = true; columns++; }
            else { return false; }

            //Check there is a type
            addType = true; columns++;

            //Check there is a ion1
            if (ion1 > 0) { addIon1 = true; columns++; }
            else { return false; }

            //Check there is a ion2
            if (ion2 > 0) { addIon2 = true; columns++; }

            //Check there is a ion3
            if (ion3 > 0) { addIon3 = true; columns++; }

            //Check there is a ion4
            if (ion4 > 0) { addIon4 = true; columns++; }

            //Check there is a ion5
            if (ion5 > 0) { addIon5 = true; columns++; }

            //Check there is a spectrum
            if (spectrum > 0) { addSpectrum = true; columns++; }

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addCompoundID) { columns_values[i++] = "CompoundID"; }
            if (addIonModeID) { columns_values[i++] = "IonModeID"; }
            if (addType) { columns_values[i++] = "Type"; }
            if (addIon1) { columns_values[i++] = "AcquisitionDetails1"; }
            if (addIon2) { columns_values[i++] = "AcquisitionDetails2"; }
            if (addIon3) { columns_values[i++] = "AcquisitionDetails3"; }
            if (addIon4) { columns_values[i++] = "AcquisitionDetails4"; }
            if (addIon5) { columns_values[i++] = "AcquisitionDetails5"; }
            if (addSpectrum) { columns_values[i++] = "SpectrumID"; }
            if (addCompoundID) { columns_values[i++] = compoundID; }
            if (addIonModeID) { columns_values[i++] = ionModeID; }
            if (addType) { columns_values[i++] = (int)type; }
            if (addIon1) { columns_values[i++] = ion1; }
            if (addIon2) { columns_values[i++] = ion2; }
            if (addIon3) { columns_values[i++] = ion3; }
            if (addIon4) { columns_values[i++] = ion4; }
            if (addIon5) { columns_values[i++] = ion5; }
            if (addSpectrum) { columns_values[i++] = spectrum; }

            string sql = ionDetailsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the IonDetails Table */
        public bool DoIonDetailsAction(DBAction action)
        {
            return ApplyAction(action, ionDetailsTable);
        }

        /* Insert Action for Spectra.xml */
        public bool InsertSpectrum(string spectrum)
        {
            //Construct the insert command
            object[] columns_values = new object[2];

            columns_values[0] = "Spectrum";
            columns_values[1] = spectrum;

            string sql = spectraTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the Spectra Table */
        public bool DoSpectrumAction(DBAction action)
        {
            return ApplyAction(action, spectraTable);
        }

        /* Insert Action for IonMode.xml */
        public bool InsertNewIonMode(string name, int mix1, int mix2, int mix3, bool gc)
        {
            int columns = 0;
            bool addName = false;
            bool addMix1 = false;
            bool addMix2 = false;
            bool addMix3 = false;
            bool addGC = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Check there is a mix1
            if (mix1 > 0) { addMix1 = true; columns++; }

            //Check there is a mix2
            if (mix2 > 0) { addMix2 = true; columns++; }

            //Check there is a mix3
            if (mix3 > 0) { addMix3 = true; columns++; }

            //Check there is a gc
            addGC = true; columns++;

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addMix1) { columns_values[i++] = "MixesWith1"; }
            if (addMix2) { columns_values[i++] = "MixesWith2"; }
            if (addMix3) { columns_values[i++] = "MixesWith3"; }
            if (addGC) { columns_values[i++] = "GC"; }
            if (addName) { columns_values[i++] = name; }
            if (addMix1) { columns_values[i++] = mix1; }
            if (addMix2) { columns_values[i++] = mix2; }
            if (addMix3) { columns_values[i++] = mix3; }
            if (addGC) { columns_values[i++] = gc; }

            string sql = ionModeTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the IonMode Table */
        public bool DoIonModeAction(DBAction action)
        {
            return ApplyAction(action, ionModeTable);
        }

        /* Insert Action for MRMAcquisitionDetails.xml */
        public bool InsertNewMRMAcquisitionDetails(float parentMass, float productMass, int cv, int ce)
        {
            int length = 0;
            bool addParentMass = false;
            bool addProductMass = false;
            bool addCV = false;
            bool addCE = false;

            //Check there is a parentMass
            if (parentMass > 0) { addParentMass = true; length++; }
            else { return false; }

            //Check there is a productMass
            if (productMass > 0) { addProductMass = true; length++; }
            else { return false; }

            //Check there is a cv
            if (cv > 0 || cv == -1) { addCV = true; length++; }
            else { return false; }

            //Check there is a ce
            if (ce >= -1) { addCE = true; length++; }
            else { return false; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addParentMass) { columns_values[i++] = "ParentMass"; }
            if (addProductMass) { columns_values[i++] = "ProductMass"; }
            if (addCV) { columns_values[i++] = "CV"; }
            if (addCE) { columns_values[i++] = "CE"; }
            if (addParentMass) { columns_values[i++] = parentMass; }
            if (addProductMass) { columns_values[i++] = productMass; }
            if (addCV) { columns_values[i++] = cv; }
            if (addCE) { columns_values[i++] = ce; }

            string sql = mrmAcquisitionDetailsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the MRMAcquisitionDetails Table */
        public bool DoMRMAcquisitionAction(DBAction action)
        {
            return ApplyAction(action, mrmAcquisitionDetailsTable);
        }

        /* Insert Action for SIRAcquisitionDetails.xml */
        public bool InsertNewSIRAcquisitionDetails(float mass, int cv)
        {
            int length = 0;
            bool addMass = false;
            bool addCV = false;

            //Check there is a mass
            if (mass > 0) { addMass = true; length++; }
            else { return false; }

            //Check there is a cv
            if (cv > 0 || cv == -1) { addCV = true; length++; }
            else { return false; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            int i = 0;
            if (addMass) { columns_values[i++] = "Mass"; }
            if (addCV) { columns_values[i++] = "CV"; }
            if (addMass) { columns_values[i++] = mass; }
            if (addCV) { columns_values[i++] = cv; }

            string sql = sirAcquisitionDetailsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the SIRAcquisitionDetails Table */
        public bool DoSIRAcquisitionAction(DBAction action)
        {
            return ApplyAction(action, sirAcquisitionDetailsTable);
        }

        /* Insert Action for QuantitationDetails.xml */
        public bool InsertNewQuantitationDetails(int methodID, int ionDetailsID, int compoundTypeID, bool useRRT, float rt, float rrt, int rrtRefID, int is1, int is2, int is3, int is4, int is5, int is6, int calRefID, int ion1, int ion2, int ion3, int ion4, int ion5, bool usePPM, float massWindow)
        {
            int length = 0;
            bool[] addValues = {false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
            for (int i = 0; i < 21; i++) { addValues[i] = false; }

            //Check there is a methodID
            if (methodID > 0) { addValues[0] = true; length++; }
            else { return false; }

            //Check there is a ionDetailsID
            if (ionDetailsID > 0) { addValues[1] = true; length++; }
            else { return false; }

            //Check there is a compoundTypeID
            if (compoundTypeID > 0) { addValues[2] = true; length++; }

            //Add the bool for use RRT
            addValues[3] = true; length++;

            //Check there is a rt
            if (rt > 0) { addValues[4] = true; length++; }
            else { if (!useRRT) { return false; } }

            //Check there is a rrt
            if (rrt > 0) { addValues[5] = true; length++; }

            //Check there is a rrtRefID
            if (rrtRefID > 0) { addValues[6] = true; length++; }
            else { if (rrt > 0) { return false; } }

            //Check there is a is1
            if (is1 > 0) { addValues[7] = true; length++; }

            //Check there is a is2
            if (is2 > 0) { addValues[8] = true; length++; }

            //Check there is a is3
            if (is3 > 0) { addValues[9] = true; length++; }

            //Check there is a is4
            if (is4 > 0) { addValues[10] = true; length++; }

            //Check there is a is5
            if (is5 > 0) { addValues[11] = true; length++; }

            //Check there is a is6
            if (is6 > 0) { addValues[12] = true; length++; }

            //Check there is a calRefID
            if (calRefID > 0) { addValues[13] = true; length++; }

            //Check there is a ion1
            if (ion1 > 0) { addValues[14] = true; length++; }
            else { return false; }

            //Check there is a ion2
            if (ion2 > 0) { addValues[15] = true; length++; }

            //Check there is a ion3
            if (ion3 > 0) { addValues[16] = true; length++; }

            //Check there is a ion4
            if (ion4 > 0) { addValues[17] = true; length++; }

            //Check there is a ion5
            if (ion5 > 0) { addValues[18] = true; length++; }

            //Check there is a massWindow
            if (massWindow > 0) { addValues[19] = true; addValues[20] = true; length += 2; }

            //Construct the insert command
            object[] columns_values = new object[length * 2];

            string[] columns = { "MethodID", "IonDetailsID", "CompoundTypeID", "UseRRT", "RT", "RRT", "RRTRefID", "IS1ID", "IS2ID", "IS3ID", "IS4ID", "IS5ID", "IS6ID", "CalRefID", "QuanIonDetails1ID", "QuanIonDetails2ID", "QuanIonDetails3ID", "QuanIonDetails4ID", "QuanIonDetails5ID", "UsePPM", "MassWindow", };
            int j = 0;
            for (int i = 0; i < 21; i++) { if (addValues[i]) { columns_values[j++] = columns[i]; } }
            if (addValues[0]) { columns_values[j++] = methodID; }
            if (addValues[1]) { columns_values[j++] = ionDetailsID; }
            if (addValues[2]) { columns_values[j++] = compoundTypeID; }
            if (addValues[3]) { columns_values[j++] = useRRT; }
            if (addValues[4]) { columns_values[j++] = rt; }
            if (addValues[5]) { columns_values[j++] = rrt; }
            if (addValues[6]) { columns_values[j++] = rrtRefID; }
            if (addValues[7]) { columns_values[j++] = is1; }
            if (addValues[8]) { columns_values[j++] = is2; }
            if (addValues[9]) { columns_values[j++] = is3; }
            if (addValues[10]) { columns_values[j++] = is4; }
            if (addValues[11]) { columns_values[j++] = is5; }
            if (addValues[12]) { columns_values[j++] = is6; }
            if (addValues[13]) { columns_values[j++] = calRefID; }
            if (addValues[14]) { columns_values[j++] = ion1; }
            if (addValues[15]) { columns_values[j++] = ion2; }
            if (addValues[16]) { columns_values[j++] = ion3; }
            if (addValues[17]) { columns_values[j++] = ion4; }
            if (addValues[18]) { columns_values[j++] = ion5; }
            if (addValues[19]) { columns_values[j++] = usePPM; }
            if (addValues[20]) { columns_values[j++] = massWindow; }

            string sql = quantitationDetailsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the QuantitationDetails Table */
        public bool DoQuantitationDetailsAction(DBAction action)
        {
            return ApplyAction(action, quantitationDetailsTable);
        }

        /* Insert Action for QuanIonDetails.xml */
        public bool InsertNewQuanIonDetails(bool main, float ratio, bool useInResponse, int acquisitionDetailsID)
        {
            int length = 4;

            if (acquisitionDetailsID <= 0) { return false; }

            object[] columns_values = new object[length * 2];
            int j = 0;
            columns_values[j++] = "Main"; columns_values[j++] = "Ratio"; columns_values[j++] = "UseInResponse"; columns_values[j++] = "AcquisitionDetailsID";
            columns_values[j++] = main; columns_values[j++] = ratio; columns_values[j++] = useInResponse; columns_values[j++] = acquisitionDetailsID;

            string sql = quanIonDetailsTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the QuanIonDetails Table */
        public bool DoQuanIonDetailsAction(DBAction action)
        {
            return ApplyAction(action, quanIonDetailsTable);
        }

        /* Insert Action for CompoundType.xml */
        public bool InsertNewCompoundType(string name)
        {
            int columns = 0;
            bool addName = false;

            //Check there is a name
            if (name != null && name.Length > 0) { addName = true; columns++; }
            else { return false; }

            //Construct the insert command
            object[] columns_values = new object[columns * 2];

            int i = 0;
            if (addName) { columns_values[i++] = "Name"; }
            if (addName) { columns_values[i++] = name; }

            string sql = compoundTypeTable.InsertionSQL(columns_values);

            return db.Execute(sql);
        }

        /* Process a DB action for the CompoundType Table */
        public bool DoCompoundTypeAction(DBAction action)
        {
            return ApplyAction(action, compoundTypeTable);
        }

        #endregion
        
        #endregion
    }
}
