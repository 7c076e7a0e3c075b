/*
 * Supplies the SQL that loads compounds joined with their ion details and ion mode name, and
 * offers lookups over the rows loaded from it. Each constructor sets at most one filter: a
 * compound ID, a list of ion detail IDs, or a transition mode. GetSql uses the plain join when the
 * mode is UNDEFINED. Otherwise it delegates to GetSqlIncTransMode, which adds an ion type clause.
 * Both paths append the ID filters with AND and order by upper-cased compound name, then ion mode.
 * CreateItem gives the base class CompoundsRow instances to fill.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundsDataset : DataSet
    {
        private CompoundDatabase.TransMode tMode;
        private List<int> ionDetailIDs;
        /// <summary>
        /// The value -1 means no compound filter; both SQL builders add a CompoundID clause only
        /// for other values.
        /// </summary>
        private int compoundID = -1;

        public CompoundsDataset()
        { }

        public CompoundsDataset(int compID)
        {
            compoundID = compID;
        }

        public CompoundsDataset(List<int> ionDetailIDs)
        {
            this.ionDetailIDs = ionDetailIDs;
        }

        /// <summary>
        /// Scans the loaded rows in turn and returns the first whose IonDetailsID matches, or null
        /// if none does.
        /// </summary>
        public CompoundsRow FindFromIonDetailsID(int ID)
        {
            CompoundsRow ret = null;

            foreach (CompoundsRow row in this.Dic.Values)
            {
                if (row.IonDetailsID == ID)
                {
                    ret = row;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Constructs a dataset, filtered by transition mode.
        /// </summary>
        /// <param name="mode"></param>
        public CompoundsDataset(CompoundDatabase.TransMode mode)
        {
            this.tMode = mode;
        }

        /// <summary>
        /// Looks up by whatever key the base Dic uses; the cast yields null if the stored value is
        /// not a CompoundsRow.
        /// </summary>
        public CompoundsRow this[int ID]
        {
            get
            {
                return this.Dic[ID] as CompoundsRow;
            }
        }


        protected override string GetSql()
        {
            string sql;
            // Every constructor except the mode one leaves tMode at the enum's default value.
            if (this.tMode == CompoundDatabase.TransMode.UNDEFINED)
            {
                sql = "SELECT IonDetails.IonDetailsID, Compound.CompoundID, Compound.Name, Compound.Mass, "
                        + "Compound.Formula, IonMode.Name, Compound.CAS, Compound.Info "
                        + "FROM IonDetails, Compound, IonMode "
                        + "WHERE IonDetails.CompoundID = Compound.CompoundID "
                        + "AND IonDetails.IonModeID = IonMode.IonModeID ";
                
                if (compoundID != -1)
                    sql += "AND Compound.CompoundID = " + compoundID.ToString() + " ";

                if (ionDetailIDs != null && ionDetailIDs.Count > 0)
                    sql += "AND " + GetIDFilter("IonDetailsID", ionDetailIDs);

                sql += "ORDER BY UPPER(Compound.Name), IonDetails.IonModeID";
            }
            else
                sql = GetSqlIncTransMode();

            return sql;
        }

        private string GetSqlIncTransMode()
        {
            // {0} is a placeholder that AppendFormat fills with the ion type filter at the end, so
            // no other text added to this string may contain braces.
            string sql = "SELECT IonDetails.IonDetailsID, Compound.CompoundID, Compound.Name, Compound.Mass, "
                        + "Compound.Formula, IonMode.Name, Compound.CAS, Compound.Info "
                        + "FROM IonDetails, Compound, IonMode "
                        + "WHERE IonDetails.CompoundID = Compound.CompoundID "
                        + "AND IonDetails.IonModeID = IonMode.IonModeID "
                        + "AND {0} ";

            if (compoundID != -1)
                sql += "AND Compound.CompoundID = " + compoundID.ToString() + " ";

            if (ionDetailIDs != null && ionDetailIDs.Count > 0)
                sql += "AND " + GetIDFilter("IonDetailsID", ionDetailIDs);

            sql += "ORDER BY UPPER(Compound.Name), IonDetails.IonModeID";


            // Each selected family adds both of its paired types, so asking for either member of a
            // pair matches rows of both. For example, a mode with only PRECURSOR set yields the
            // list PRECURSOR, REAGENT_ION.
            List<int> ionTypes = new List<int>();

            // Neutrals
            if ((tMode & CompoundDatabase.TransMode.NEUTRAL_GAIN) > 0 || (tMode & CompoundDatabase.TransMode.NEUTRAL_LOSS) > 0)
            {
                ionTypes.Add((int)CompoundDatabase.TransMode.NEUTRAL_GAIN);
                ionTypes.Add((int)CompoundDatabase.TransMode.NEUTRAL_LOSS);
            }

            // Precursors
            if ((tMode & CompoundDatabase.TransMode.PRECURSOR) > 0 || (tMode & CompoundDatabase.TransMode.REAGENT_ION) > 0)
            {
                ionTypes.Add((int)CompoundDatabase.TransMode.PRECURSOR);
                ionTypes.Add((int)CompoundDatabase.TransMode.REAGENT_ION);
            }

            // Prod & Reac
            if ((tMode & CompoundDatabase.TransMode.PRODUCT) > 0 || (tMode & (CompoundDatabase.TransMode.REACTION ^ CompoundDatabase.TransMode.REAGENT_ION)) > 0)
            {
                ionTypes.Add((int)CompoundDatabase.TransMode.PRODUCT);
                ionTypes.Add((int)(CompoundDatabase.TransMode.REACTION ^ CompoundDatabase.TransMode.REAGENT_ION));
            }

            // Ions
            if ((tMode & CompoundDatabase.TransMode.ION) > 0 || (tMode & CompoundDatabase.TransMode.SIR) > 0)
            {
                ionTypes.Add((int)CompoundDatabase.TransMode.ION);
                ionTypes.Add((int)CompoundDatabase.TransMode.SIR);
            }

            // Built after the rest of the query so that it replaces {0}, while the compound and
            // ion detail filters were appended directly.
            string typeFilter = GetIDFilter("IonDetails.Type", ionTypes);

            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sql, typeFilter);


            return sqlBuilder.ToString();
        }
        public override DataRow CreateItem()
        {
            return new CompoundsRow();
        }
    }
}
