using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class MethodBlobsDataset : DataSet
    {
        /// <summary>
        /// -1 means no single-method filter; the list is consulted only while this stays -1.
        /// </summary>
        private int methodID = -1;
        private List<int> methodIDs = new List<int>();

        /// <summary>
        /// Maps each MethodID to the distinct MethodBlobIDs loaded for it. The getter returns this
        /// same dictionary, so callers see each row RowAdded indexes.
        /// </summary>
        private Dictionary<int, List<int>> methodLookup = new Dictionary<int, List<int>>();
        public Dictionary<int, List<int>> MethodLookup
        {
            get { return methodLookup; }
        }

        /// <summary>
        /// Chains to the int constructor with -1, so no WHERE clause is built and every method blob
        /// loads.
        /// </summary>
        public MethodBlobsDataset() 
            : this(-1)
        {
        }

        public MethodBlobsDataset(int methodID)
        {
            this.methodID = methodID;
        }

        public MethodBlobsDataset(List<int> methodIDs)
        {
            this.methodIDs = methodIDs;
        }

        public new MethodBlobsDataRow this[int ID]
        {
            get { return Dic[ID] as MethodBlobsDataRow; }
        }

        protected override string GetSql()
        {
            string strSql =
               "SELECT {0} "
               + "FROM MethodBlob "
               + "{1} "
               + "{2}";

            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, MethodBlobsDataRow.GetSqlSelectColumns(), GetFilter(), MethodBlobsDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";


            // The filter is on MethodID, so one method ID selects all blobs of that method. The
            // single ID takes precedence over the list.
            if (methodID != -1)
            {
                strFilter += "WHERE MethodID = " + methodID.ToString() + " ";
            }
            else if (methodIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("MethodID", methodIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new MethodBlobsDataRow();
        }

        protected override void RowAdded(DataRow row)
        {
            base.RowAdded(row);

            // Assumes CreateItem's row type; any other row makes the cast null, and the property
            // reads below would throw.
            MethodBlobsDataRow methodBlobsRow = row as MethodBlobsDataRow;

            // Rows with (method 4, blob 20), (method 4, blob 21) and (method 4, blob 20) again
            // give {4: [20, 21]}. The Contains check drops the repeat.
            if (methodLookup.ContainsKey(methodBlobsRow.MethodID))
            {
                List<int> methodBlobsIDs = methodLookup[methodBlobsRow.MethodID];

                if (!methodBlobsIDs.Contains(methodBlobsRow.MethodBlobID))
                    methodBlobsIDs.Add(methodBlobsRow.MethodBlobID);
            }
            else 
            {
                List<int> methodBlobsIDs = new List<int>();

                methodBlobsIDs.Add(methodBlobsRow.MethodBlobID);

                methodLookup.Add(methodBlobsRow.MethodID, methodBlobsIDs);
            }
        }
    }
}
