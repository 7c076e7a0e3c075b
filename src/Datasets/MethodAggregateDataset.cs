/*
 * Builds a browsable view of methods. MethodAggregateDataset registers the methods, method blobs
 * and composite columns datasets under the names Method, Blobs and Columns, and creates one
 * MethodAggregateDataRow per master row. Each row gathers its blob rows through the blobs
 * dataset's MethodLookup and reads method fields and the column name by those registered names.
 * DoFilter handles matching on the column name, which the Filters list offers.
 */
using System;
using System.Windows;
using System.Data;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    /// <summary>
    /// One method of a MethodAggregateDataset, with its blob rows.
    /// </summary>
    public class MethodAggregateDataRow : AggregateDataRow
    {
        /// <summary>
        /// Filled once in the constructor; blobs added to BlobsDS later are not seen by this row.
        /// </summary>
        List<MethodBlobsDataRow> blobs = new List<MethodBlobsDataRow>();

        public MethodAggregateDataRow(DataRow masterRow, MethodAggregateDataset parent)
            : base(masterRow, parent)
        {
            // The master row must be a MethodsDataRow. Its method ID selects the blob IDs, and a
            // method with no entry in MethodLookup keeps an empty list.
            int methodID = (MasterRow as MethodsDataRow).MethodID;
            MethodAggregateDataset methodAggregateDS = Parent as MethodAggregateDataset;
            if (methodAggregateDS.BlobsDS.MethodLookup.ContainsKey(methodID))
            {
                List<int> blobIDs = methodAggregateDS.BlobsDS.MethodLookup[methodID];
                foreach(int blobID in blobIDs)
                {
                    blobs.Add(methodAggregateDS.BlobsDS[blobID]);
                }
            }
        }

        public int MethodID { get { return (int)GetValue("Method", "MethodID"); } }
        public string MethodName { get { return (string)GetValue("Method", "Name"); } }
        public string MethodAdvice { get { return (string)GetValue("Method", "Advice"); } }
        public string MethodSummary { get { return (string)GetValue("Method", "Summary"); } }
        public string MethodSummarySingleLine
        {
            get 
            {
                // Line breaks are removed, not replaced, so "a\r\nb" takes three passes and
                // becomes "ab". A summary made only of line breaks ends as an empty string.
                string value = MethodSummary;
                if (value.Length == 0)
                    return "";

                bool noLineBreakLeft = false;
                // Each pass removes at most one line break and then starts scanning again from the
                // start. The loop ends after a full scan reaches the last character without
                // finding one, or when nothing is left.
                do
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (value[i] == '\n' || value[i] == '\r')
                        {
                            value = value.Remove(i, 1);
                            break;
                        }
                        else if (i == value.Length - 1)
                            noLineBreakLeft = true;
                    }
                }
                while (!noLineBreakLeft && value.Length > 0);
                return value;
            }
        }
        public string MethodFilesCSV
        {
            get
            {
                // Each blob contributes MethodName.Extension followed by ", ", and the last
                // separator is cut off. A method "M" with extensions "a" and "b" gives "M.a, M.b";
                // a method with no blobs gives "".
                string filesCSV = "";
                foreach (MethodBlobsDataRow row in blobs)
                {
                    filesCSV += MethodName + "." + row.Extension + ", ";
                }
                if (filesCSV.Length > 0)
                    filesCSV = filesCSV.Remove(filesCSV.Length - 2, 2);
                return filesCSV;
            }
        }

        public string ColumnName 
        {
            get
            {
                // The method's ColumnID is resolved through ColumnsDS, the composite columns
                // dataset given to the aggregate.
                int columnID = (int)GetValue("Method", "ColumnID");
                return (Parent as MethodAggregateDataset).ColumnsDS[columnID].Name;
            }
        }
        public string Details { get { return MethodAdvice; } }

        /// <summary>
        /// Only the Name field of the Columns dataset is handled, as a case-insensitive substring
        /// match after trimming both sides; every other dataset or field returns false.
        /// </summary>
        public override bool DoFilter(string dataset, string field, object value)
        {
            bool flag = false;
            if (dataset == "Columns")
            {
                if (field == "Name")
                {
                    if (ColumnName.ToLower().Trim().Contains(value.ToString().ToLower().Trim()))
                        flag = true;
                }
            }
            return flag;
        }
    }

    /// <summary>
    ///  In-memory representation of the methods database.
    /// </summary>
    public class MethodAggregateDataset : AggregateDataset
    {
        MethodsDataset methodDS;
        public MethodsDataset MethodDS
        {
            get { return methodDS; }
            set { methodDS = value; }
        }

        MethodBlobsDataset blobsDS;
        public MethodBlobsDataset BlobsDS
        {
            get { return blobsDS; }
            set { blobsDS = value; }
        }

        CompositeColumnDataset columnsDS;
        public CompositeColumnDataset ColumnsDS
        {
            get { return columnsDS; }
            set { columnsDS = value; }
        }

        public MethodAggregateDataset(CompoundDatabase db, MethodsDataset methods, MethodBlobsDataset blobs, CompositeColumnDataset columns)
        {
            database = db;
            methodDS = methods;
            blobsDS = blobs;
            columnsDS = columns;

            // These names must match the first argument of every GetValue call, the dataset
            // checked in DoFilter and the dataset names used in Filters.
            AddDataset<MethodsDataRow.MethodColumnIDToSource>("Method", methods, true);
            AddDataset<MethodBlobsDataRow.MethodBlobColumnIDToSource>("Blobs", blobs, false);
            AddDataset<CompositeColumnDataRow.CompositeColumnColumnIDToSource>("Columns", columns, false);
        }

        public override AggregateDataRow CreateAggregateItem(DataRow masterRow)
        {
            return new MethodAggregateDataRow(masterRow, this);
        }

        /// <summary>
        /// Builds a new list on each read; the Column entry targets Columns.Name, which is the case
        /// DoFilter handles.
        /// </summary>
        public override List<Filter> Filters
        {
            get
            {
                return new List<Filter>()
                { 
                    new Filter("Name","Method","Name", true),
                    new Filter("Summary","Method","Summary", false),
                    new Filter("Column","Columns","Name", false)
                };
            }
        }
    }
}
