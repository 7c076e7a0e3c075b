/*
 * Describes the compound database's SQLite tables and views in memory, then opens the named
 * database and brings its schema in line with the expected version. If the version is missing or
 * unreadable, every table and view is built from scratch. The Version and Lock rows and the
 * default ion modes, with their MixesWith compatibility IDs, are written inside the same named
 * transaction. Any other mismatched version first gets its missing columns added and its views
 * dropped, then runs the same build, which recreates the views and appends a new version row. The
 * remaining members pass SQL, transactions and last-insert IDs through to the connection, or test
 * TransMode flag bits.
 */
namespace CompoundDatabaseClassLibrary
{
    using CompoundDatabaseClassLibrary.Actions;
    using MassSpectrometerClassLibrary;
    using ResourceClassLibrary;
    using SQLControl;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using IonModeData = MassSpectrometerClassLibrary.IonModeData;

    public partial class CompoundDatabase : IDisposable
    {
        private Dictionary<string, CompoundAction> compoundAlreadyAdded = new 
            Dictionary<string, CompoundAction>();

        /// <summary>
        /// Every table and view description is built before the connection opens, because the
        /// version check, the build and the schema update below all read these fields. An instance
        /// that fails the update is never returned, so the connection is released here rather than
        /// by a later Dispose call.
        /// </summary>
        public CompoundDatabase(string name)
        {
            // The third SQLiteField argument is passed only for each table's leading ID column
            // (here the Version column itself). The table has one column, which Version() relies
            // on when it picks the last row.
            this.versionTable = new SQLControl.SQLiteTable("Version", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("Version", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true) });
            // The Lock table has no ID column. BuildEmptyDatabase inserts its single row as false,
            // false.
            this.lockTable = new SQLControl.SQLiteTable("Lock", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ReadOnly", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("Locked", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            this.analysisTable = new SQLControl.SQLiteTable("Analysis", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("AnalysisID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("MethodID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("Info", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Summary", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("IonExportMode", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.compoundsInAnalysisTable = new SQLControl.SQLiteTable("CompoundsInAnalysis", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("CompoundsInAnalysisID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("AnalysisID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IonDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.methodTable = new SQLControl.SQLiteTable("Method", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("MethodID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("GUID", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("ColumnID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("InletType", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("AutosamplerType", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("DetectorType1", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("DetectorType2", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Summary", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Advice", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            this.methodBlobsTable = new SQLControl.SQLiteTable("MethodBlob", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("MethodBlobID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Extension", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("MethodID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("Blob", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            this.columnTable = new SQLControl.SQLiteTable("Columns", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ColumnsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("ChemistryID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("LengthID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("DiameterID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("ParticleID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("PartNo", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Info", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            this.columnChemistryTable = new SQLControl.SQLiteTable("ColumnChemistry", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ColumnChemistryID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            this.columnLengthTable = new SQLControl.SQLiteTable("ColumnLength", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ColumnLengthID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            this.columnDiameterTable = new SQLControl.SQLiteTable("ColumnDiameter", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ColumnDiameterID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            this.columnParticleTable = new SQLControl.SQLiteTable("ColumnParticle", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("ColumnParticleID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            this.compoundTable = new SQLControl.SQLiteTable("Compound", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("CompoundID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Formula", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Mass", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("CAS", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Info", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Structure", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            this.compoundsInGroupTable = new SQLControl.SQLiteTable("CompoundsInGroup", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("CompoundsInGroupID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("CompoundID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("GroupID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.groupTable = new SQLControl.SQLiteTable("Groups", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("GroupsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("Info", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            // AcquisitionDetails1 to 5 and SpectrumID are plain INTEGER columns. The schema only
            // defines them; nothing here links them to the MRM, SIR or Spectra tables.
            this.ionDetailsTable = new SQLControl.SQLiteTable("IonDetails", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("IonDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("CompoundID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IonModeID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("Type", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("AcquisitionDetails1", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("AcquisitionDetails2", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("AcquisitionDetails3", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("AcquisitionDetails4", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("AcquisitionDetails5", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("SpectrumID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            // The nine MixesWith columns are filled by AddIonModeCompatibilitiesToDatabase with
            // IonModeID values of other rows in this same table. Columns beyond a mode's
            // compatibility count are left unset.
            this.ionModeTable = new SQLControl.SQLiteTable("IonMode", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("IonModeID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT), new SQLControl.SQLiteField("MixesWith1", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith2", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith3", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith4", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith5", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith6", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith7", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith8", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("MixesWith9", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("GC", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN) });
            // The MRM and SIR acquisition tables both name their key AcquisitionDetailsID, so the
            // two tables use the same column name for their IDs.
            this.mrmAcquisitionDetailsTable = new SQLControl.SQLiteTable("MrmAcquisitionDetails", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("AcquisitionDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("ParentMass", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("ProductMass", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("CV", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("CE", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.sirAcquisitionDetailsTable = new SQLControl.SQLiteTable("SirAcquisitionDetails", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("AcquisitionDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Mass", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("CV", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.spectraTable = new SQLControl.SQLiteTable("Spectra", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("SpectrumID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Spectrum", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            // QuantitationDetails holds many INTEGER ID columns (six IS, five QuanIonDetails,
            // RRTRef, CalRef) next to its window and retention values. Any update of this
            // description reaches existing files only through UpdateTableSchema adding the new
            // columns.
            this.quantitationDetailsTable = new SQLControl.SQLiteTable("QuantitationDetails", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("QuantitationDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("MethodID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IonDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("CompoundTypeID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("UseRRT", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("RT", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("RRT", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("RRTRefID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS1ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS2ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS3ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS4ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS5ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("IS6ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("CalRefID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("QuanIonDetails1ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("QuanIonDetails2ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("QuanIonDetails3ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("QuanIonDetails4ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("QuanIonDetails5ID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER), new SQLControl.SQLiteField("UsePPM", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("MassWindow", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("AcquisitionWindow", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("IntegrationWindow", SQLControl.SQLiteField.SQLiteFieldType.REAL) });
            this.compoundTypeTable = new SQLControl.SQLiteTable("CompoundType", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("CompoundTypeID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Name", SQLControl.SQLiteField.SQLiteFieldType.TEXT) });
            this.quanIonDetailsTable = new SQLControl.SQLiteTable("QuanIonDetails", new SQLControl.SQLiteField[] { new SQLControl.SQLiteField("QuanIonDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER, true), new SQLControl.SQLiteField("Main", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("Ratio", SQLControl.SQLiteField.SQLiteFieldType.REAL), new SQLControl.SQLiteField("UseInResponse", SQLControl.SQLiteField.SQLiteFieldType.BOOLEAN), new SQLControl.SQLiteField("AcquisitionDetailsID", SQLControl.SQLiteField.SQLiteFieldType.INTEGER) });
            this.mrmIonDetailsView = new MRMIonDetailsView();
            this.sirIonDetailsView = new SIRIonDetailsView();
            this.quanIonView = new QuanIonView();
            this.compoundsView = new CompoundsView();
            // The connection is opened last, so Version() can look up versionTable.Name in the
            // database's table list.
            this.db = new SQLControl.SQLiteClass(name);
            // Any mismatch takes this branch, whether the stored version is lower or higher than
            // databaseVersion.
            if (!this.CorrectVersion())
            {
                // Version() returns 0 when there is no Version table, when the table can't be
                // read, or when its value isn't a boxed int. All of these are treated as a new,
                // empty file.
                if (this.Version() == 0)
                {
                    this.BuildEmptyDatabase();
                }
                else
                {
                    // Do schema update
                    if (!this.UpdateDatabaseSchema())
                    {
                        // The connection is closed before throwing, because the caller never gets
                        // an object it could dispose.
                        this.db.Dispose();
                        throw new Exception(string.Format("Serious Error: Unable to update database[{0}]. ", name));
                    }
                    else
                    {
                        // Recreate the views and the default data, then read back the new version
                        this.BuildEmptyDatabase();
                        // Version() only reads the table while Results is null. Without this
                        // re-read it would keep returning the old cached value, even though
                        // BuildEmptyDatabase has just added a row holding the new version.
                        this.versionTable.ReadEntireTable(this.db);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the underlying database connection.
        /// </summary>
        public void Dispose()
        {
            // Only the connection is released. The table and view descriptions hold no resources
            // in this part of the class.
            this.db.Dispose();
        }


        /// <summary>
        /// Builds an empty database with all the necessary tables.
        /// </summary>
        private void BuildEmptyDatabase()
        {
            // The same name is passed to CommitTransaction at the end, so every creation, insert
            // and ion-mode write is committed as one unit. The Execute results inside are not
            // checked.
            this.StartTransaction("CreatingDatabase");
            // Version
            this.db.Execute(this.versionTable.CreationSQL());
            // Locks
            this.db.Execute(this.lockTable.CreationSQL());
            // Analysis
            this.db.Execute(this.analysisTable.CreationSQL());
            // Compounds in analysis
            this.db.Execute(this.compoundsInAnalysisTable.CreationSQL());
            // Methods
            this.db.Execute(this.methodTable.CreationSQL());
            // Method blobs follow the Method table they reference by MethodID. Their creation
            // order matches the grouping used in UpdateDatabaseSchema.
            this.db.Execute(this.methodBlobsTable.CreationSQL());
            // Columns
            this.db.Execute(this.columnTable.CreationSQL());
            // The four lookup tables for chemistry, length, diameter and particle each pair an ID
            // with a Name and a GC flag. Columns refers to them through its ChemistryID, LengthID,
            // DiameterID and ParticleID fields.
            this.db.Execute(this.columnChemistryTable.CreationSQL());
            this.db.Execute(this.columnLengthTable.CreationSQL());
            this.db.Execute(this.columnDiameterTable.CreationSQL());
            this.db.Execute(this.columnParticleTable.CreationSQL());
            // Compounds
            this.db.Execute(this.compoundTable.CreationSQL());
            // Compounds in groups
            this.db.Execute(this.compoundsInGroupTable.CreationSQL());
            // Groups
            this.db.Execute(this.groupTable.CreationSQL());
            // Ion Details
            this.db.Execute(this.ionDetailsTable.CreationSQL());
            // Spectra
            this.db.Execute(this.spectraTable.CreationSQL());
            // Ion Mode
            this.db.Execute(this.ionModeTable.CreationSQL());
            // Acquisition Details
            // * * MRM * *
            this.db.Execute(this.mrmAcquisitionDetailsTable.CreationSQL());
            // * * SIR * *
            this.db.Execute(this.sirAcquisitionDetailsTable.CreationSQL());
            // Quantitation Details
            this.db.Execute(this.quantitationDetailsTable.CreationSQL());
            // Compound Type
            this.db.Execute(this.compoundTypeTable.CreationSQL());
            // Quan Ion Details
            this.db.Execute(this.quanIonDetailsTable.CreationSQL());
            // Ion Details View
            this.db.Execute(this.mrmIonDetailsView.CreationSQL());
            // The views are created after all the tables they may select from.
            // UpdateDatabaseSchema drops them, so this build is what recreates them after an
            // update.
            this.db.Execute(this.sirIonDetailsView.CreationSQL());
            // Quan Ion View
            this.db.Execute(this.quanIonView.CreationSQL());            
            // Compounds View
            this.db.Execute(this.compoundsView.CreationSQL());                      
            // Version and lock rows
            this.db.Execute(this.versionTable.InsertionSQLJustValues(new object[] { CompoundDatabase.databaseVersion }));
            // This runs on every build, including the rebuild after a schema update. The Version
            // table can therefore hold several rows, which is why Version() reads the last one.
            this.db.Execute(this.lockTable.InsertionSQLJustValues(new object[] { false, false }));
            // Default ion modes
            if (this.ionModeTable.ReadEntireTable(this.db) && this.ionModeTable.Results != null &&
                    ((object[,])this.ionModeTable.Results).GetLength(0) == 0)
            {
                // Ion modes are seeded only when ReadEntireTable succeeds and returns zero rows. A
                // rebuild after an update finds the existing rows and skips this step, so no
                // duplicate modes are inserted.
                this.AddIonModesToDatabase();
            }
            // Committed under the same name used by StartTransaction above.
            this.CommitTransaction("CreatingDatabase");
        }

        /// <summary>
        /// Adds Ion Modes and Ion Mode Compatibilities to the database.
        /// </summary>
        private void AddIonModesToDatabase()
        {
            // AllIonModes builds a new dictionary on every call. Only its keys are used here; the
            // compatibility arrays are read again in the second pass.
            Dictionary<string, string[]> modeToCompatibility = this.AllIonModes();
            // Each mode's name is mapped to the row ID SQLite gives it. The second pass needs
            // these IDs because a MixesWith cell stores a row ID, not a name.
            Dictionary<string, int> nameToID = new Dictionary<string, int>();
            Dictionary<string, string[]>.Enumerator e = modeToCompatibility.GetEnumerator();
            while (e.MoveNext())
            {
                string name = e.Current.Key;
                // Only the Name column is set. The MixesWith columns can't be filled yet, because
                // the IDs of the other modes don't exist until all of them are inserted.
                if (this.db.Execute(this.ionModeTable.InsertionSQL(new object[]{
                        "Name", name})))
                {
                    // The ID is read straight after a successful insert, so it belongs to this
                    // row. A failed insert leaves the name out of the map, and the second pass
                    // then skips that mode both as a row and as a compatibility.
                    nameToID.Add(name, this.db.GetLastInsertRowID());
                }
            }
            // Compatibilities are written in a second pass, once every mode has an ID.
            this.AddIonModeCompatibilitiesToDatabase(nameToID);
        }

        /// <summary>
        /// Should be called after AddIonModesToDatabase().
        /// Fills the MixesWith columns from the IDs of the initial inserts.
        /// </summary>
        private void AddIonModeCompatibilitiesToDatabase(IDictionary<string, int> 
            ionModeNameToIDMap)
        {
            // The dictionary is rebuilt here, but it has the same content that the first pass
            // enumerated.
            Dictionary<string, string[]> modeToCompatibility = this.AllIonModes();
            Dictionary<string, string[]>.Enumerator e = modeToCompatibility.GetEnumerator();
            while (e.MoveNext())
            {
                string modeName = e.Current.Key;
                int modeID;
                // Modes whose insert failed have no ID and are skipped entirely.
                if (ionModeNameToIDMap.TryGetValue(modeName, out modeID))
                {
                    // The index counts only the compatibilities that were actually written, so the
                    // MixesWith columns fill from 1 without gaps.
                    int index = 1;
                    string[] compatibilities = e.Current.Value;
                    foreach (string compatibility in compatibilities)
                    {
                        int compatibilityID;
                        // A compatibility is written only if it has an ID and a free slot remains
                        // under MAX_MIXES_WITH. Compatibilities past the cap are dropped quietly.
                        if (ionModeNameToIDMap.TryGetValue(compatibility,
                                out compatibilityID) && (index <= MAX_MIXES_WITH))
                        {
                            // One UPDATE runs per compatibility, keyed by the mode's row ID. For
                            // example, API_POS lists five modes, so MixesWith1 to 5 get the IDs of
                            // API_NEG, ES_POS, ES_NEG, APPI_POS and APPI_NEG in that order.
                            this.db.Execute(this.ionModeTable.UpdateSQL(
                                modeID, new object[] { "MixesWith" + index,
                                    compatibilityID }));
                            // The index only advances after a write, so a skipped name does not
                            // leave an empty column.
                            index++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Easier to read than the add to database function.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string[]> AllIonModes()
        {
            // Each key maps to the modes it can mix with, and every pair is listed both ways
            // (ES_POS names ES_NEG, and ES_NEG names ES_POS). ES, API and APPI form a linked group
            // in which API mixes with both ES and APPI, but ES and APPI don't mix with each other.
            // Every other technique pairs only its POS and NEG forms. The longest list has five
            // entries.
            return new Dictionary<string, string[]>
            {
                { IonModeData.ES_POS, new string[]{
                    IonModeData.ES_NEG,
                    IonModeData.API_POS, 
                    IonModeData.API_NEG } },
                { IonModeData.ES_NEG, new string[]{
                    IonModeData.ES_POS, 
                    IonModeData.API_POS, 
                    IonModeData.API_NEG } },
                { IonModeData.API_POS, new string[]{
                    IonModeData.API_NEG, 
                    IonModeData.ES_POS, 
                    IonModeData.ES_NEG,
                    IonModeData.APPI_POS,
                    IonModeData.APPI_NEG } },
                { IonModeData.API_NEG, new string[]{
                    IonModeData.API_POS, 
                    IonModeData.ES_POS, 
                    IonModeData.ES_NEG,
                    IonModeData.APPI_POS,
                    IonModeData.APPI_NEG } },
                { IonModeData.LDI_POS, new string[]{
		            IonModeData.LDI_NEG} },
	            { IonModeData.LDI_NEG, new string[]{
		            IonModeData.LDI_POS}},
                { IonModeData.EI_POS, new string[]{
		            IonModeData.EI_NEG}},
	            { IonModeData.EI_NEG, new string[]{
		            IonModeData.EI_POS}},
                { IonModeData.FI_POS, new string[]{
		            IonModeData.FI_NEG}},
	            { IonModeData.FI_NEG, new string[]{
		            IonModeData.FI_POS}},
                { IonModeData.CI_POS, new string[]{
		            IonModeData.CI_NEG}},
	            { IonModeData.CI_NEG, new string[]{
		            IonModeData.CI_POS}},
                { IonModeData.FAB_POS, new string[]{
		            IonModeData.FAB_NEG}},
	            { IonModeData.FAB_NEG, new string[]{
		            IonModeData.FAB_POS}},
                { IonModeData.TSP_POS, new string[]{
		            IonModeData.TSP_NEG}},
	            { IonModeData.TSP_NEG, new string[]{
		            IonModeData.TSP_POS}},
                { IonModeData.ICP_POS, new string[]{
		            IonModeData.ICP_NEG}},
	            { IonModeData.ICP_NEG, new string[]{
		            IonModeData.ICP_POS}},
                { IonModeData.FD_POS, new string[]{
		            IonModeData.FD_NEG}},
	            { IonModeData.FD_NEG, new string[]{
		            IonModeData.FD_POS}},
                { IonModeData.APPI_POS, new string[]{
                    IonModeData.APPI_NEG, 
                    IonModeData.API_POS, 
                    IonModeData.API_NEG } },
                { IonModeData.APPI_NEG, new string[]{
                    IonModeData.APPI_POS, 
                    IonModeData.API_POS, 
                    IonModeData.API_NEG } }};
        }


        /// <summary>
        /// Gets the version from the database.
        /// </summary>
        public int Version()
        {
            // Results caches the last read, so the database is queried only on the first call or
            // after Results has been cleared.
            if (this.versionTable.Results == null)
            {
                // The table list is checked first, so a brand-new file returns 0 instead of
                // failing a read.
                List<string> names = this.db.GetTableNames();
                if (!names.Contains(this.versionTable.Name))
                {
                    return 0;
                }
                if (!this.versionTable.ReadEntireTable(this.db))
                {
                    return 0;
                }
            }
            int version = 0;
            try
            {
                if (this.versionTable.Results != null)
                {
                    // The Version table has one column, so Length equals the row count and this
                    // index is the last row. For example, three rows give Length 3 and index 2.
                    // Because each build appends a row, the newest version is the one used.
                    int index = (((object[,])this.versionTable.Results).Length > 0) ?
                        (((object[,])this.versionTable.Results).Length - 1) : 0;
                    // Unboxing with (int) only works when the stored value is a boxed int. Any
                    // other type ends up in the catch below.
                    version = (int)((object[,])this.versionTable.Results)[index, 0];
                }
            }
            catch (InvalidCastException)
            {
                // An unreadable value is reported as 0, which sends the constructor down the
                // fresh-build path.
                return 0;
            }
            return version;
        }

        /// <summary>
        /// Is the database the correct version?
        /// </summary>
        /// <returns>true or false</returns>
        protected bool CorrectVersion()
        {
            // The result comes from comparing databaseVersion with Version(), so it inherits that
            // method's caching and its 0 on failure.
            if (CompoundDatabase.databaseVersion != this.Version())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SQLite keeps this value per connection, so it is only meaningful straight after an
        /// insert on this same object.
        /// </summary>
        public int GetLastInsertRowID()
        {
            return this.db.GetLastInsertRowID();
        }

        /// <summary>
        /// This is read from the connection and reflects its most recent failure.
        /// </summary>
        public string LastError
        {
            get
            {
                return this.db.LastError;
            }
        }

        /// <summary>
        /// Returns whatever db.Query reports. The column and row counts are thrown away; callers
        /// can read them from results.GetLength(1) and results.GetLength(0).
        /// </summary>
        public bool ExecuteSqlQuery(string sql, out object[,] results)
        {
            int cols, rows;
            return this.db.Query(sql, out results, out cols, out rows);
        }

        /// <summary>
        /// An empty or null name gives a bare BEGIN. Otherwise each embedded double quote is
        /// doubled, so the name stays one quoted identifier; for example, a"b becomes "a""b".
        /// </summary>
        public bool StartTransaction(string name)
        {
            string beginTrans = "BEGIN;";
            if (!String.IsNullOrEmpty(name))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("BEGIN TRANSACTION \"{0}\";",
                    name.Replace("\"", "\"\""));
                beginTrans = sb.ToString();
            }
            return this.db.Execute(beginTrans);
        }
        /// <summary>
        /// Builds its statement the same way StartTransaction does. Pass the same name so the two
        /// statements match.
        /// </summary>
        public bool CommitTransaction(string name)
        {
            string commit = "COMMIT;";
            if (!String.IsNullOrEmpty(name))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("COMMIT TRANSACTION \"{0}\";",
                    name.Replace("\"", "\"\""));
                commit = sb.ToString();
            }
            return this.db.Execute(commit);
        }
        /// <summary>
        /// Unlike the other two transaction methods, this one discards the Execute result, so a
        /// failed rollback can't be seen from the return value.
        /// </summary>
        public void RollbackTransaction(string name)
        {
            string rollback = "ROLLBACK;";
            if (!String.IsNullOrEmpty(name))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("ROLLBACK TRANSACTION \"{0}\";",
                    name.Replace("\"", "\"\""));
                rollback = sb.ToString();
            }
            this.db.Execute(rollback);
        }
        /// <summary>
        /// Raw SQL goes to the connection unchanged, with no quoting added.
        /// </summary>
        public bool Execute(string sql)
        {
            return this.db.Execute(sql);
        }

        public delegate void DatabaseUpdateEventHandler();

        /// CONVENIENCE METHODS
        public static bool IsMRM(CompoundDatabase.TransMode transMode)
        {
            // Each test is a bitwise AND, so a value carrying any one of these four flags counts
            // as MRM. Other bits, such as GC, don't block the match.
            return (((int)transMode & (int)CompoundDatabase.TransMode.MRM) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.MRMS2) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.PRECURSOR) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.NEUTRAL_LOSS) > 0);
        }
        /// <summary>
        /// SIR also matches on any of its four flags. A value with both MRM and SIR bits passes
        /// both IsMRM and IsSIR.
        /// </summary>
        public static bool IsSIR(CompoundDatabase.TransMode transMode)
        {
            return (((int)transMode & (int)CompoundDatabase.TransMode.SIR) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.SIRS2) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.KM) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.PIS) > 0);
        }
        /// <summary>
        /// MRMS2 and SIRS2 are also members of IsMRM and IsSIR, so every PSEUDO mode is also MRM or
        /// SIR.
        /// </summary>
        public static bool IsPSEUDO(CompoundDatabase.TransMode transMode)
        {
            return (((int)transMode & (int)CompoundDatabase.TransMode.MRMS2) > 0) ||
                (((int)transMode & (int)CompoundDatabase.TransMode.SIRS2) > 0);
        }
        /// <summary>
        /// GC is a separate bit, so IsGC combines with the other tests; for example, a value
        /// carrying both GC and MRM bits passes IsGC and IsMRM alike.
        /// </summary>
        public static bool IsGC(CompoundDatabase.TransMode transMode)
        {
            return (((int)transMode & (int)CompoundDatabase.TransMode.GC) > 0);
        }
        /// <summary>
        /// MRM is checked first, so a value carrying both MRM and SIR bits returns the MRM text.
        /// The fallback string is a literal and is not looked up through ResourceMgr.
        /// </summary>
        public static string GetAcquisitionMode(CompoundDatabase.TransMode transMode)
        {
            if (CompoundDatabase.IsMRM(transMode))
            {
                return ResourceMgr.GetString("MRM");
            }
            if (CompoundDatabase.IsSIR(transMode))
            {
                return ResourceMgr.GetString("SIR");
            }
            return "UNKNOWN";
        }

        /// <summary>
        /// The &amp;= operator here is the non-short-circuit form, so every table and view is still
        /// processed after an earlier failure. The method returns true only if every step
        /// succeeded.
        /// </summary>
        private bool UpdateDatabaseSchema()
        {
            bool result = true;
            // Update schemas of tables
            result &= this.UpdateTableSchema(this.versionTable);
            result &= this.UpdateTableSchema(this.lockTable);
            result &= this.UpdateTableSchema(this.analysisTable);
            result &= this.UpdateTableSchema(this.compoundsInAnalysisTable);
            result &= this.UpdateTableSchema(this.methodTable);
            result &= this.UpdateTableSchema(this.methodBlobsTable);
            result &= this.UpdateTableSchema(this.columnTable);
            result &= this.UpdateTableSchema(this.columnChemistryTable);
            result &= this.UpdateTableSchema(this.columnLengthTable);
            result &= this.UpdateTableSchema(this.columnDiameterTable);
            result &= this.UpdateTableSchema(this.columnParticleTable);
            result &= this.UpdateTableSchema(this.compoundTable);
            result &= this.UpdateTableSchema(this.compoundsInGroupTable);
            result &= this.UpdateTableSchema(this.groupTable);
            result &= this.UpdateTableSchema(this.ionDetailsTable);
            result &= this.UpdateTableSchema(this.ionModeTable);
            result &= this.UpdateTableSchema(this.mrmAcquisitionDetailsTable);
            result &= this.UpdateTableSchema(this.sirAcquisitionDetailsTable);
            result &= this.UpdateTableSchema(this.spectraTable);
            result &= this.UpdateTableSchema(this.quantitationDetailsTable);
            result &= this.UpdateTableSchema(this.compoundTypeTable);
            result &= this.UpdateTableSchema(this.quanIonDetailsTable);
            
            // Delete views
            var viewNames = this.db.GetViewNames();
            // The views are dropped so that the BuildEmptyDatabase call that follows in the
            // constructor recreates them from the current definitions.
            result &= this.DeleteViewSchema(this.mrmIonDetailsView, viewNames);
            result &= this.DeleteViewSchema(this.sirIonDetailsView, viewNames);
            result &= this.DeleteViewSchema(this.quanIonView, viewNames);
            result &= this.DeleteViewSchema(this.compoundsView, viewNames);
            return result;
        }

        /// <summary>
        /// Updates the whole table schema.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private bool UpdateTableSchema(SQLiteTable table)
        {
            // get column names of table
            SQLiteField[] columns = table.Columns;
            // get column names of db table
            List<string> dbColumnNames = this.db.GetColumnNames(table.Name);
            // find missing columns in database
            List<SQLiteField> missingColumns = new List<SQLiteField>();
            // Names are matched with List.Contains, an exact case-sensitive comparison against the
            // names the database reports.
            for (int index = 0; index < columns.Length; index++)
            {
                SQLiteField field = columns[index];
                if (!dbColumnNames.Contains(field.Name))
                {
                    missingColumns.Add(field);
                }
            }
            // alter database to add missing columns
            bool result = true;
            if (missingColumns.Count > 0)
            {
                foreach (SQLiteField field in missingColumns)
                {
                    // The statement is built by plain concatenation of the table name, field name
                    // and field.Type, with no quoting. For example, a missing Advice column on
                    // Method gives ALTER TABLE Method ADD Advice followed by field.Type's text.
                    string alterStatement = "ALTER TABLE " + table.Name + " ADD " +
                        field.Name + " " + field.Type + ";";
                    // Each column is added by its own statement, and every statement runs even
                    // after an earlier one fails.
                    result &= this.db.Execute(alterStatement);
                }
            }
            return result;
        }

        /// <summary>
        /// A view missing from the list counts as success, so a file that never had the view does
        /// not fail the update.
        /// </summary>
        private bool DeleteViewSchema(SQLiteView view, List<string> viewNames)
        {
            bool result = true;
            // The null check lets a view field that was never created be skipped rather than
            // throw.
            if (view != null && viewNames.Contains(view.ViewName))
            {
                result &= this.db.Execute(view.DestructionSQL());
            }
            return result;
        }
    }
}
