/*
 * Base for SQLite views that pair IonDetails rows with rows of a named acquisition details table.
 * A subclass supplies the view and table names through the constructor and adds its ion types to
 * ionDetailTypes. It then calls GetSQLFormat with its extra columns. The template gets those
 * columns as {0}, the table as {1} and the type filter as {2}.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SQLControl;

namespace CompoundDatabaseClassLibrary
{
    internal abstract class IonDetailsView : SQLiteView
    {
        protected string strAcqDetailsTableName;
        /// <summary>
        /// The join has no ON clause. The pairing happens in WHERE, which keeps an acquisition row
        /// when its ID is in any of the five IonDetails slots. Type is exposed as ModeType, the
        /// column the composite queries test.
        /// </summary>
        protected string strBaseIonDetailsSQL =
            "SELECT IonDetailsID, IonDetails.CompoundID AS CompoundID, IonDetails.IonModeID AS IonModeID, IonDetails.Type AS ModeType, " // IonDetails
                + "{1}.AcquisitionDetailsID AS AcquisitionDetailsID, " // The acquisition details table.
                + "{0} " // Insert our columns here.
            + "FROM {1} INNER JOIN IonDetails "
            + "WHERE ({1}.AcquisitionDetailsID IN (IonDetails.AcquisitionDetails1, IonDetails.AcquisitionDetails2, IonDetails.AcquisitionDetails3, IonDetails.AcquisitionDetails4, IonDetails.AcquisitionDetails5) "
            + "AND {2}) "
            + "ORDER BY IonDetailsID";

        /// <summary>
        /// The template always puts AND before the type filter, so subclasses add at least one type
        /// before GetSQL runs.
        /// </summary>
        protected List<CompoundDatabase.TransMode> ionDetailTypes = new List<CompoundDatabase.TransMode>();

        public IonDetailsView(string strViewName, string strAcqDetailsTable)
            : base(strViewName)
        {
            this.strAcqDetailsTableName = strAcqDetailsTable;
        }

        protected string GetSQLFormat(string strSelectColumns)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(strBaseIonDetailsSQL, strSelectColumns, strAcqDetailsTableName, GetIonDetailsFilter());

            return builder.ToString();
        }

        protected string GetIonDetailsFilter()
        {
            StringBuilder builder = new StringBuilder();
            int count = this.ionDetailTypes.Count;

            // Types TM_MRM and TM_PSEUDO_MRM produce "IonDetails.Type IN (2,4) "; the comma goes
            // after every entry but the last.
            if (count > 0)
            {
                builder.Append("IonDetails.Type IN (");

                for (int i = 0; i < count; i++)
                {
                    builder.Append((int)this.ionDetailTypes[i]);

                    if (i < count - 1)
                        builder.Append(",");
                }

                builder.Append(") ");
            }

            return builder.ToString();
        }
    }
}
