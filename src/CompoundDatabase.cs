using System;
using Microsoft.Win32;
using SQLControl;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
    public partial class CompoundDatabase : IDisposable
    {
        /// <summary>
        /// For internal use only to properly manage the compound database instance
        /// </summary>
        private DBUpdater updater;
        /// <summary>
        /// Connection wrapper that the tables and views below are built on.
        /// </summary>
        private SQLiteClass db;

        #region Private Constants
        /// <summary>
        /// Schema version number for this database layout, kept alongside the version table.
        /// </summary>
        private const int databaseVersion = 2000;
        #endregion

        #region Public Constants

        /// <summary>
        /// The maximum number of mixes a compound can be part of.
        /// </summary>
        public const int MAX_MIXES_WITH = 9;

        #endregion

        #region Tables

        /// <summary>
        /// Table keeping track of database version
        /// </summary>
        SQLiteTable versionTable;

        /// <summary>
        /// Table for locking functionality
        /// </summary>
        SQLiteTable lockTable;

        /// <summary>
        /// The table for storing analysis information. Each row of this table corresponds to that analysis,
        /// and has a name primary identifier to refer to information for that analysis in other tables
        /// </summary>
        SQLiteTable analysisTable;

        /// <summary>
        /// Stores which compounds occur in which analyses
        /// </summary>
        SQLiteTable compoundsInAnalysisTable;

        /// <summary>
        /// Table that stores various acquisition methods
        /// </summary>
        SQLiteTable methodTable;

        /// <summary>
        /// Table that stores blobs of method editor state.
        /// </summary>
        SQLiteTable methodBlobsTable;

        /// <summary>
        /// Table that details information about chromatography columns
        /// </summary>
        SQLiteTable columnTable;

        /// <summary>
        /// Table that stores information for various column chemistries
        /// </summary>
        SQLiteTable columnChemistryTable;

        /// <summary>
        /// Table that stores information for various column lengths
        /// </summary>
        SQLiteTable columnLengthTable;

        /// <summary>
        /// Table that stores information for various column diameters
        /// </summary>
        SQLiteTable columnDiameterTable;

        /// <summary>
        /// Table that stores information for various column particles
        /// </summary>
        SQLiteTable columnParticleTable;

        /// <summary>
        /// The table for storing compound information. Each row of this table corresponds to a compound.
        /// It contains a lot of information about compounds, such as name, formula, chemical group, molecular weight, aliases, etc.
        /// </summary>
        SQLiteTable compoundTable;

        /// <summary>
        /// Stores (abstract) compound groupings.
        /// </summary>
        SQLiteTable compoundsInGroupTable;

        /// <summary>
        /// Stores information about compound groups.
        /// </summary>
        SQLiteTable groupTable;

        /// <summary>
        /// Table that details the information about ion intensity
        /// </summary>
        SQLiteTable ionDetailsTable;

        /// <summary>
        /// Table that details the information about ion modes
        /// </summary>
        SQLiteTable ionModeTable;

        /// <summary>
        /// Table that stores MRM Ion Details
        /// </summary>
        SQLiteTable mrmAcquisitionDetailsTable;

        /// <summary>
        /// Table that stores SIR Ion Details
        /// </summary>
        SQLiteTable sirAcquisitionDetailsTable;

        /// <summary>
        /// Table that stores Spectra file data
        /// </summary>
        SQLiteTable spectraTable;

        /// <summary>
        /// Table that stores information about storage locations for quantitation details files
        /// </summary>
        SQLiteTable quantitationDetailsTable;

        /// <summary>
        /// Table that stores information to distinguish between different kinds of compounds
        /// </summary>
        SQLiteTable compoundTypeTable;

        /// <summary>
        /// Table that stores ion details for quan-ion compounds
        /// </summary>
        SQLiteTable quanIonDetailsTable;

        #endregion

        #region Views

        /// <summary>
        /// The view for obtaining all the details for an MRM ion
        /// </summary>
        MRMIonDetailsView mrmIonDetailsView;

        /// <summary>
        /// The view for obtaining all the details for a SIR ion
        /// </summary>
        SIRIonDetailsView sirIonDetailsView;

        /// <summary>
        /// The view for combining quan ion details with compound information
        /// </summary>
        QuanIonView quanIonView;

        /// <summary>
        /// The view for combining mrm/sir ion details with compound information
        /// </summary>
        CompoundsView compoundsView;

        #endregion

        #region Dummy Data Functions

        /// <summary>
        /// Creates an analysis with the specified method
        /// </summary>
        /// <param name="ma">A method action</param>
        /// <param name="name">The name of the analysis</param>
        /// <param name="info">Info about the analysis</param>
        /// <param name="summary">A summary of the analysis</param>
        /// <param name="mode">Acquisition mode for the analysis</param>
        /// <returns>An analysis action</returns>
        private AnalysisAction CreateASMSDummyAnalysis(MethodAction ma, String name, String info, String summary, TransMode mode)
        {
            // Like the other builders, this only prepares an insert action; nothing is written
            // until the caller hands the action to the updater.
            AnalysisAction a = updater.ActionsFactory.CreateAnalysisInsertAction();
            // The name joins the caller's name and the mode's display text with " - ", so the same
            // name used with two modes yields two distinct analysis names.
            a.Data["Name"] = name + " - " + GetAcquisitionMode(mode);
            // The method action object itself is stored here rather than a key value, so the
            // analysis is tied to that specific action instance.
            a.Data["methodID"] = ma;
            a.Data["Info"] = info;
            a.Data["Summary"] = summary;
            return a;
        }

        /// <summary>
        /// Creates a Chloramphenicol analysis with the specified method
        /// </summary>
        /// <param name="ma">A method action</param>
        /// <param name="mode">An acquisition mode</param>
        /// <returns>An analysis action</returns>
        private AnalysisAction CreateASMSChloramphenicolAnalysis(MethodAction ma, TransMode mode)
        {
            AnalysisAction a = updater.ActionsFactory.CreateAnalysisInsertAction();
            // The name prefix is fixed and only the mode varies, so calling this twice with the
            // same mode produces two analyses with identical names.
            a.Data["Name"] = "Waters Chloramphenicol Analysis - " + GetAcquisitionMode(mode);
            a.Data["methodID"] = ma;
            a.Data["Info"] = "Developed by Sam Example at the Waters Mass Spectrometry centre in Manchester UK";
            a.Data["Summary"] = "Using 20µl full loop injections with sample temperature of 20ºC";
            return a;
        }

        /// <summary>
        /// Creates a Nitrofurans analysis with the specified method
        /// </summary>
        /// <param name="ma">A method action</param>
        /// <param name="mode">An acquisition mode</param>
        /// <returns>An analysis action</returns>
        private AnalysisAction CreateASMSNitrofuransAnalysis(MethodAction ma, TransMode mode)
        {
            AnalysisAction a = updater.ActionsFactory.CreateAnalysisInsertAction();
            a.Data["Name"] = "Waters Nitrofurans Analysis - " + GetAcquisitionMode(mode);
            a.Data["methodID"] = ma;
            a.Data["Info"] = "Developed by Sam Example at the Waters Mass Spectrometry centre in Manchester UK";
            a.Data["Summary"] = "Using 50µl full loop injections with sample temperature of 15ºC";
            return a;
        }

        /// <summary>
        /// Creates a Pesticides analysis with the specified method
        /// </summary>
        /// <param name="ma">A method action</param>
        /// <param name="mode">An acquisition mode</param>
        /// <returns>An analysis action</returns>
        private AnalysisAction CreateASMSPesticidesAnalysis(MethodAction ma, TransMode mode)
        {
            AnalysisAction a = updater.ActionsFactory.CreateAnalysisInsertAction();
            a.Data["Name"] = "Waters Pesticides Analysis - " + GetAcquisitionMode(mode);
            a.Data["methodID"] = ma;
            a.Data["Info"] = "Developed by Sam Example at the Waters Mass Spectrometry centre in Manchester UK";
            a.Data["Summary"] = "Using 20µl full loop injections with sample temperature of 10ºC";
            return a;
        }

        /// <summary>
        /// Creates dummy methods for testing. Can be called multiple times to expand the list of methods
        /// </summary>
        /// <param name="columns">Columns to assign these methods to</param>
        /// <param name="transMode">Acquisition mode</param>
        /// <param name="size">Size ofthe method list</param>
        /// <returns>Action list</returns>
        private MethodAction[] CreateASMSDummyMethods(ColumnAction[] columns, TransMode transMode, int size)
        {
            // With a size of 0 this returns an empty array and never reads columns. A negative
            // size makes the allocation throw. columns[1] is read only once size reaches 4, so
            // smaller lists need only one column.
            MethodAction[] methods = new MethodAction[size];

            // Index parity decides the compound type. Even indices give Pesticides on columns[0].
            // Odd multiples of 3 (3, 9, 15, …) give Nitrofurans on columns[1]. All other odd
            // indices give Chloramphenicol on columns[0]. For size 6 the order is P, C, P, C, N,
            // C.
            for (int i=0;i<size;i++)
            {
                methods[i] = updater.ActionsFactory.CreateMethodInsertAction();
                // Each call draws fresh GUIDs, so methods from repeated calls stay distinct by
                // GUID. Their names can still repeat, because names are built only from the index
                // and the mode.
                methods[i].Data["GUID"] = Guid.NewGuid().ToString();
                if (i % 2 == 0)
                {
                    // The suffix is the numeric value of the mode, not the text GetAcquisitionMode
                    // gives analyses. A method named "Pesticides_2 - 1" therefore has no direct
                    // textual match with its analysis names.
                    methods[i].Data["Name"] = "Pesticides_" + i + " - " + ((int)transMode);
                    methods[i].Data["ColumnID"] = columns[0];
                }
                else if (i % 3 == 0)
                {
                    methods[i].Data["ColumnID"] = columns[1];
                    methods[i].Data["Name"] = "Nitrofurans_" + i + " - " + ((int)transMode);
                }
                else
                {
                    methods[i].Data["ColumnID"] = columns[0];
                    methods[i].Data["Name"] = "Cloramphenicol_" + i + " - " + ((int)transMode);
                }
                // All seeded methods are liquid chromatography methods, with GC off and the same
                // inlet and autosampler.
                methods[i].Data["GC"] = false;
                methods[i].Data["InletType"] = "WatersAcquitySDS";
                methods[i].Data["AutosamplerType"] = "WatersAcquitySampler";
                methods[i].Data["Summary"] = "UPLC: WatersAcquitySDS\nAutosampler: WatersAcquitySampler";
                // Every dummy method gets this same advice text, whichever compound type its name
                // and column suggest.
                methods[i].Data["Advice"] = "Method for Waters pesticide analysis.\n10 minute trapezoidal Binary Gradient from 95% [98:2 H2O:MeOH] to 100% Methanol and back.\nColumn at 45ºC.\nACQUITY® BEH C18, 2.1x100mm, 1.7µm.";
            }
            return methods;
        }

        /// <summary>
        /// Creates the pesticides, nitrofurans and chloramphenicol methods
        /// </summary>
        /// <param name="columns">Columns to assign these methods to</param>
        /// <param name="transMode">Acquisition mode</param>
        /// <returns>Action list</returns>
        private MethodAction[] CreateASMSMethods(ColumnAction[] columns, TransMode transMode)
        {
            // The array order is fixed: index 0 is Pesticides, 1 is Nitrofurans and 2 is
            // Chloramphenicol. Callers that pair methods with the matching analysis builders by
            // position depend on this order.
            MethodAction[] methods = new MethodAction[3];
            MethodAction m = updater.ActionsFactory.CreateMethodInsertAction();

            m.Data["GUID"] = Guid.NewGuid().ToString();
            m.Data["Name"] = "Pesticides - " + ((int)transMode);
            // columns must hold at least two entries, because the third method reads columns[1].
            // Fewer entries throw IndexOutOfRangeException before any method is returned.
            m.Data["ColumnID"] = columns[0];
            m.Data["GC"] = false;
            m.Data["InletType"] = "WatersAcquitySDS";
            m.Data["AutosamplerType"] = "WatersAcquitySampler";
            m.Data["Summary"] = "UPLC: WatersAcquitySDS\nAutosampler: WatersAcquitySampler";
            m.Data["Advice"] = "Method for Waters pesticide analysis.\n10 minute trapezoidal Binary Gradient from 95% [98:2 H2O:MeOH] to 100% Methanol and back.\nColumn at 45ºC.\nACQUITY® BEH C18, 2.1x100mm, 1.7µm.";
            methods[0] = m;

            // A new action is created for each slot. Reusing m would leave all three array entries
            // pointing at one action holding only the last values written.
            m = updater.ActionsFactory.CreateMethodInsertAction();
            m.Data["GUID"] = Guid.NewGuid().ToString();
            m.Data["Name"] = "Nitrofurans - " + ((int)transMode);
            m.Data["ColumnID"] = columns[0];
            m.Data["GC"] = false;
            m.Data["InletType"] = "WatersAcquitySDS";
            m.Data["AutosamplerType"] = "WatersAcquitySampler";
            m.Data["Summary"] = "UPLC: WatersAcquitySDS\nAutosampler: WatersAcquitySampler";
            m.Data["Advice"] = "Method for Waters nitrofurans analysis.\n4 minute trapezoidal Binary Gradient from 95% [80:20 H2O:MeOH+5mM ammonium acetate] to 100% [10:90 H2O:MeOH+5mM ammonium acetate] and back.\nColumn at 40ºC.\nACQUITY® BEH C18, 2.1x100mm, 1.7µm.";
            methods[1] = m;

            m = updater.ActionsFactory.CreateMethodInsertAction();
            m.Data["GUID"] = Guid.NewGuid().ToString();
            m.Data["Name"] = "Cloramphenicol - " + ((int)transMode);
            m.Data["ColumnID"] = columns[1];
            m.Data["GC"] = false;
            m.Data["InletType"] = "WatersAcquitySDS";
            m.Data["AutosamplerType"] = "WatersAcquitySampler";
            m.Data["Summary"] = "UPLC: WatersAcquitySDS\nAutosampler: WatersAcquitySampler";
            m.Data["Advice"] = "Method for Waters Chloramphenicol analysis.\n3.5 minute Binary Gradient from 95% [98:2 H2O:MeOH] to 100% Methanol.\nColumn at 30ºC.\nACQUITY® BEH C18, 2.1x50mm, 1.7µm.";
            methods[2] = m;

            return methods;
        }
        #endregion
    }
}
