/*
 * Shared base for the SIR and MRM composite ion datasets. It keeps the TransMode for subclass SQL
 * and indexes each added row by its quantitation-details ID, so GetRow finds rows by that ID
 * instead of by the main key. It can also rename compounds whose quantitated ions span several ion
 * modes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    //
    // Common base class for all composite datasets (i.e. SIR and MRM).
    //
    public abstract class CompositeBaseDataSet : DataSet
    {
        protected CompoundDatabase.TransMode optionsMode;

        public CompositeBaseDataSet(CompoundDatabase.TransMode optionsMode)
        {
            this.optionsMode = optionsMode;
        }

        public CompositeBaseDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeBaseDataRow; }
        }

        /// <summary>
        /// Keyed by QuantitationDetails_ID and filled only through RowAdded; the first row for each
        /// ID is kept, and rows with ID 0 are left out.
        /// </summary>
        Dictionary<int, CompositeBaseDataRow> quanDic = new Dictionary<int, CompositeBaseDataRow>();

        protected override void RowAdded(DataRow row)
        {
            CompositeBaseDataRow compositeRow = row as CompositeBaseDataRow;
            if (compositeRow != null)
            {
                int quanID = compositeRow.QuantitationDetails_ID;
                if (quanID == 0)
                    return;    // skip ions without an associated quan mass.
                if (!quanDic.ContainsKey(quanID))
                {
                    quanDic.Add(quanID, compositeRow);
                }
            }
        }

        /// <summary>
        /// The first pass compares each row only with the previous one, in Dic.Values order, so the
        /// rows of one compound need to be adjacent. A name is marked when a row switches ion mode
        /// and has a nonzero quantitation ID not yet seen for that compound. Example: A (mode 1,
        /// quan 5) followed by A (mode 2, quan 6) marks A, and the second pass renames both rows to
        /// A_ plus the Name of their own mode.
        /// </summary>
        public void ReAssignCompoundNames(IonModeDataset ionModes)
        {
            string currentCompound = "";
            int currentModeID = -1;
            // Sized to the row count; unused slots stay null and match no name in the second pass.
            string[] reassign = new string[Dic.Count];
            int reassignIndex = 0;

            ArrayList quanIDSeen = new ArrayList();

            // This method is gross, but it works...

            // Figure out which ones need reassigning
            foreach (DataRow theRow in Dic.Values)
            {
                CompositeBaseDataRow comBaseRow = (CompositeBaseDataRow)theRow;
                string compoundName = comBaseRow.Compound_Name;
                if (compoundName == currentCompound)
                {
                    if (currentModeID != comBaseRow.IonDetails_IonModeID && comBaseRow.QuantitationDetails_ID != 0)
                    {
                        currentModeID = comBaseRow.IonDetails_IonModeID;
                        if (!quanIDSeen.Contains(comBaseRow.QuantitationDetails_ID))
                        {
                            quanIDSeen.Add(comBaseRow.QuantitationDetails_ID);
                            reassign[reassignIndex++] = compoundName;
                        }
                    }
                }
                else
                {
                    currentCompound = compoundName;
                    currentModeID = comBaseRow.IonDetails_IonModeID;
                    quanIDSeen.Clear();
                    if (comBaseRow.QuantitationDetails_ID != 0)
                        quanIDSeen.Add(comBaseRow.QuantitationDetails_ID);
                }
            }

            // Reassign their names
            foreach (DataRow theRow in Dic.Values)
            {
                CompositeBaseDataRow comBaseRow = (CompositeBaseDataRow)theRow;
                foreach (string reassignName in reassign)
                {
                    if (comBaseRow.Compound_Name == reassignName)
                    {
                        IonModeDataRow theMode = (IonModeDataRow)ionModes.GetRow(comBaseRow.IonDetails_IonModeID);
                        comBaseRow.Compound_Name = reassignName + "_" + theMode.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up by quantitation-details ID, not by the Dic key, and returns null when no row
        /// was recorded for that ID.
        /// </summary>
        override public DataRow GetRow(int iKey)
        {
            CompositeBaseDataRow result = null;
            if (quanDic.TryGetValue(iKey, out result))
            {
                return result;
            }
            else
                return null;
        }
    }
}
