/*
 * Writes a section title for each table of a compound database to a text file. CreateFile opens
 * the file and calls the export groups in a fixed order: columns, methods, compounds, ions,
 * quantitation and analyses. Each export fills a fresh dataset from the source database and hands
 * it to DumpDataSet. DumpDataSet writes the title to the file and passes the dataset's ToString
 * text to QPDebug.
 */
using System;
using System.IO;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundDatabaseDumper
    {
        private readonly CompoundDatabase sourceDB;
		private readonly CompoundDatabase.TransMode optionsMode;


        /// <summary>
        /// The database is read by every export, while the mode flags are consulted only by
        /// ExportColumnInformation.
        /// </summary>
        public CompoundDatabaseDumper(CompoundDatabase db, CompoundDatabase.TransMode opMode)
        {
			sourceDB = db;
			optionsMode = opMode;
        }

        public bool CreateFile(string sOutputFileName)
        {
			FileStream stream = null;
			StreamWriter file = null;

            try
            {
                // FileMode.Create replaces any existing file, and FileShare.None keeps other
                // handles from opening it until it is closed.
                stream = new FileStream(sOutputFileName, FileMode.Create, FileAccess.Write, FileShare.None);

                file = new StreamWriter(stream);

				// Sections appear in the file in this call order, and each call fills its datasets
				// from sourceDB before writing.
				ExportColumnInformation(file);
				ExportMethodInformation(file);
				ExportCompoundInformation(file);
				ExportIonInformation(file);
				ExportQuantitationInformation(file);
				ExportAnalysisInformation(file);

			}
            catch (Exception e)
            {
                // Any exception, whether from opening the file or from a dataset fill, is logged
                // and turned into false; the finally block still closes whatever was opened.
                Logger.LOGGER.HandleException(e);
				return false;
            }
			finally
			{
				// The writer is closed first so that its buffered text is flushed to the stream
				// before the stream itself is closed.
				if (file != null)
					file.Close();

				if (stream != null)
					stream.Close();
			}
            return true;
        }

		private void ExportColumnInformation(StreamWriter stream)
		{
			// ALLCOLUMNS is tested as a flag bit within the mode; when it is set the parameterless
			// dataset is used, otherwise the dataset is built with IsGC for the same mode.
			bool all = (optionsMode & CompoundDatabase.TransMode.ALLCOLUMNS) > 0;


			ColumnDataset cols = all ? new ColumnDataset() : new ColumnDataset(CompoundDatabase.IsGC(optionsMode));
			cols.FillFromDB(sourceDB);

			DumpDataSet(stream, "Column", cols);
		}

		private void ExportMethodInformation(StreamWriter stream)
		{
			MethodsDataset methods = new MethodsDataset();
			methods.FillFromDB(sourceDB);

			DumpDataSet(stream, "Methods", methods);
		}

		private void ExportCompoundInformation(StreamWriter stream)
		{
			ExportCompoundTableInformation(stream);
			ExportGroupsTableInformation(stream);
			ExportCompoundsInGroupTableInformation(stream);
		}

		private void ExportCompoundTableInformation(StreamWriter stream)
		{
			CompoundDataset cds = new CompoundDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compounds", cds);
		}

		private void ExportGroupsTableInformation(StreamWriter stream)
		{
			GroupDataset ds = new GroupDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Group", ds);
		}

		private void ExportCompoundsInGroupTableInformation(StreamWriter stream)
		{
			CompoundsInGroupDataset ds = new CompoundsInGroupDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compounds In Groups", ds);
		}

		/// <summary>
		/// Ion export covers five tables in this order: ion details, ion modes, MRM and SIR
		/// acquisition details, then spectra.
		/// </summary>
		private void ExportIonInformation(StreamWriter stream)
		{
			ExportIonDetailsTableInformation(stream);
			ExportIonModeTableInformation(stream);
			ExportMRMAcquisitionDetailsTableInformation(stream);
			ExportSIRAcquisitionDetailsTableInformation(stream);
			ExportSpectrumTableInformation(stream);
		}

		private void ExportIonDetailsTableInformation(StreamWriter stream)
		{
			IonDetailsDataSet ds = new IonDetailsDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Ion Details", ds);
		}

		private void ExportIonModeTableInformation(StreamWriter stream)
		{
			IonModeDataset ds = new IonModeDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Ion Modes", ds);
		}

		private void ExportMRMAcquisitionDetailsTableInformation(StreamWriter stream)
		{
			MRMAcquisitionDetailsDataSet ds = new MRMAcquisitionDetailsDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "MRM Acquisition Details", ds);
		}

		private void ExportSIRAcquisitionDetailsTableInformation(StreamWriter stream)
		{
			SIRAcquisitionDetailsDataSet ds = new SIRAcquisitionDetailsDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "SIR Acquisition Details", ds);
		}

		private void ExportSpectrumTableInformation(StreamWriter stream)
		{
			SpectrumDataset ds = new SpectrumDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Spectra", ds);
		}

		private void ExportQuantitationInformation(StreamWriter stream)
		{
			ExportQuantitationDetailsTableInformation(stream);
			ExportQuanIonDetailsTableInformation(stream);
			ExportCompoundTypeTableInformation(stream);
		}

		private void ExportQuantitationDetailsTableInformation(StreamWriter stream)
		{
			QuantitationDetailsDataSet ds = new QuantitationDetailsDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Quantitation Details", ds);
		}

		private void ExportQuanIonDetailsTableInformation(StreamWriter stream)
		{
			QuanIonDetailsDataset ds = new QuanIonDetailsDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Quan Ion Details", ds);
		}

		private void ExportCompoundTypeTableInformation(StreamWriter stream)
		{
			CompoundTypeDataSet ds = new CompoundTypeDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compound Types", ds);
		}

		private void ExportAnalysisInformation(StreamWriter stream)
		{
			ExportAnalysisTableInformation(stream);
			ExportCompoundsInAnalysisTableInformation(stream);
		}

		private void ExportAnalysisTableInformation(StreamWriter stream)
		{
			AnalysesDataset ds = new AnalysesDataset();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Analyses", ds);
		}

		private void ExportCompoundsInAnalysisTableInformation(StreamWriter stream)
		{
			CompoundsInAnalysesDataSet ds = new CompoundsInAnalysesDataSet();
			ds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compounds In Analyses", ds);
		}

		/// <summary>
		/// Only sTitle goes to the output file, so the file holds one title line per table in call
		/// order; the dataset text goes to QPDebug.WriteLine.
		/// </summary>
		private void DumpDataSet(StreamWriter stream, string sTitle, DataSet dS)
		{
			stream.WriteLine(sTitle);
			QPDebug.WriteLine(dS.ToString());
		}
	}
}
