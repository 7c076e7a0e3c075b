using System;
using System.IO;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Writes a title line for each table section to one output file. Export steps run in a fixed
    /// order, so the sections appear in that order.
    /// </summary>
    public class CompoundDatabaseDumper
    {
        private readonly CompoundDatabase sourceDB;
		private readonly CompoundDatabase.TransMode optionsMode;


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
                // FileMode.Create truncates an existing file, and FileShare.None keeps other
                // readers out until the stream is closed.
                stream = new FileStream(sOutputFileName, FileMode.Create, FileAccess.Write, FileShare.None);

                file = new StreamWriter(stream);

				ExportColumnInformation(file);
				ExportMethodInformation(file);
				ExportCompoundInformation(file);
				ExportIonInformation(file);
				ExportQuantitationInformation(file);
				ExportAnalysisInformation(file);

			}
            catch (Exception e)
            {
                // Any exception from opening or exporting is logged and reported as false. A
                // partly written file may remain on disk.
                Logger.LOGGER.HandleException(e);
				return false;
            }
			finally
			{
				// Closing the writer first flushes its buffer into the stream before the stream
				// itself is closed.
				if (file != null)
					file.Close();

				if (stream != null)
					stream.Close();
			}
            return true;
        }

		private void ExportColumnInformation(StreamWriter stream)
		{
			// TransMode is a flag set, so any ALLCOLUMNS bit being present selects every column.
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
			GroupDataset cds = new GroupDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Group", cds);
		}

		private void ExportCompoundsInGroupTableInformation(StreamWriter stream)
		{
			CompoundsInGroupDataset cds = new CompoundsInGroupDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compounds In Groups", cds);
		}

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
			IonDetailsDataSet cds = new IonDetailsDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Ion Details", cds);
		}

		private void ExportIonModeTableInformation(StreamWriter stream)
		{
			IonModeDataset cds = new IonModeDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Ion Modes", cds);
		}

		private void ExportMRMAcquisitionDetailsTableInformation(StreamWriter stream)
		{
			MRMAcquisitionDetailsDataSet cds = new MRMAcquisitionDetailsDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "MRM Acquisition Details", cds);
		}

		private void ExportSIRAcquisitionDetailsTableInformation(StreamWriter stream)
		{
			SIRAcquisitionDetailsDataSet cds = new SIRAcquisitionDetailsDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "SIR Acquisition Details", cds);
		}

		private void ExportSpectrumTableInformation(StreamWriter stream)
		{
			SpectrumDataset cds = new SpectrumDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Spectra", cds);
		}

		private void ExportQuantitationInformation(StreamWriter stream)
		{
			ExportQuantitationDetailsTableInformation(stream);
			ExportQuanIonDetailsTableInformation(stream);
			ExportCompoundTypeTableInformation(stream);
		}

		private void ExportQuantitationDetailsTableInformation(StreamWriter stream)
		{
			QuantitationDetailsDataSet cds = new QuantitationDetailsDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Quantitation Details", cds);
		}

		private void ExportQuanIonDetailsTableInformation(StreamWriter stream)
		{
			QuanIonDetailsDataset cds = new QuanIonDetailsDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Quan Ion Details", cds);
		}

		private void ExportCompoundTypeTableInformation(StreamWriter stream)
		{
			CompoundTypeDataSet cds = new CompoundTypeDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compound Types", cds);
		}

		private void ExportAnalysisInformation(StreamWriter stream)
		{
			ExportAnalysisTableInformation(stream);
			ExportCompoundsInAnalysisTableInformation(stream);
		}

		private void ExportAnalysisTableInformation(StreamWriter stream)
		{
			AnalysesDataset cds = new AnalysesDataset();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Analyses", cds);
		}

		private void ExportCompoundsInAnalysisTableInformation(StreamWriter stream)
		{
			CompoundsInAnalysesDataSet cds = new CompoundsInAnalysesDataSet();
			cds.FillFromDB(sourceDB);

			DumpDataSet(stream, "Compounds In Analyses", cds);
		}

		/// <summary>
		/// Only the title goes to the file. The dataset text goes to the debug output.
		/// </summary>
		private void DumpDataSet(StreamWriter stream, string sTitle, DataSet dS)
		{
			stream.WriteLine(sTitle);
			QPDebug.WriteLine(dS.ToString());
		}
	}
}
