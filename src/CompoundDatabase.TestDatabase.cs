/*
 * Fills the database with generated sample data through the shared updater field.
 * CreateTestDatabase builds a fresh DBUpdater, then creates groups, columns, two methods with
 * their blobs and analyses, and compound types. For each of n indices it then makes one MRM
 * compound and one SIR compound. Each compound gets ion details for randomly drawn ion modes and
 * its acquisition details, plus a quantitation entry when chance places it in an analysis. Every
 * row is an action from updater.ActionsFactory, and rows point at one another by storing action
 * objects in ID fields. The actions are run together by the single RunActions call at the end.
 */
namespace CompoundDatabaseClassLibrary
{
    using System;
    using CompoundDatabaseClassLibrary.Actions;
    using MassSpectrometerClassLibrary;
    using SQLControl;
    using UtilityClassLibrary;
    public partial class CompoundDatabase : IDisposable
    {
        /// <summary>
        /// Creates three chemistries, two lengths, two diameters, two particle sizes and four LC
        /// columns built from them. It returns only the first column, which CreateTestDatabase
        /// passes to both methods. The other three columns are still created through the factory.
        /// </summary>
        private ColumnAction CreateTestColumns()
        {
            ColumnChemistryAction cChem = updater.ActionsFactory.CreateColumnChemistryInsertAction();
            cChem.Data["Name"] = "C18";
            cChem.Data["GC"] = false;
            ColumnChemistryAction cChem2 = updater.ActionsFactory.CreateColumnChemistryInsertAction();
            cChem2.Data["Name"] = "C8";
            cChem2.Data["GC"] = false;
            ColumnChemistryAction cChem3 = updater.ActionsFactory.CreateColumnChemistryInsertAction();
            cChem3.Data["Name"] = "C4";
            cChem3.Data["GC"] = false;

            ColumnLengthAction cLen1 = updater.ActionsFactory.CreateColumnLengthInsertAction();
            cLen1.Data["Name"] = "100mm";
            cLen1.Data["GC"] = false;
            ColumnLengthAction cLen2 = updater.ActionsFactory.CreateColumnLengthInsertAction();
            cLen2.Data["Name"] = "150mm";
            cLen2.Data["GC"] = false;

            ColumnDiameterAction cDia1 = updater.ActionsFactory.CreateColumnDiameterInsertAction();
            cDia1.Data["Name"] = "1mm";
            cDia1.Data["GC"] = false;
            ColumnDiameterAction cDia2 = updater.ActionsFactory.CreateColumnDiameterInsertAction();
            cDia2.Data["Name"] = "4.6mm";
            cDia2.Data["GC"] = false;

            ColumnParticleAction cPart1 = updater.ActionsFactory.CreateColumnParticleInsertAction();
            cPart1.Data["Name"] = "3.5µm";
            cPart1.Data["GC"] = false;
            ColumnParticleAction cPart2 = updater.ActionsFactory.CreateColumnParticleInsertAction();
            cPart2.Data["Name"] = "5.0µm";
            cPart2.Data["GC"] = false;

            ColumnAction cA;
            // The chained assignment keeps the first column in cA1 while cA is reused for the next
            // three, so the return value is this column and not the last one built.
            ColumnAction cA1 = cA = updater.ActionsFactory.CreateColumnInsertAction();
            cA.Data["Name"] = "Symmetry® C18 1.0x150mm 3.5µm";
            // The chemistry action object itself is stored in the ID field, which links the column
            // to the chemistry created above. The other ID fields link length, diameter and
            // particle size the same way.
            cA.Data["ChemistryID"] = cChem;
            cA.Data["LengthID"] = cLen2;
            cA.Data["DiameterID"] = cDia1;
            cA.Data["ParticleID"] = cPart1;
            cA.Data["GC"] = false;
            cA.Data["PartNo"] = "WAT106056";
            cA.Data["Info"] = "";

            cA = updater.ActionsFactory.CreateColumnInsertAction();
            cA.Data["Name"] = "Symmetry® C18 1.0x150mm 3.5µm";
            cA.Data["ChemistryID"] = cChem2;
            cA.Data["LengthID"] = cLen1;
            cA.Data["DiameterID"] = cDia2;
            cA.Data["ParticleID"] = cPart1;
            cA.Data["GC"] = false;
            cA.Data["PartNo"] = "WAT066204";
            cA.Data["Info"] = "";

            cA = updater.ActionsFactory.CreateColumnInsertAction();
            cA.Data["Name"] = "Symmetry300™ C18 1.0x150mm 3.5µm";
            cA.Data["ChemistryID"] = cChem3;
            cA.Data["LengthID"] = cLen2;
            cA.Data["DiameterID"] = cDia1;
            cA.Data["ParticleID"] = cPart1;
            cA.Data["GC"] = false;
            cA.Data["PartNo"] = "186000276";
            cA.Data["Info"] = "";

            cA = updater.ActionsFactory.CreateColumnInsertAction();
            cA.Data["Name"] = "Symmetry300™ C18 1.0x150mm 3.5µm";
            cA.Data["ChemistryID"] = cChem;
            cA.Data["LengthID"] = cLen2;
            cA.Data["DiameterID"] = cDia2;
            cA.Data["ParticleID"] = cPart2;
            cA.Data["GC"] = false;
            cA.Data["PartNo"] = "WAT106157";
            cA.Data["Info"] = "";

            return cA1;
        }

        /// <summary>
        /// Builds one compound insert action with a name from compoundID and sPostFix and a random
        /// formula, mass and CAS number, then adds random group memberships. Example: compoundID 42
        /// with "MRM_1" gives the name "Compound00042_MRM_1".
        /// </summary>
        private CompoundAction CreateTestCompound(Random rand, int compoundID, string sPostFix)
        {
            var sb = new System.Text.StringBuilder();
            // The format pads the ID to five digits. CreateTestDatabase reuses the same index in
            // its MRM and SIR loops, so the postfix is all that tells those names apart.
            sb.AppendFormat("Compound{0:00000}_{1}", compoundID, sPostFix);
            string sName = sb.ToString();

            sb = new System.Text.StringBuilder();
            // The element counts fall in 2..12 carbon, 2..5 oxygen and 2..26 hydrogen, since
            // GetRandomInt includes both bounds.
            sb.AppendFormat("C{0}O{1}H{2}", GetRandomInt(rand, 2, 12), GetRandomInt(rand, 2, 5),
                GetRandomInt(rand, 2, 26));
            string sFormula = sb.ToString();

            sb = new System.Text.StringBuilder();
            // The mass is a float in [2, 700) written out as a string, not stored as a number.
            sb.AppendFormat("{0}", GetRandomSingle(rand, 2, 700));
            string sMass = sb.ToString();

            string sCas = GenerateRandomCAS(rand);

            sb = new System.Text.StringBuilder();
            sb.AppendFormat("Compound {0}", compoundID);
            string sInfo = sb.ToString();

            string sStructure = "Some sort of structure string TBD";

            CompoundAction c = updater.ActionsFactory.CreateCompoundInsertAction();
            c.Data["Name"] = sName;
            c.Data["Formula"] = sFormula;
            c.Data["Mass"] = sMass;
            c.Data["CAS"] = sCas;
            c.Data["Info"] = sInfo;
            c.Data["Structure"] = sStructure;
            AddGroupMembership(rand, c);
            return c;
        }

        /// <summary>
        /// Adds zero to five CompoundsInGroups rows for compound c. Each pass draws the next
        /// GroupID strictly below the current one, so no GroupID repeats and the loop always ends.
        /// Example: a first draw of 4 adds group 4, a draw of 2 adds group 2, then a draw from 0..1
        /// either adds group 1 or stops.
        /// </summary>
        private void AddGroupMembership(Random rand, CompoundAction c)
        {
            int groupCount = GetRandomInt(rand, 0, 5);
            while (groupCount > 0)
            {
                CompoundsInGroupsAction cig = updater.ActionsFactory.CreateCompoundInGroupsInsertAction();
                cig.Data["CompoundID"] = c;
                // GroupID is a plain integer from 1..5, not one of the group actions from
                // CreateTestGroups.
                cig.Data["GroupID"] = groupCount;
                if (groupCount > 1)
                {
                    // For groupCount of 2 or more the range 0..groupCount-1 is not empty, so
                    // GetRandomInt does not hit its zero-range case here. A draw of 0 ends the
                    // loop.
                    groupCount = GetRandomInt(rand, 0, groupCount - 1);
                }
                else
                {
                    groupCount = 0;
                }
            }
        }

        /// <summary>
        /// Generates a random CAS-style number.
        /// </summary>
        /// <param name="rand">
        /// </param>
        /// <returns>
        /// A random CAS-style number.
        /// </returns>
        private string GenerateRandomCAS(Random rand)
        {
            var sb = new System.Text.StringBuilder();
            // The first part is 1..10000 and the second 0..99, and the second part is not
            // zero-padded. A p2 of 7 yields "p1-7-7".
            int p1 = GetRandomInt(rand, 1, 10000);
            // Builds a check digit from the digits of p2, weighted 1, 2, ... from the rightmost
            // digit. It then adds the digits of that sum, continuing the weights. Example: p2 =
            // 58 gives 8*1 + 5*2 = 18, then 18 + 8*3 + 1*4 = 46, and 46 % 10 = 6, giving
            // "p1-58-6".
            int p2 = GetRandomInt(rand, 0, 99);
            int result = 0;

            int i = p2, j = 1;
            // When p2 is 0 neither loop runs and the check digit is 0.
            while (i > 0)
            {
                result += (i % 10) * j;
                i /= 10;
                j++;
            }
            // The second loop goes on from the current weight j and adds to the sum built so far,
            // not to a fresh total.
            i = result;
            while (i > 0)
            {
                result += (i % 10) * j;
                i /= 10;
                j++;
            }
            result %= 10;
            sb.AppendFormat("{0}-{1}-{2}", p1, p2, result);
            return sb.ToString();
        }

        /// <summary>
        /// Adds five groups with names "Group10" to "Group99" and the same info text. Names are
        /// drawn on their own, so two of the five can match. This method uses its own Random and
        /// not the one CreateTestDatabase creates.
        /// </summary>
        private void CreateTestGroups()
        {
            var rand = new Random();
            for (int i = 0; i < 5; i++)
            {
                string groupName = "Group" + Convert.ToString(GetRandomInt(rand, 10, 99));
                string info = "Info <some text>";
                GroupAction g = updater.ActionsFactory.CreateGroupInsertAction();
                g.Data["Name"] = groupName;
                g.Data["Info"] = info;
            }
        }

        /// <summary>
        /// Creates SIR ion details for a compound, one per ion mode drawn, with one to five SIR
        /// acquisition details each. It joins each ion details row to analyses by chance and adds a
        /// quantitation entry for any row that joined at least one analysis.
        /// </summary>
        private void CreateTestSIRAcquisitionDetails(
            Random rand,
            CompoundAction compound,
            MethodAction method,
            AnalysisAction[] analyses,
            int hit)
        {
            int numIonModes = InstrumentClass.AllowedIonModes.Length;
            // The count of ion modes is 1..numIonModes. When AllowedIonModes has one entry,
            // GetRandomInt(rand, 1, 1) returns 0 and no ion details are created.
            int toAdd = GetRandomInt(rand, 1, numIonModes);

            // A working copy of the allowed modes. Each pick removes its mode, so no ion mode is
            // used twice for one compound.
            var ionModes = new System.Collections.Generic.List<int>(InstrumentClass.AllowedIonModes.Length);
            for (int f = 0; f < numIonModes; f++)
            {
                ionModes.Add(InstrumentClass.AllowedIonModes[f]);
            }

            float sirMass = GetRandomSingle(rand, 50, 800);
            int hitThreshold = (int)(hit * 0.99);

            for (int n = 0; n < toAdd; n++)
            {
                // When one mode remains, GetRandomInt(rand, 0, 0) returns 0, which is the correct
                // index.
                int randomIndex = GetRandomInt(rand, 0, ionModes.Count - 1);
                int ionModeID = ionModes[randomIndex];
                ionModes.RemoveAt(randomIndex);
                int numMasses = GetRandomInt(rand, 1, 5);
                // The array always has five slots, one for each AcquisitionDetails field. Only the
                // first numMasses are filled, so the rest stay null. CreateTestQuanEntry relies on
                // that null to count them.
                SIRAcquisitionDetailsAction[] details = new SIRAcquisitionDetailsAction[5];
                for (int j = 0; j < numMasses; j++)
                {
                    details[j] = updater.ActionsFactory.CreateSIRAcquisitionDetailsInsertAction();
                    // Truncates to three decimals, for example 123.45678 becomes 123.456. Every
                    // SIR mass for this compound takes the same value, sirMass.
                    float mass = (int)(sirMass * 1000f) / 1000f;
                    details[j].Data["Mass"] = mass;
                    // Each SIR entry gets its own cone voltage in 10..50, even though the masses
                    // match.
                    details[j].Data["CV"] = GetRandomInt(rand, 10, 50);
                }
                IonDetailsAction ionDetails = updater.ActionsFactory.CreateIonDetailsInsertAction();
                ionDetails.Data["CompoundID"] = compound;
                ionDetails.Data["IonModeID"] = ionModeID;
                ionDetails.Data["Type"] = (int)TransMode.TM_SIR;
                // Unused slots pass null, so an ion details row has one to five acquisition links
                // filled in order from the first.
                ionDetails.Data["AcquisitionDetails1"] = details[0];
                ionDetails.Data["AcquisitionDetails2"] = details[1];
                ionDetails.Data["AcquisitionDetails3"] = details[2];
                ionDetails.Data["AcquisitionDetails4"] = details[3];
                ionDetails.Data["AcquisitionDetails5"] = details[4];
                ionDetails.Data["SpectrumID"] = 0;

                bool madeCI = false;
                for (int j = 0; j < analyses.Length; j++)
                {
                    // A compound joins an analysis only when the roll lands above 99% of hit. With
                    // hit = 500, hitThreshold = 495, so 5 of the 500 values qualify, about a 1%
                    // chance per analysis. With hit = 1, hitThreshold = 0 and GetRandomInt(rand, 1,
                    // 1) returns 0, so nothing is ever added.
                    if (GetRandomInt(rand, 1, hit) > hitThreshold)
                    {
                        CompoundsInAnalysisAction cia = updater.ActionsFactory.CreateCompoundsInAnalysisInsertAction();
                        cia.Data["AnalysisID"] = analyses[j];
                        cia.Data["IonDetailsID"] = ionDetails;
                        madeCI = true;
                        // Only hits on the second analysis are written to the debug output.
                        if (j == 1)
                        {
                            QPDebug.WriteLine("Anal : " + analyses[j].Data["Name"] + " - " + compound.Data["Name"]);
                        }
                    }
                }

                // A quantitation entry is made once per ion details row, however many analyses it
                // joined. A row that joined none gets none.
                if (madeCI)
                {
                    CreateTestQuanEntry(rand, method, ionDetails, details);
                }
            }
        }

        /// <summary>
        /// Works the same way as the SIR version but builds MRM transitions. Each has a parent mass
        /// shared across the compound, its own product mass, and a cone voltage and collision
        /// energy in 10..50. It sets no SpectrumID.
        /// </summary>
        private void CreateTestMRMAcquisitionDetails(
            Random rand,
            CompoundAction compound,
            MethodAction method,
            AnalysisAction[] analyses,
            int hit)
        {
            int numIonModes = InstrumentClass.AllowedIonModes.Length;
            int toAdd = GetRandomInt(rand, 1, numIonModes);

            var ionModes = new System.Collections.Generic.List<int>(InstrumentClass.AllowedIonModes.Length);
            for (int f = 0; f < numIonModes; f++)
            {
                ionModes.Add(InstrumentClass.AllowedIonModes[f]);
            }

            // The parent mass is drawn once, so every transition of every ion mode for this
            // compound shares it.
            float parentMD = GetRandomSingle(rand, 50, 800);

            int hitThreshold = (int)(hit * 0.99);

            for (int n = 0; n < toAdd; n++)
            {
                int randomIndex = GetRandomInt(rand, 0, ionModes.Count - 1);
                int ionModeID = ionModes[randomIndex];
                ionModes.RemoveAt(randomIndex);
                int numMasses = GetRandomInt(rand, 1, 5);
                MRMAcquisitionDetailsAction[] details = new MRMAcquisitionDetailsAction[5];
                for (int j = 0; j < numMasses; j++)
                {
                    // The product mass lies in [10, parentMD). Since parentMD is at least 50, the
                    // range is never empty.
                    float prodMD = GetRandomSingle(rand, 10, parentMD);
                    details[j] = updater.ActionsFactory.CreateMRMAcquisitionDetailsInsertAction();
                    // Both masses are cut to three decimals by truncation toward zero, for example
                    // 456.7891 becomes 456.789.
                    float parentMass = (int)(parentMD * 1000f) / 1000f;
                    float prodMass = (int)(prodMD * 1000f) / 1000f;
                    details[j].Data["ParentMass"] = parentMass;
                    details[j].Data["ProductMass"] = prodMass;
                    details[j].Data["CV"] = GetRandomInt(rand, 10, 50);
                    details[j].Data["CE"] = GetRandomInt(rand, 10, 50);
                }
                IonDetailsAction ionDetails = updater.ActionsFactory.CreateIonDetailsInsertAction();
                ionDetails.Data["CompoundID"] = compound;
                ionDetails.Data["IonModeID"] = ionModeID;
                ionDetails.Data["Type"] = (int)TransMode.TM_MRM;
                ionDetails.Data["AcquisitionDetails1"] = details[0];
                ionDetails.Data["AcquisitionDetails2"] = details[1];
                ionDetails.Data["AcquisitionDetails3"] = details[2];
                ionDetails.Data["AcquisitionDetails4"] = details[3];
                ionDetails.Data["AcquisitionDetails5"] = details[4];

                bool madeCI = false;
                for (int j = 0; j < analyses.Length; j++)
                {
                    // Each analysis gets its own roll, so one ion details row can join several
                    // analyses or none.
                    if (GetRandomInt(rand, 1, hit) > hitThreshold)
                    {
                        CompoundsInAnalysisAction cia = updater.ActionsFactory.CreateCompoundsInAnalysisInsertAction();
                        cia.Data["AnalysisID"] = analyses[j];
                        cia.Data["IonDetailsID"] = ionDetails;
                        madeCI = true;
                    }
                }

                if (madeCI)
                {
                    CreateTestQuanEntry(rand, method, ionDetails, details);
                }
            }
        }

        /// <summary>
        /// Adds a quantitation entry for an ion details row under a method, with up to as many quan
        /// ions as there are acquisition details. It accepts SIR or MRM arrays because array
        /// covariance lets the typed arrays pass as DBAction[].
        /// </summary>
        private void CreateTestQuanEntry(Random rand, MethodAction method, IonDetailsAction ionDetails, DBAction[] acquisitionDetails)
        {
            QuanIonDetailsAction[] quanIonDetails = new QuanIonDetailsAction[5];

            int acquisitionDetailsCount = 0;
            // Counts filled slots up to the first null. Because callers fill the array from index
            // 0, this equals their numMasses.
            for (int i = 0; i < acquisitionDetails.Length; i++)
            {
                if (acquisitionDetails[i] == null)
                {
                    break;
                }
                acquisitionDetailsCount++;
            }

            // quanIonCount can be 0, which gives an entry with no quan ions. Example: with 3
            // acquisition details it is 0..3.
            int quanIonCount = GetRandomInt(rand, 0, acquisitionDetailsCount);

            for (int i = 0; i < quanIonCount; i++)
            {
                if (acquisitionDetails[i] != null)
                {
                    QuanIonDetailsAction quanIon = updater.ActionsFactory.CreateQuanIonDetailsInsertAction();
                    // Only the first quan ion is the main one, and its ratio is fixed at 1. The
                    // others get a ratio in [0.001, 2).
                    quanIon.Data["Main"] = i == 0;
                    quanIon.Data["Ratio"] = i == 0 ? 1f : GetRandomSingle(rand, 0.001f, 2);
                    quanIon.Data["UseInResponse"] = true;
                    quanIon.Data["AcquisitionDetailsID"] = acquisitionDetails[i];
                    quanIonDetails[i] = quanIon;
                }
            }

            QuantitationDetailsAction cQuan = updater.ActionsFactory.CreateQuantitationDetailsInsertAction();
            cQuan.Data["MethodID"] = method;
            cQuan.Data["IonDetailsID"] = ionDetails;
            // The type ID range 1..6 has as many values as the six types CreateTestCompoundTypes
            // adds.
            cQuan.Data["CompoundTypeID"] = GetRandomInt(rand, 1, 6);
            cQuan.Data["UseRRT"] = false;
            cQuan.Data["RT"] = GetRandomSingle(rand, 0.001f, 2);
            cQuan.Data["RRT"] = 0f;
            cQuan.Data["RRTRefID"] = 0;
            cQuan.Data["IS1ID"] = 0;
            cQuan.Data["IS2ID"] = 0;
            cQuan.Data["IS3ID"] = 0;
            cQuan.Data["IS4ID"] = 0;
            cQuan.Data["IS5ID"] = 0;
            cQuan.Data["IS6ID"] = 0;
            cQuan.Data["CalRefID"] = 0;
            // Slots beyond quanIonCount are null and pass through as null links.
            cQuan.Data["QuanIonDetails1ID"] = quanIonDetails[0];
            cQuan.Data["QuanIonDetails2ID"] = quanIonDetails[1];
            cQuan.Data["QuanIonDetails3ID"] = quanIonDetails[2];
            cQuan.Data["QuanIonDetails4ID"] = quanIonDetails[3];
            cQuan.Data["QuanIonDetails5ID"] = quanIonDetails[4];
            cQuan.Data["UsePPM"] = false;
            cQuan.Data["MassWindow"] = 0f;
        }

        /// <summary>
        /// Adds six compound types, reusing one variable for each factory call. Their order matches
        /// the CompoundTypeID range that CreateTestQuanEntry draws from.
        /// </summary>
        private void CreateTestCompoundTypes()
        {
            CompoundTypeAction ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "Internal Standard";
            ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "Deuterated Standard";
            ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "Regulated Compound";
            ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "Unregulated Compound";
            ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "Recovery Standard";
            ct = updater.ActionsFactory.CreateCompoundTypeInsertAction();
            ct.Data["Name"] = "High Risk Compound";
        }

        /// <summary>
        /// Creates a test database; returns false when the build or the run fails.
        /// </summary>
        /// <param name="n">
        /// </param>
        public bool CreateTestDatabase(int n)
        {
            try
            {
                // A new updater is created before any other step because every Create method below
                // builds its actions through updater.ActionsFactory.
                updater = new DBUpdater(this, null);

                var rand = new Random();

                CreateTestGroups();
                // Columns must exist before the methods, since each method is built from the
                // returned column. Analyses are built on the methods that follow.
                ColumnAction col = CreateTestColumns();
                MethodAction method = CreateTestMethod(col, 1);
                CreateTestMethodBlobs(method);
                MethodAction method2 = CreateTestMethod(col, 2);
                CreateTestMethodBlobs(method2);
                CreateTestCompoundTypes();

                AnalysisAction[] analyses = CreateTestAnalysis(method, 100);
                AnalysisAction[] analyses2 = CreateTestAnalysis2(method2, 100);

                // The ion mode table is read after the setup actions are created and before any
                // compound gets ion details.
                ionModeTable.ReadEntireTable(db);

                // Runs for i from 1 to n. Even indices go to the first method and its analyses,
                // odd ones to the second. An n of 0 or less creates no compounds, and each full
                // run creates 2n compounds in all.
                for (int i = 1; i < n + 1; i++)
                {
                    if ((i % 2) == 0)
                    {
                        CompoundAction c1 = CreateTestCompound(rand, i, "MRM_1");
                        // Passing n / 2 as hit controls how often a compound lands in an analysis:
                        // about one chance in n / 2 while n / 2 is below 100 (one in two for n of
                        // 4 or 5), about 1% for a larger n, and none for n of 3 or less.
                        CreateTestMRMAcquisitionDetails(rand, c1, method, analyses, (n / 2));
                    }
                    else
                    {
                        CompoundAction c1 = CreateTestCompound(rand, i, "MRM_2");
                        CreateTestMRMAcquisitionDetails(rand, c1, method2, analyses2, (n / 2));
                    }
                }

                // A second pass over the same indices makes the SIR compounds with the same even
                // and odd split.
                for (int i = 1; i < n + 1; i++)
                {
                    if ((i % 2) == 0)
                    {
                        CompoundAction c1 = CreateTestCompound(rand, i, "SIR_1");
                        CreateTestSIRAcquisitionDetails(rand, c1, method, analyses, (n / 2));
                    }
                    else
                    {
                        CompoundAction c1 = CreateTestCompound(rand, i, "SIR_2");
                        CreateTestSIRAcquisitionDetails(rand, c1, method2, analyses2, (n / 2));
                    }
                }

                // A failure leaves the database without the queued rows and returns false.
                return updater.RunActions();
            }
            catch (Data.ActionDataException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /* Creates a random int between min and max (inclusive) */

        private int GetRandomInt(Random r, int min, int max)
        {
            int iVal = max - min;
            if (iVal <= 0)
            {
                return 0;
            }
            return min + (r.Next() % (iVal + 1));
        }

        /* Creates a random float between min and max */

        private float GetRandomSingle(Random r, float min, float max)
        {
            // NextDouble is in [0, 1), so the result lies in [min, max). Example: min 2, max 700
            // with fraction 0.5 gives 351. A range of zero or less returns 0.
            float range = max - min;
            if (range <= 0)
            {
                return 0;
            }
            float fraction = (float)r.NextDouble();
            return min + (fraction * range);
        }

        #region Properties

        /// <summary>
        /// Gets FileName.
        /// </summary>
        public string FileName
        {
            get
            {
                // Reads the file name from the db field, so db must be set before this is read.
                return this.db.FileName;
            }
        }

        #endregion
    }
}
