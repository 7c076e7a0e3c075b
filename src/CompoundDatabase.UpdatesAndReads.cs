/*
 * Validates the arguments for each table of the compound database, builds a name/value update
 * array and hands it to that table's UpdateSQL, whose result is run on the shared db connection.
 * It also reads whole tables, exposes column names and builds insert actions for tests. Every
 * Update method checks its required values first and returns false before any database call if one
 * is missing or out of range. It then counts the accepted columns, allocates two slots per column,
 * writes every column name in a fixed order and then every value in that same order. The Read
 * methods all go through ReadTable, the column-name methods pass straight to each table object's
 * GetTableColumnNames, and the test helpers create actions through updater.ActionsFactory and fill
 * their Data entries.
 */
using System;
using System.Windows;
using SQLControl;
using UtilityClassLibrary;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{    
    /// <summary>
    /// Class for working with compound databases.
    /// </summary>
    public partial class CompoundDatabase : IDisposable
    {
        #region High-Level Class Interface        

        /// <summary>
        /// Updates the Analysis information specified.
        /// </summary>
        /// <param name="analysisID">Analysis ID of the analysis to update.</param>
        /// <param name="name">New name of the analysis.</param>
        /// <param name="methodID">The method that was used.</param>
        /// <param name="info">Analysis information (e.g., json object).</param>
        /// <param name="summary">Analysis summary in human-readable format.</param>
        public bool UpdateAnalysis(int analysisID, string name, int methodID, string info, string summary)
        {
            // actualLength counts the columns that will be written. Each accepted field adds one,
            // and the array is later sized at two slots per column: one for the name and one for
            // the value.
            int actualLength = 0;
            bool anName = false;
            bool anMethodID = false;
            bool anInfo = false;
            bool anSummary = false;
            // Name is required. A null or empty name returns false at once, so no update for this
            // table is ever sent without a name.
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // methodID must be positive. Zero or a negative value fails the whole update instead
            // of just leaving the column out.
            if (methodID > 0)
            {
                anMethodID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // Info and summary are optional. A null or empty value only drops that column from the
            // update, so this method cannot be used to blank either column.
            if (info != null && info.Length > 0)
            {
                anInfo = true;
                actualLength++;
            }

            if (summary != null && summary.Length > 0)
            {
                anSummary = true;
                actualLength++;
            }

            // Example: name "A", methodID 3, info null and summary "S" give actualLength 3. The
            // result is a six-slot array holding "Name", "MethodID", "Summary", "A", 3, "S".
            object[] update = new object[actualLength * 2];
            // n is shared by both passes. After the names are written it points at index
            // actualLength, which is where the first value goes.
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anMethodID)
            {
                update[n++] = "MethodID";
            }
            if (anInfo)
            {
                update[n++] = "Info";
            }
            if (anSummary)
            {
                update[n++] = "Summary";
            }

            // The value pass checks the flags in exactly the same order as the name pass, so the
            // i-th value lines up with the i-th name. Reordering one pass without the other would
            // pair values with the wrong columns.
            if (anName)
            {
                update[n++] = name;
            }
            if (anMethodID)
            {
                update[n++] = methodID;
            }
            if (anInfo)
            {
                update[n++] = info;
            }
            if (anSummary)
            {
                update[n++] = summary;
            }

            // analysisID is not checked here. It goes unchanged to UpdateSQL as the row to change,
            // and the boolean from db.Execute is returned as the method's result.
            return db.Execute(analysisTable.UpdateSQL(analysisID, update));
        }

        /// <summary>
        /// Updates CompoundsInAnalysis table with specified information.
        /// </summary>
        /// <param name="compoundsInAnalysisID">Compound selection in the analysis ID.</param>
        /// <param name="analysisID">Analysis ID.</param>
        /// <param name="ionDetailsID">Ion details ID.</param>
        public bool UpdateCompoundsInAnalysis(int compoundsInAnalysisID, int analysisID, int ionDetailsID)
        {
            // Both foreign keys are required, so a successful call always writes exactly two
            // columns into a four-slot array.
            int actualLength = 0;
            bool anAnalysisID = false;
            bool anIonDetailsID = false;

            // A zero or negative analysisID returns false, and so does the same for ionDetailsID
            // below. There is no partial update of this link table.
            if (analysisID > 0)
            {
                anAnalysisID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (ionDetailsID > 0)
            {
                anIonDetailsID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // Example: analysisID 4 and ionDetailsID 9 give the array "AnalysisID",
            // "IonDetailsID", 4, 9.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anAnalysisID)
            {
                update[n++] = "AnalysisID";
            }
            if (anIonDetailsID)
            {
                update[n++] = "IonDetailsID";
            }

            if (anAnalysisID)
            {
                update[n++] = analysisID;
            }
            if (anIonDetailsID)
            {
                update[n++] = ionDetailsID;
            }            

            // compoundsInAnalysisID is passed through unvalidated as the row key. The call's
            // success depends only on db.Execute.
            return db.Execute(compoundsInAnalysisTable.UpdateSQL(compoundsInAnalysisID, update));
        }

        /// <summary>
        /// Updates Method table with specified information.
        /// </summary>
        /// <param name="methodID">Method ID.</param>
        /// <param name="name">LC method name.</param>
        /// <param name="columnID">ID of column.</param>
        /// <param name="gc">True if GC method, false for LC methods.</param>
        /// <param name="inletID">ID of the inlet used.</param>
        /// <param name="autosamplerID">ID of the autoinjector.</param>
        /// <param name="detectorID1">ID of the 1st detector.</param>
        /// <param name="detectorID2">ID of the 2nd detector.</param>
        /// <param name="summary">Summary for the method.</param>
        /// <param name="advice">Advice information.</param>
        public bool UpdateMethod(
            int methodID, 
            string name,             
            int columnID,
            bool gc, 
            string inletID, 
            string autosamplerID, 
            string detectorID1, 
            string detectorID2, 
            string summary, 
            string advice)
        {
            // Up to nine columns can be written. Name, ColumnID and GC are always present on
            // success, and the remaining six appear only when non-empty.
            int actualLength = 0;
            bool anName = false;
            bool anColumnID = false;
            bool anGC = false;
            bool anInletID = false;
            bool anAutosamplerID = false;
            bool anDetector1 = false;
            bool anDetector2 = false;
            bool anSummary = false;
            bool anAdvice = false;

            // A missing name, or a columnID that is not positive, ends the call with false before
            // any array is built.
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }         
            else
            {
                return false;
            }

            if (columnID > 0)
            {
                anColumnID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // gc is a bool, so it has no "missing" value. It is always counted and always written,
            // whether true or false.
            anGC = true;
            actualLength++;            

            // The inlet, autosampler and detector strings are optional. Each is written only when
            // it is non-null and non-empty.
            if (inletID != null && inletID.Length > 0)
            {
                anInletID = true;
                actualLength++;
            }

            if (autosamplerID != null && autosamplerID.Length > 0)
            {
                anAutosamplerID = true;
                actualLength++;
            }

            if (detectorID1 != null && detectorID1.Length > 0)
            {
                anDetector1 = true;
                actualLength++;
            }
 
            if (detectorID2 != null && detectorID2.Length > 0)
            {
                anDetector2 = true;
                actualLength++;
            }

            if (summary != null && summary.Length > 0)
            {
                anSummary = true;
                actualLength++;
            }
            if (advice != null && advice.Length > 0)
            {
                anAdvice = true;
                actualLength++;
            }

            // Example: name "M", columnID 2, gc false and only detectorID1 "d" give actualLength
            // 4. The eight-slot array is Name, ColumnID, GC, DetectorType1 followed by "M", 2,
            // false, "d".
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anColumnID)
            {
                update[n++] = "ColumnID";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }
            if (anInletID)
            {
                // The parameter inletID is written to the column InletType. Likewise the
                // autosampler and detector parameters go to the columns named ...Type below, so
                // these strings, not the parameter names, decide the columns written.
                update[n++] = "InletType";
            }
            if (anAutosamplerID)
            {
                update[n++] = "AutosamplerType";
            }
            if (anDetector1)
            {
                update[n++] = "DetectorType1";
            }
            if (anDetector2)
            {
                update[n++] = "DetectorType2";
            }
            if (anSummary)
            {
                update[n++] = "Summary";
            }
            if (anAdvice)
            {
                update[n++] = "Advice";
            }

            // Values follow in the same flag order as the names above, starting where the name
            // pass left n.
            if (anName)
            {
                update[n++] = name;
            }
            if (anColumnID)
            {
                update[n++] = columnID;
            }
            if (anGC)
            {
                update[n++] = gc;
            }
            if (anInletID)
            {
                update[n++] = inletID;
            }
            if (anAutosamplerID)
            {
                update[n++] = autosamplerID;
            }
            if (anDetector1)
            {
                update[n++] = detectorID1;
            }
            if (anDetector2)
            {
                update[n++] = detectorID2;
            }
            if (anSummary)
            {
                update[n++] = summary;
            }
            if (anAdvice)
            {
                update[n++] = advice;
            }

            // methodID is used only as the row key for UpdateSQL. It is not range-checked here.
            return db.Execute(methodTable.UpdateSQL(methodID, update));
        }

        /// <summary>
        /// Updates MethodBlobs table with specified information.
        /// </summary>
        /// <param name="methodBlobID">MethodBlob ID.</param>
        /// <param name="extension">Extension name associated with the data.</param>
        /// <param name="methodID">Method ID.</param>
        /// <param name="blob">Binary blob of data.</param>
        public bool UpdateNewMethodBlob(
            int methodBlobID,            
            string extension,
            int methodID, 
            byte[] blob)
        {
            // All three fields are required, so a successful call always sends exactly three pairs
            // in a six-slot array.
            int actualLength = 0;
            bool anExtension = false;
            bool anMethodID = false;            
            bool anBlob = false;
            if (extension != null && extension.Length > 0)
            {
                anExtension = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (methodID > 0)
            {
                anMethodID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // For a one-dimensional array, GetLength(0) equals its Length. A null or zero-length
            // blob is rejected with false.
            if (blob != null && blob.GetLength(0) > 0)
            {
                anBlob = true;
                actualLength++;
            }
            else
            {
                return false;
            }
            
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anExtension)
            {
                update[n++] = "Extension";
            }
            if (anMethodID)
            {
                update[n++] = "MethodID";
            }
            if (anBlob)
            {
                update[n++] = "Blob";
            }

            if (anExtension)
            {
                update[n++] = extension;
            }
            if (anMethodID)
            {
                update[n++] = methodID;
            }
            if (anBlob)
            {
                // The byte array itself is stored as the value object; it is not converted to text
                // at this point.
                update[n++] = blob;
            }

            // methodBlobID selects the row. The result is whatever db.Execute reports for the
            // generated SQL.
            return db.Execute(methodBlobsTable.UpdateSQL(methodBlobID, update));
        }
        
        /// <summary>
        /// Updates Column table with specified information.
        /// </summary>
        /// <param name="columnID">ID for the column.</param>
        /// <param name="name">Name of column.</param>
        /// <param name="chemistryID">ID of column chemistry.</param>
        /// <param name="lengthID">ID for column length.</param>
        /// <param name="diameterID">ID for column diameter.</param>
        /// <param name="particleID">ID for particle type.</param>
        /// <param name="gc">True for gas chromatography column, false otherwise for LC.</param>
        /// <param name="partNo">Part number of the column.</param>
        /// <param name="info">Information for the column.</param>
        public bool UpdateNewColumn(
            int columnID, 
            string name, 
            int chemistryID, 
            int lengthID, 
            int diameterID, 
            int particleID, 
            bool gc, 
            string partNo,
            string info)
        {
            // Only the name is required. The four lookup IDs are each written only when positive,
            // so passing 0 leaves that link out of the update instead of failing.
            int actualLength = 0;
            bool anName = false;
            bool anChemistryID = false;
            bool anLengthID = false;
            bool anDiameterID = false;
            bool anParticleID = false;
            bool anGC = false;
            bool anPartNo = false;
            bool anInfo = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // A non-positive chemistryID is skipped, not rejected. The same holds for lengthID,
            // diameterID and particleID below.
            if (chemistryID > 0)
            {
                anChemistryID = true;
                actualLength++;
            }

            if (lengthID > 0)
            {
                anLengthID = true;
                actualLength++;
            }

            if (diameterID > 0)
            {
                anDiameterID = true;
                actualLength++;
            }

            if (particleID > 0)
            {
                anParticleID = true;
                actualLength++;
            }

            // GC is always written, as in the other column tables, because a bool has no empty
            // state.
            anGC = true;
            actualLength++;

            if (partNo != null && partNo.Length > 0)
            {
                anPartNo = true;
                actualLength++;
            }

            if (info != null && info.Length > 0)
            {
                anInfo = true;
                actualLength++;
            }

            // Example: name "C", chemistryID 5, the other IDs 0, gc true, partNo "" and info "x"
            // give actualLength 4. The names are Name, ChemistryID, GC, Info, and the values are
            // "C", 5, true, "x".
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anChemistryID)
            {
                update[n++] = "ChemistryID";
            }
            if (anLengthID)
            {
                update[n++] = "LengthID";
            }
            if (anDiameterID)
            {
                update[n++] = "DiameterID";
            }
            if (anParticleID)
            {
                update[n++] = "ParticleID";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }
            if (anPartNo)
            {
                update[n++] = "PartNo";
            }
            if (anInfo)
            {
                update[n++] = "Info";
            }

            // The value order must mirror the name order above so that each value lands under its
            // own column.
            if (anName)
            {
                update[n++] = name;
            }
            if (anChemistryID)
            {
                update[n++] = chemistryID;
            }
            if (anLengthID)
            {
                update[n++] = lengthID;
            }
            if (anDiameterID)
            {
                update[n++] = diameterID;
            }
            if (anParticleID)
            {
                update[n++] = particleID;
            }
            if (anGC)
            {
                update[n++] = gc;
            }
            if (anPartNo)
            {
                update[n++] = partNo;
            }
            if (anInfo)
            {
                update[n++] = info;
            }

            // columnID is the row key for UpdateSQL and is not checked here.
            return db.Execute(columnTable.UpdateSQL(columnID, update));
        }

        /// <summary>
        /// Updates ColumnChemistry table with specified information.
        /// </summary>
        /// <param name="chemistryID">ID for the column chemistry.</param>
        /// <param name="name">Column chemistry name.</param>
        /// <param name="gc">True for gas chromatography chemistry, false otherwise.</param>        
        public bool UpdateNewColumnChemistry(
            int chemistryID,
            string name,
            bool gc)
        {
            // Name is required and GC is always written. A successful call therefore always sends
            // "Name", "GC", name, gc.
            int actualLength = 0;
            bool anName = false;
            bool anGC = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // GC counts toward actualLength unconditionally, so the array is always four slots
            // when the name is present.
            anGC = true;
            actualLength++;            

            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }

            if (anName)
            {
                update[n++] = name;
            }
            if (anGC)
            {
                update[n++] = gc;
            }

            // chemistryID is passed through unchecked as the row to update.
            return db.Execute(columnChemistryTable.UpdateSQL(chemistryID, update));
        }

        /// <summary>
        /// Updates ColumnLength table with specified information.
        /// </summary>
        /// <param name="lengthID">ID for the column length.</param>
        /// <param name="name">Name of column length.</param>
        /// <param name="gc">True for gas chromatography chemistry, false otherwise.</param>
        public bool UpdateNewColumnLength(
            int lengthID,
            string name,
            bool gc)
        {
            // This follows the same name-plus-GC shape as the column chemistry update, but targets
            // the column length table.
            int actualLength = 0;
            bool anName = false;
            bool anGC = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // gc is written whether true or false.
            anGC = true;
            actualLength++;

            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }

            if (anName)
            {
                update[n++] = name;
            }
            if (anGC)
            {
                update[n++] = gc;
            }

            // lengthID selects the row. An empty name has already returned false before this
            // point.
            return db.Execute(columnLengthTable.UpdateSQL(lengthID, update));
        }

        /// <summary>
        /// Updates ColumnDiameter table with specified information.
        /// </summary>
        /// <param name="diameterID">ID for the column diameter.</param>
        /// <param name="name">Name of column diameter.</param>
        /// <param name="gc">True for gas chromatography chemistry, false otherwise.</param>
        public bool UpdateNewColumnDiameter(
            int diameterID,
            string name,
            bool gc)
        {
            // Name is required and GC is always written, giving a fixed four-slot array.
            int actualLength = 0;
            bool anName = false;
            bool anGC = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            anGC = true;
            actualLength++;

            // Example: name "4.6 mm" and gc false give "Name", "GC", "4.6 mm", false.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }

            if (anName)
            {
                update[n++] = name;
            }
            if (anGC)
            {
                update[n++] = gc;
            }

            // diameterID is the unvalidated row key.
            return db.Execute(columnDiameterTable.UpdateSQL(diameterID, update));
        }

        /// <summary>
        /// Updates ColumnParticle table with specified information.
        /// </summary>
        /// <param name="particleID">ID for the column particle.</param>
        /// <param name="name">Name of column particle.</param>
        /// <param name="gc">True for gas chromatography chemistry, false otherwise.</param>
        public bool UpdateNewColumnParticle(
            int particleID,
            string name,
            bool gc)
        {
            // The shape is identical to the other column lookup updates: name required, GC always
            // written.
            int actualLength = 0;
            bool anName = false;
            bool anGC = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            anGC = true;
            actualLength++;

            // The array is always four slots here, because both flags are true whenever execution
            // reaches this line.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }

            if (anName)
            {
                update[n++] = name;
            }
            if (anGC)
            {
                update[n++] = gc;
            }

            // particleID selects the row in the column particle table.
            return db.Execute(columnParticleTable.UpdateSQL(particleID, update));
        }
        
        /// <summary>
        /// Updates Compound table with specified information.
        /// </summary>
        /// <param name="compoundID">Compound ID.</param>
        /// <param name="name">Name of the compound.</param>
        /// <param name="formula">Compound formula.</param>
        /// <param name="mass">Mass of compound.</param>
        /// <param name="CAS">Compound identification number.</param>
        /// <param name="info">Information on compound.</param>
        /// <param name="structure">Compound structure.</param>
        public bool UpdateCompound(
            int compoundID, 
            string name, 
            string formula, 
            string mass, 
            string CAS,
            string info, 
            string structure)
        {
            // Only the name is required. Formula, mass, CAS, info and structure are each written
            // only when non-empty.
            int actualLength = 0;
            bool anName = false;
            bool anFormula = false;
            bool anMass = false;
            bool anCas = false;
            bool anInfo = false;
            bool anStructure = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (formula != null && formula.Length > 0)
            {
                anFormula = true;
                actualLength++;
            }

            // mass is taken as a string and passed on as text. Nothing here parses it or checks
            // its format.
            if (mass != null && mass.Length > 0)
            {
                anMass = true;
                actualLength++;
            }

            if (CAS != null && CAS.Length > 0)
            {
                anCas = true;
                actualLength++;
            }

            if (info != null && info.Length > 0)
            {
                anInfo = true;
                actualLength++;
            }

            if (structure != null && structure.Length > 0)
            {
                anStructure = true;
                actualLength++;
            }
                        
            // Example: name "X", formula "C2H6O", mass "", CAS null, info "i" and structure null
            // give the names Name, Formula, Info and the values "X", "C2H6O", "i".
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anFormula)
            {
                update[n++] = "Formula";
            }            
            if (anMass)
            {
                update[n++] = "Mass";
            }
            if (anCas)
            {
                update[n++] = "CAS";
            }
            if (anInfo)
            {
                update[n++] = "Info";
            }
            if (anStructure)
            {
                update[n++] = "Structure";
            }

            // The value pass follows the same flag order as the name pass, beginning at index
            // actualLength.
            if (anName)
            {
                update[n++] = name;
            }
            if (anFormula)
            {
                update[n++] = formula;
            }
            if (anMass)
            {
                update[n++] = mass;
            }
            if (anCas)
            {
                update[n++] = CAS;
            }
            if (anInfo)
            {
                update[n++] = info;
            }
            if (anStructure)
            {
                update[n++] = structure;
            }
           
            // compoundID is the row key and is not validated.
            return db.Execute(compoundTable.UpdateSQL(compoundID, update));
        }

        /// <summary>
        /// Updates CompoundsInGroup table with specified information.
        /// </summary>
        /// <param name="compoundsInGroupID">Compound selection in group ID.</param>
        /// <param name="compoundID">Compound ID.</param>
        /// <param name="groupID">Group ID.</param>
        public bool UpdateCompoundsInGroup(
            int compoundsInGroupID, 
            int compoundID, 
            int groupID)
        {
            // Both IDs are required, so a successful call always writes CompoundID and GroupID as
            // a four-slot array.
            int actualLength = 0;
            bool anCompoundID = false;
            bool anGroupID = false;            

            // A non-positive compoundID or groupID returns false with no database call.
            if(compoundID > 0)
            {
                anCompoundID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (groupID > 0)
            {
                anGroupID = true;
                actualLength++;
            }
            else
            {
                return false;
            }
       
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anCompoundID)
            {
                update[n++] = "CompoundID";
            }
            if (anGroupID)
            {
                update[n++] = "GroupID";
            }

            if (anCompoundID)
            {
                update[n++] = compoundID;
            }
            if (anGroupID)
            {
                update[n++] = groupID;
            }            

            // compoundsInGroupID is passed unchecked as the row to change.
            return db.Execute(compoundsInGroupTable.UpdateSQL(compoundsInGroupID, update));
        }

        /// <summary>
        /// Updates Group table with specified information.
        /// </summary>
        /// <param name="groupID">Group ID.</param>
        /// <param name="name">Group Name.</param>
        /// <param name="info">Information on the group.</param>
        public bool UpdateGroup(int groupID, string name, string info)
        {
            // Name is required. Info is optional and is omitted when null or empty.
            int actualLength = 0;
            bool anName = false;
            bool anInfo = false;            
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (info != null && info.Length > 0)
            {
                anInfo = true;
                actualLength++;
            }
                       
            // The array has either two slots (name only) or four slots (name and info).
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anInfo)
            {
                update[n++] = "Info";
            }            

            if (anName)
            {
                update[n++] = name;
            }
            if (anInfo)
            {
                update[n++] = info;
            }            

            // groupID selects the row. The boolean from db.Execute is returned.
            return db.Execute(groupTable.UpdateSQL(groupID, update));
        }

        /// <summary>
        /// Updates IonDetails table with specified information.
        /// </summary>
        /// <param name="ionDetailsID">Ion Details ID.</param>
        /// <param name="compoundID">Compound ID.</param>
        /// <param name="ionModeID">Ion Mode ID.</param>
        /// <param name="type">Transition Mode type.</param>
        /// <param name="ion1">Ion acquisition details 1.</param>
        /// <param name="ion2">Ion acquisition details 2.</param>
        /// <param name="ion3">Ion acquisition details 3.</param>
        /// <param name="ion4">Ion acquisition details 4.</param>
        /// <param name="ion5">Ion acquisition details 5.</param>
        public bool UpdateIonDetails(
            int ionDetailsID,
            int compoundID,
            int ionModeID,
            TransMode type,
            int ion1, 
            int ion2,
            int ion3,
            int ion4,
            int ion5)
        {
            // compoundID, ionModeID and ion1 are required, and type is always written. ion2 to
            // ion5 are optional, which allows up to eight columns.
            int actualLength = 0;
            bool anCompoundID = false;
            bool anIonModeID = false;
            bool anType = false;
            bool anIon1 = false;
            bool anIon2 = false;
            bool anIon3 = false;
            bool anIon4 = false;
            bool anIon5 = false;

            // A zero or negative compoundID or ionModeID returns false before anything is built.
            if (compoundID > 0)
            {
                anCompoundID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (ionModeID > 0)
            {
                anIonModeID = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // type is an enum value, so it is always counted and written.
            anType = true;
            actualLength++;

            // ion1 must be positive. It is checked after type has been counted, but all checks
            // finish before any database call, so a failure here has no side effects.
            if (ion1 > 0)
            {
                anIon1 = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // ion2 to ion5 are each skipped when not positive. For example, ion2 0 with ion3 7
            // writes AcquisitionDetails3 without writing AcquisitionDetails2.
            if (ion2 > 0)
            {
                anIon2 = true;
                actualLength++;
            }

            if (ion3 > 0)
            {
                anIon3 = true;
                actualLength++;
            }

            if (ion4 > 0)
            {
                anIon4 = true;
                actualLength++;
            }

            if (ion5 > 0)
            {
                anIon5 = true;
                actualLength++;
            }

            // Example: compoundID 1, ionModeID 2, ion1 10 and the other ions 0 give actualLength
            // 4. The names are CompoundID, IonModeID, Type, AcquisitionDetails1.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anCompoundID)
            {
                update[n++] = "CompoundID";
            }
            if (anIonModeID)
            {
                update[n++] = "IonModeID";
            }
            if (anType)
            {
                update[n++] = "Type";
            }
            if (anIon1)
            {
                update[n++] = "AcquisitionDetails1";
            }
            if (anIon2)
            {
                update[n++] = "AcquisitionDetails2";
            }
            if (anIon3)
            {
                update[n++] = "AcquisitionDetails3";
            }
            if (anIon4)
            {
                update[n++] = "AcquisitionDetails4";
            }
            if (anIon5)
            {
                update[n++] = "AcquisitionDetails5";
            }

            if (anCompoundID)
            {
                update[n++] = compoundID;
            }
            if (anIonModeID)
            {
                update[n++] = ionModeID;
            }
            if (anType)
            {
                // Casting to int stores the enum's underlying numeric value, not its name.
                update[n++] = (int) type;
            }
            if (anIon1)
            {
                update[n++] = ion1;
            }
            if (anIon2)
            {
                update[n++] = ion2;
            }
            if (anIon3)
            {
                update[n++] = ion3;
            }
            if (anIon4)
            {
                update[n++] = ion4;
            }
            if (anIon5)
            {
                update[n++] = ion5;
            }

            // ionDetailsID is the unvalidated row key for the ion details table.
            return db.Execute(ionDetailsTable.UpdateSQL(ionDetailsID, update));
        }

        /// <summary>
        /// Updates IonMode table with specified information.
        /// </summary>
        /// <param name="ionModeID">Ion Mode ID.</param>
        /// <param name="name">Name of the new ion mode.</param>
        /// <param name="mix1">First mixes with Ion Mode ID.</param>
        /// <param name="mix2">Second mixes with Ion mode ID.</param>
        /// <param name="mix3">Third mixes with Ion mode ID.</param>
        /// <param name="gc">True for GC, false otherwise.</param>
        public bool UpdateIonMode(
            int ionModeID,
            string name,
            int mix1,
            int mix2, 
            int mix3,
            bool gc)
        {
            // Name is required and GC is always written. The three mix IDs are optional and are
            // written only when positive.
            int actualLength = 0;
            bool anName = false;
            bool anMix1 = false;
            bool anMix2 = false;
            bool anMix3 = false;
            bool anGC = false;
            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // A non-positive mix value is skipped, not rejected, so mix1 0 with mix2 3 writes only
            // MixesWith2.
            if (mix1 > 0)
            {
                anMix1 = true;
                actualLength++;
            }

            if (mix2 > 0)
            {
                anMix2 = true;
                actualLength++;
            }

            if (mix3 > 0)
            {
                anMix3 = true;
                actualLength++;
            }

            // GC is counted last, so it comes after any MixesWith columns in both the name and the
            // value pass.
            anGC = true;
            actualLength++;

            // Example: name "ES+", mix1 4, mix2 0, mix3 0 and gc false give Name, MixesWith1, GC
            // and the values "ES+", 4, false.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }
            if (anMix1)
            {
                update[n++] = "MixesWith1";
            }
            if (anMix2)
            {
                update[n++] = "MixesWith2";
            }
            if (anMix3)
            {
                update[n++] = "MixesWith3";
            }
            if (anGC)
            {
                update[n++] = "GC";
            }

            if (anName)
            {
                update[n++] = name;
            }
            if (anMix1)
            {
                update[n++] = mix1;
            }
            if (anMix2)
            {
                update[n++] = mix2;
            }
            if (anMix3)
            {
                update[n++] = mix3;
            }
            if (anGC)
            {
                update[n++] = gc;
            }

            // ionModeID selects the row. It is not validated here.
            return db.Execute(ionModeTable.UpdateSQL(ionModeID, update));
        }

        /// <summary>
        /// Updates MRMAcquisitionDetails table with specified information.
        /// </summary>
        /// <param name="acquisitionDetailsID">Acquisition Details ID.</param>
        /// <param name="parentMass">Parent ion mass.</param>
        /// <param name="productMass">Product ion mass.</param>
        /// <param name="cv">CV of the mass.</param>
        /// <param name="ce">CE of the mass.</param>
        public bool UpdateMRMAcquisitionDetails(
            int acquisitionDetailsID,
            float parentMass,
            float productMass,
            int cv, 
            int ce)
        {
            // All four values are required, so a successful call always writes ParentMass,
            // ProductMass, CV and CE in an eight-slot array.
            int actualLength = 0;
            bool anParentMass = false;
            bool anProductMass = false;
            bool anCV = false;
            bool anCE = false;
            // parentMass must be greater than zero. Zero, a negative value or NaN (every
            // comparison with NaN is false) returns false.
            if(parentMass > 0)
            {
                anParentMass = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (productMass > 0)
            {
                anProductMass = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // cv is accepted only if it is positive or exactly -1. So cv 0 or cv -2 fails the
            // update.
            if (cv > 0 || cv == -1)
            {
                anCV = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // ce uses a wider range than cv: -1, 0 and any positive value pass, and only values
            // below -1 fail. For example, ce 0 is accepted while cv 0 is not.
            if (ce >= -1)
            {
                anCE = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anParentMass)
            {
                update[n++] = "ParentMass";
            }
            if (anProductMass)
            {
                update[n++] = "ProductMass";
            }
            if (anCV)
            {
                update[n++] = "CV";
            }
            if (anCE)
            {
                update[n++] = "CE";
            }

            // The floats and ints are stored boxed as their own types. Any conversion for SQL is
            // left to UpdateSQL.
            if (anParentMass)
            {
                update[n++] = parentMass;
            }
            if (anProductMass)
            {
                update[n++] = productMass;
            }
            if (anCV)
            {
                update[n++] = cv;
            }
            if (anCE)
            {
                update[n++] = ce;
            }

            // acquisitionDetailsID is the row key for the MRM acquisition table and is not
            // checked.
            return db.Execute(mrmAcquisitionDetailsTable.UpdateSQL(acquisitionDetailsID, update));
        }
        
        /// <summary>
        /// Updates SIRAcquisitionDetails table with specified information.
        /// </summary>
        /// <param name="acquisitionDetailsID">Acquisition Details ID.</param>
        /// <param name="mass">Mass of the target sought.</param>
        /// <param name="cv">CV of the mass.</param>
        public bool UpdateSIRAcquisitionDetails(
            int acquisitionDetailsID,
            float mass,
            int cv)
        {
            // Both fields are required, so a successful call always writes Mass and CV as four
            // slots.
            int actualLength = 0;
            bool anMass = false;
            bool anCV = false;
            // A mass that is not greater than zero, including NaN, returns false.
            if (mass > 0)
            {
                anMass = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // cv follows the same rule as in the MRM update: positive or exactly -1, so 0 is
            // rejected.
            if (cv > 0 || cv == -1)
            {
                anCV = true;
                actualLength++;
            }
            else
            {
                return false;
            }
 
            // Example: mass 301.2 and cv -1 give "Mass", "CV", 301.2f, -1.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anMass)
            {
                update[n++] = "Mass";
            }
            if (anCV)
            {
                update[n++] = "CV";
            }

            if (anMass)
            {
                update[n++] = mass;
            }
            if (anCV)
            {
                update[n++] = cv;
            }

            // acquisitionDetailsID selects the row in the SIR table.
            return db.Execute(sirAcquisitionDetailsTable.UpdateSQL(acquisitionDetailsID, update));
        }        

        /// <summary>
        /// Updates QuantitationDetails table with specified information.
        /// </summary>
        /// <param name="quantitationDetailsID">Quantitation Details ID.</param>
        /// <param name="methodID">Method ID.</param>
        /// <param name="ionDetailsID">Ion Details ID.</param>
        /// <param name="compoundTypeID">Compound Type ID.</param>
        /// <param name="useRRT">True if to use RRT, false if to use retention times.</param>
        /// <param name="rt">Retention time in minutes.</param>
        /// <param name="rrt">Relative retention time in minutes.</param>
        /// <param name="rrtRefID">Relative retention time reference ion details ID.</param>
        /// <param name="is1">Internal standard ion detail 1.</param>
        /// <param name="is2">Internal standard ion detail 2.</param>
        /// <param name="is3">Internal standard ion detail 3.</param>
        /// <param name="is4">Internal standard ion detail 4.</param>
        /// <param name="is5">Internal standard ion detail 5.</param>
        /// <param name="is6">Internal standard ion detail 6.</param>
        /// <param name="calRefID">Quanitation standard ion detail.</param>
        /// <param name="ion1">ion detail 1.</param>
        /// <param name="ion2">ion detail 2.</param>
        /// <param name="ion3">ion detail 3.</param>
        /// <param name="ion4">ion detail 4.</param>
        /// <param name="ion5">ion detail 5.</param>
        /// <param name="usePPM">True if to use the mass window, false to ignore the window.</param>
        /// <param name="massWindow">Mass window in Parts Per Million (PPM).  If > 0, enables mass window, otherwise it will ignore these values.</param>
        public bool UpdateQuantitationDetails(
            int quantitationDetailsID,
            int methodID,
            int ionDetailsID,
            int compoundTypeID,
            bool useRRT,
            float rt,
            float rrt,
            int rrtRefID,
            int is1,
            int is2,
            int is3,
            int is4,
            int is5,
            int is6,
            int calRefID,
            int ion1,
            int ion2,
            int ion3,
            int ion4,
            int ion5,
            bool usePPM,
            float massWindow)
        {
            // The same counting scheme is used here, but a flag array indexed by column number
            // replaces separate booleans because there are 21 possible columns.
            int actualLength = 0;
            // Each entry flags whether the column at that index will be written. The indices come
            // from the constants below and match positions in the names array.
            bool[] update = new bool[21];
            for (int a = 0; a < 21; a++)
            {
                update[a] = false;
            }
            
            // These constants fix each column's slot in both the flag array and names. names must
            // keep this exact order, because names[a] is the text written for flag a.
            const int methodColumnID = 0;
            const int ionDetailsColumnID = 1;
            const int compoundTypeColumnID = 2;
            const int useRRTColumnID = 3;
            const int rtColumnID = 4;
            const int rrtColumnID = 5;
            const int rrtRefColumnID = 6;
            const int is1ColumnID = 7;
            const int is2ColumnID = 8;
            const int is3ColumnID = 9;
            const int is4ColumnID = 10;
            const int is5ColumnID = 11;
            const int is6ColumnID = 12;
            const int calRefColumnID = 13;
            const int ion1ColumnID = 14;
            const int ion2ColumnID = 15;
            const int ion3ColumnID = 16;
            const int ion4ColumnID = 17;            
            const int ion5ColumnID = 18;
            const int usePPMColumnID = 19;
            const int massWindowColumnID = 20;

            // methodID and ionDetailsID are required. Either one being zero or negative returns
            // false.
            if (methodID > 0)
            {
                update[methodColumnID] = true;
                actualLength++;                
            }
            else
            {
                return false;
            }

            if (ionDetailsID > 0)
            {
                update[ionDetailsColumnID] = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // compoundTypeID is optional and is written only when positive.
            if (compoundTypeID > 0)
            {
                update[compoundTypeColumnID] = true;
                actualLength++;
            }

            // useRRT is always written, whether true or false.
            update[useRRTColumnID] = true;
            actualLength++;

            // rt is optional only when useRRT is true. rt 0 with useRRT false returns false, while
            // rt 0 with useRRT true just leaves RT out.
            if (rt > 0)
            {
                update[rtColumnID] = true;
                actualLength++;
            }
            else if(!useRRT)
            {
                return false;
            }

            // rrt is written whenever it is positive, regardless of useRRT.
            if (rrt > 0)
            {
                update[rrtColumnID] = true;
                actualLength++;
            }

            // rrtRefID is required only when rrt is positive. rrt 1.2 with rrtRefID 0 returns
            // false, but rrt 0 with rrtRefID 0 simply skips both columns.
            if (rrtRefID > 0)
            {
                update[rrtRefColumnID] = true;
                actualLength++;
            }
            else if(rrt > 0)
            {
                return false;
            }

            // The six internal standard IDs and calRefID are optional. Each is written only when
            // positive, so gaps are allowed.
            if(is1 > 0)
            {
                update[is1ColumnID] = true;
                actualLength++;
            }

            if(is2 > 0)
            {
                update[is2ColumnID] = true;
                actualLength++;
            }

            if(is3 > 0)
            {
                update[is3ColumnID] = true;
                actualLength++;
            }

            if(is4 > 0)
            {
                update[is4ColumnID] = true;
                actualLength++;
            }

            if(is5 > 0)
            {
                update[is5ColumnID] = true;
                actualLength++;
            }

            if(is6 > 0)
            {
                update[is6ColumnID] = true;
                actualLength++;
            }

            if(calRefID > 0)
            {
                update[calRefColumnID] = true;
                actualLength++;
            }

            // ion1 is required. ion2 to ion5 are optional and are written only when positive.
            if (ion1 > 0)
            {
                update[ion1ColumnID] = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            if (ion2 > 0)
            {
                update[ion2ColumnID] = true;
                actualLength++;
            }

            if (ion3 > 0)
            {
                update[ion3ColumnID] = true;
                actualLength++;
            }

            if (ion4 > 0)
            {
                update[ion4ColumnID] = true;
                actualLength++;
            }

            if (ion5 > 0)
            {
                update[ion5ColumnID] = true;
                actualLength++;
            }

            // A positive massWindow adds both UsePPM and MassWindow, which is why the count rises
            // by 2. With massWindow 0 or less, usePPM is not written even if it is true.
            if (massWindow > 0)
            {
                update[usePPMColumnID] = true;
                update[massWindowColumnID] = true;
                actualLength += 2;
            }

            // Example: methodID 1, ionDetailsID 2, useRRT false, rt 3.5, ion1 4 and everything
            // else 0 set flags 0, 1, 3, 4 and 14. That gives actualLength 5 and ten slots:
            // MethodID, IonDetailsID, UseRRT, RT, QuanIonDetails1ID, then 1, 2, false, 3.5f, 4.
            object[] updateTuple = new object[actualLength * 2];
            // These 21 names line up one-to-one with the index constants above. The ion parameters
            // go to columns named QuanIonDetailsNID.
            string[] names = new string[21]{
                "MethodID",
                "IonDetailsID",
                "CompoundTypeID",
                "UseRRT",
                "RT",
                "RRT",
                "RRTRefID",
                "IS1ID",
                "IS2ID",
                "IS3ID",
                "IS4ID",
                "IS5ID",
                "IS6ID",
                "CalRefID",
                "QuanIonDetails1ID",
                "QuanIonDetails2ID",
                "QuanIonDetails3ID",
                "QuanIonDetails4ID",
                "QuanIonDetails5ID",
                "UsePPM",
                "MassWindow",
            };
            
            int n = 0;
            // This first pass fills only the name half of updateTuple. n then carries straight on
            // into the value half, so the value checks that follow must use the same flags in the
            // same ascending index order.
            for (int a = 0; a < 21; a++)
            {
                if(update[a])
                {
                    updateTuple[n++] = names[a];
                }
            }

            // Each value is written in ascending index order, from method at 0 to mass window at
            // 20, to match the name loop above. Adding a column means adding a constant, a name
            // and a value check, all at the same index.
            if(update[methodColumnID])
            {
                updateTuple[n++] = methodID;
            }
            if(update[ionDetailsColumnID])
            {
                updateTuple[n++] = ionDetailsID;
            }
            if(update[compoundTypeColumnID])
            {
                updateTuple[n++] = compoundTypeID;
            }
            if(update[useRRTColumnID])
            {
                updateTuple[n++] = useRRT;
            }
            if(update[rtColumnID])
            {
                updateTuple[n++] = rt;
            }
            if(update[rrtColumnID])
            {
                updateTuple[n++] = rrt;
            }
            if(update[rrtRefColumnID])
            {
                updateTuple[n++] = rrtRefID;
            }
            if (update[is1ColumnID])
            {
                updateTuple[n++] = is1;
            }
            if (update[is2ColumnID])
            {
                updateTuple[n++] = is2;
            }
            if (update[is3ColumnID])
            {
                updateTuple[n++] = is3;
            }
            if (update[is4ColumnID])
            {
                updateTuple[n++] = is4;
            }
            if (update[is5ColumnID])
            {
                updateTuple[n++] = is5;
            }
            if (update[is6ColumnID])
            {
                updateTuple[n++] = is6;
            }
            if (update[calRefColumnID])
            {
                updateTuple[n++] = calRefID;
            }
            if (update[ion1ColumnID])
            {
                updateTuple[n++] = ion1;
            }
            if (update[ion2ColumnID])
            {
                updateTuple[n++] = ion2;
            }
            if (update[ion3ColumnID])
            {
                updateTuple[n++] = ion3;
            }
            if (update[ion4ColumnID])
            {
                updateTuple[n++] = ion4;
            }
            if (update[ion5ColumnID])
            {
                updateTuple[n++] = ion5;
            }
            if (update[usePPMColumnID])
            {
                updateTuple[n++] = usePPM;
            }
            if (update[massWindowColumnID])
            {
                updateTuple[n++] = massWindow;
            }
            
            // quantitationDetailsID selects the row. The flag array is not passed on, only the
            // packed updateTuple.
            return db.Execute(quantitationDetailsTable.UpdateSQL(quantitationDetailsID, updateTuple));
        }

        /// <summary>
        /// Updates QuanIonDetails table with specified information.
        /// </summary>
        /// <param name="quanIonDetailsID">Quanitation ion details ID.</param>
        /// <param name="main">True if this ion is the main quantitative ion.</param>
        /// <param name="ratio">If not the main quantitative ion, this is the ratio expected to the main ion.</param>
        /// <param name="useInResponse">True to use the ratio in the response.</param>
        /// <param name="acquisitionDetailsID">Acquisition Details ID.</param>
        public bool UpdateQuanIonDetails(
            int quanIonDetailsID,
            bool main,
            float ratio,
            bool useInResponse,
            int acquisitionDetailsID)
        {
            // All four columns are always written, so the array is always eight slots.
            int actualLength = 4;
            // acquisitionDetailsID is the only value checked. main, ratio and useInResponse are
            // written as given, so ratio is stored even when main is true.
            if (acquisitionDetailsID <= 0)
            {
                return false;
            }

            // Names and values are written directly here, in matching order, because no flag
            // decides whether a column is included.
            object[] update = new object[actualLength * 2];
            int n = 0;
            update[n++] = "Main";
            update[n++] = "Ratio";
            update[n++] = "UseInResponse";
            update[n++] = "AcquisitionDetailsID";
            
            update[n++] = main;
            update[n++] = ratio;
            update[n++] = useInResponse;
            update[n++] = acquisitionDetailsID;

            // quanIonDetailsID is the row key and is not validated.
            return db.Execute(quanIonDetailsTable.UpdateSQL(quanIonDetailsID, update));
        }

        /// <summary>
        /// Updates the compound type table.
        /// </summary>
        /// <param name="compoundTypeID">Compound type to update.</param>
        /// <param name="name">Name of the new compound type.</param>
        public bool UpdateCompoundType(int compoundTypeID, string name)
        {
            // Name is the only column, and it is required.
            int actualLength = 0;
            bool anName = false;

            if (name != null && name.Length > 0)
            {
                anName = true;
                actualLength++;
            }
            else
            {
                return false;
            }

            // On success the array is always "Name", name.
            object[] update = new object[actualLength * 2];
            int n = 0;
            if (anName)
            {
                update[n++] = "Name";
            }

            if (anName)
            {
                update[n++] = name;
            }

            // compoundTypeID selects the row in the compound type table.
            return db.Execute(compoundTypeTable.UpdateSQL(compoundTypeID, update));
        }

        #endregion // High-Level Class Interface

        #region Read Methods

        /// <summary>
        /// Shared by every Read method below. It asks the table object to load all of its rows
        /// through db, then hands back the table's Results as a two-dimensional array.
        /// </summary>
        private bool ReadTable(SQLiteTable table, out object[,] results)
        {
            // results is set to null first, so a caller gets null whenever this returns false.
            results = null;
            if (!table.ReadEntireTable(db))
            {
                return false;
            }

            // The cast requires Results to be an object[,]. A null Results passes through as null,
            // and any other type throws InvalidCastException.
            results = (object[,])table.Results;
            return true;
        }

        /// <summary>
        /// Retrieves the Version table data.
        /// </summary>
        public bool ReadVersion(out object[,] results)
        {
            // Returns every row of the version table. None of the Read methods filter or page;
            // each reads the whole table.
            return ReadTable(versionTable, out results);
        }

        /// <summary>
        /// Retrieves the Lock table data.
        /// </summary>
        public bool ReadLock(out object[,] results)
        {
            // The lock table is read the same way; the boolean tells the caller whether results
            // was filled.
            return ReadTable(lockTable, out results);
        }

        /// <summary>
        /// Retrieves the Analysis table data.
        /// </summary>
        public bool ReadAnalysis(out object[,] results)
        {
            // Like every Read method, this passes its own table object to ReadTable and nothing
            // else.
            return ReadTable(analysisTable, out results);
        }

        /// <summary>
        /// Retrieves the CompoundsInAnalysis table data.
        /// </summary>
        public bool ReadCompoundsInAnalysis(out object[,] results)
        {
            return ReadTable(compoundsInAnalysisTable, out results);
        }

        /// <summary>
        /// Retrieves the Method table data.
        /// </summary>
        public bool ReadMethod(out object[,] results)
        {
            return ReadTable(methodTable, out results);
        }

        /// <summary>
        /// Retrieves the MethodBlobs table data.
        /// </summary>
        public bool ReadMethodBlobs(out object[,] results)
        {
            return ReadTable(methodBlobsTable, out results);
        }

        /// <summary>
        /// Retrieves the Column table data.
        /// </summary>
        public bool ReadColumn(out object[,] results)
        {
            return ReadTable(columnTable, out results);
        }

        /// <summary>
        /// Retrieves the ColumnChemistry table data.
        /// </summary>
        public bool ReadColumnChemistry(out object[,] results)
        {
            return ReadTable(columnChemistryTable, out results);
        }

        /// <summary>
        /// Retrieves the ColumnLength table data.
        /// </summary>
        public bool ReadColumnLength(out object[,] results)
        {
            return ReadTable(columnLengthTable, out results);
        }

        /// <summary>
        /// Retrieves the ColumnDiameter table data.
        /// </summary>
        public bool ReadColumnDiameter(out object[,] results)
        {
            return ReadTable(columnDiameterTable, out results);
        }

        /// <summary>
        /// Retrieves the ColumnParticle table data.
        /// </summary>
        public bool ReadColumnParticle(out object[,] results)
        {
            return ReadTable(columnParticleTable, out results);
        }

        /// <summary>
        /// Retrieves the Compound table data.
        /// </summary>
        public bool ReadCompound(out object[,] results)
        {
            // The compound table is also read in full, so its size decides the size of the
            // returned array.
            return ReadTable(compoundTable, out results);
        }

        /// <summary>
        /// Retrieves the CompoundsInGroups table data.
        /// </summary>
        public bool ReadCompoundsInGroups(out object[,] results)
        {
            return ReadTable(compoundsInGroupTable, out results);
        }

        /// <summary>
        /// Retrieves the Group table data.
        /// </summary>
        public bool ReadGroup(out object[,] results)
        {
            return ReadTable(groupTable, out results);
        }

        /// <summary>
        /// Retrieves the IonDetails table data.
        /// </summary>
        public bool ReadIonDetails(out object[,] results)
        {
            return ReadTable(ionDetailsTable, out results);
        }

        /// <summary>
        /// Retrieves the IonMode table data.
        /// </summary>
        public bool ReadIonMode(out object[,] results)
        {
            return ReadTable(ionModeTable, out results);
        }

        /// <summary>
        /// Retrieves the MRMAcqusitionDetails table data.
        /// </summary>
        public bool ReadMRMAcquisitionDetails(out object[,] results)
        {
            return ReadTable(mrmAcquisitionDetailsTable, out results);
        }

        /// <summary>
        /// Retrieves the SIRAcqusitionDetails table data.
        /// </summary>
        public bool ReadSIRAcquisitionDetails(out object[,] results)
        {
            return ReadTable(sirAcquisitionDetailsTable, out results);
        }

        /// <summary>
        /// Retrieves the QuantitationDetails table data.
        /// </summary>
        public bool ReadQuantitationDetails(out object[,] results)
        {
            return ReadTable(quantitationDetailsTable, out results);
        }

        /// <summary>
        /// Retrieves the CompoundType table data.
        /// </summary>
        public bool ReadCompoundType(out object[,] results)
        {
            return ReadTable(compoundTypeTable, out results);
        }

        /// <summary>
        /// Retrieves the QuanIonDetails table data.
        /// </summary>
        public bool ReadQuanIonDetails(out object[,] results)
        {
            // Reads the quantitation ion details table, which is the table updated by
            // UpdateQuanIonDetails.
            return ReadTable(quanIonDetailsTable, out results);
        }

        #endregion // Read Methods

        #region Column Name Methods

        /// <summary>
        /// Retrieves the version's column names.
        /// </summary>
        public void GetVersionColumnNames(out string[] names)
        {
            // Column names come straight from the table object. Unlike the Read methods there is
            // no success result, so names is whatever GetTableColumnNames sets.
            versionTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the lock's column names.
        /// </summary>
        public void GetLockColumnNames(out string[] names)
        {
            lockTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the analysis's column names.
        /// </summary>
        public void GetAnalysisColumnNames(out string[] names)
        {
            // Passes straight to the analysis table object; the order of the names is the order
            // that object reports.
            analysisTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the CompoundsInAnalysis' column names.
        /// </summary>
        public void GetCompoundsInAnalysisColumnNames(out string[] names)
        {
            compoundsInAnalysisTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the method's column names.
        /// </summary>
        public void GetMethodColumnNames(out string[] names)
        {
            methodTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the MethodBlobs column names.
        /// </summary>
        public void GetMethodBlobsColumnNames(out string[] names)
        {
            methodBlobsTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the column's column names.
        /// </summary>
        public void GetColumnColumnNames(out string[] names)
        {
            columnTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the ColumnChemistry's column names.
        /// </summary>
        public void GetColumnChemistryColumnNames(out string[] names)
        {
            columnChemistryTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the ColumnLength's column names.
        /// </summary>
        public void GetColumnLengthColumnNames(out string[] names)
        {
            columnLengthTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the ColumnDiameter's column names.
        /// </summary>
        public void GetColumnDiameterColumnNames(out string[] names)
        {
            columnDiameterTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the ColumnParticle's column names.
        /// </summary>
        public void GetColumnParticleColumnNames(out string[] names)
        {
            columnParticleTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the compound's column names.
        /// </summary>
        public void GetCompoundColumnNames(out string[] names)
        {
            // Passes straight to the compound table object; no database read is made here.
            compoundTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the CompoundsInGroup's column names.
        /// </summary>
        public void GetCompoundsInGroupColumnNames(out string[] names)
        {
            compoundsInGroupTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the group's column names.
        /// </summary>
        public void GetGroupColumnNames(out string[] names)
        {
            groupTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the IonDetails column names.
        /// </summary>
        public void GetIonDetailsColumnNames(out string[] names)
        {
            ionDetailsTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the IonMode column names.
        /// </summary>
        public void GetIonModeColumnNames(out string[] names)
        {
            ionModeTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the MRMAcquisitionDetail's column names.
        /// </summary>
        public void GetMRMAcquisitionDetailsColumnNames(out string[] names)
        {
            mrmAcquisitionDetailsTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the SIRAcquisitionDetail's column names.
        /// </summary>
        public void GetSIRAcquisitionDetailsColumnNames(out string[] names)
        {
            sirAcquisitionDetailsTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the Spectrum's column names.
        /// </summary>
        public void GetSpectrumColumnNames(out string[] names)
        {
            // This is the one column-name method whose table has no matching Read or Update method
            // in this class.
            spectraTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the QuantitationDetail's column names.
        /// </summary>
        public void GetQuantitationDetailsColumnNames(out string[] names)
        {
            // Reports the quantitation details columns whose names UpdateQuantitationDetails also
            // spells out in its names array.
            quantitationDetailsTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the CompoundType's column names.
        /// </summary>
        public void GetCompoundTypeColumnNames(out string[] names)
        {
            compoundTypeTable.GetTableColumnNames(out names);
        }

        /// <summary>
        /// Retrieves the ion quantitation details's column names.
        /// </summary>
        public void GetQuanIonDetailsColumnNames(out string[] names)
        {
            // Passes straight to the quantitation ion details table object.
            quanIonDetailsTable.GetTableColumnNames(out names);
        }

        #endregion // Column Name Methods

        #region Unit testing for compound database.

        /// <summary>
        /// Builds max analysis insert actions named "AnalysisA_0", "AnalysisA_1" and so on, all
        /// linked to the same method action. A max of 0 gives an empty array.
        /// </summary>
        private AnalysisAction[] CreateTestAnalysis(MethodAction ma, int max)
        {
            string[] strAnalys = new string[max];
            for (int i = 0; i < max; i++)
            {
                strAnalys[i] = "AnalysisA_" + i;
            }

            return CreateTestAnalysis(ma, strAnalys);
        }

        /// <summary>
        /// Same as CreateTestAnalysis but with the "AnalysisB_" prefix, so two batches built for
        /// one method get distinct names.
        /// </summary>
        private AnalysisAction[] CreateTestAnalysis2(MethodAction ma, int max)
        {
            string[] strAnalys = new string[max];
            for (int i = 0; i < max; i++)
            {
                strAnalys[i] = "AnalysisB_" + i;
            }

            return CreateTestAnalysis(ma, strAnalys);
        }

        /// <summary>
        /// Creates one insert action per name, in the order of strAnalys, and returns them without
        /// executing any of them.
        /// </summary>
        private AnalysisAction[] CreateTestAnalysis(MethodAction ma, string[] strAnalys)
        {
            AnalysisAction[] anaArray = new AnalysisAction[strAnalys.Length];
            for (int i = 0; i < strAnalys.Length; i++)
            {
                string name = strAnalys[i];
                // Each factory call yields a new action object, so each analysis has its own Data
                // entries.
                AnalysisAction anaTest = updater.ActionsFactory.CreateAnalysisInsertAction();
                anaTest.Data["Name"] = name;
                // The value stored is the MethodAction object itself, not a numeric ID.
                anaTest.Data["methodID"] = ma;
                anaTest.Data["Info"] = "Some Information for " + name;
                anaTest.Data["Summary"] = "Some Summary Text for " + name;
                

                anaArray[i] = anaTest;
            }

            return anaArray;

        }

        /// <summary>
        /// Builds one LC method insert action. iIndex makes the name and inlet text distinct; for
        /// example, iIndex 3 gives "MyLCMethod_3" and "pump_3".
        /// </summary>
        private MethodAction CreateTestMethod(ColumnAction ca, int iIndex)
        {
            MethodAction methodTest = updater.ActionsFactory.CreateMethodInsertAction();
            // A new GUID is generated on every call, so two methods built with the same iIndex
            // still get different GUID strings.
            Guid g = Guid.NewGuid();
            methodTest.Data["GUID"] = g.ToString();
            methodTest.Data["Name"] = "MyLCMethod_" + Convert.ToString(iIndex);
            // ColumnID holds the ColumnAction object rather than an integer key.
            methodTest.Data["ColumnID"] = ca;
            methodTest.Data["GC"] = false;
            methodTest.Data["InletType"] = "pump_" + Convert.ToString(iIndex);
            methodTest.Data["AutosamplerType"] = "autosampler";
            methodTest.Data["DetectorType1"] = "detector1";
            methodTest.Data["DetectorType2"] = "detector2";
            methodTest.Data["Summary"] = "Some Summary Text";
            methodTest.Data["Advice"] = "Advice";

            return methodTest;
        }

        /// <summary>
        /// Creates a method blob insert action for ma. It encodes a fixed eight-byte array with
        /// UUEncoding.uuEncode and stores the resulting string as Blob.
        /// </summary>
        private void CreateTestMethodBlobs(MethodAction ma)
        {
            byte[] blob1 = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 };
            string blob = UUEncoding.uuEncode(blob1);

            MethodBlobAction mb = updater.ActionsFactory.CreateMethodBlobInsertAction();
            mb.Data["Extension"] = "w2000";
            mb.Data["MethodID"] = ma;
            // The encoded string, not the raw bytes, is what is stored here as the Blob value.
            mb.Data["Blob"] = blob;
        }

        /// <summary>
        /// Makes one blob action per method, in array order.
        /// </summary>
        private void CreateASMSMethodBlobs(MethodAction[] methods)
        {
            foreach (MethodAction ma in methods)
            {
                CreateTestMethodBlobs(ma);
            }
        }

        /// <summary>
        /// Forwards unchanged to CreateASMSMethodBlobs.
        /// </summary>
        private void CreateASMSDummyMethodBlobs(MethodAction[] methods)
        {
            CreateASMSMethodBlobs(methods);
        }

        #endregion
    }

}
