/*
 * Drives DBUpdater, the actions factory, the two seeders, OrphanManager and ActionDataManager
 * against a fresh TempDatabase per test, then checks the rows by SQL. Actions made through an
 * updater's ActionsFactory are queued on that updater at creation. A Data field may hold another
 * queued action or its Data, and RunActions turns it into that row's new ID. A successful
 * RunActions writes every queued action, calls the updater's delegate once and empties the queue.
 * A failing run returns false, keeps none of its writes and leaves the queue empty. Console output
 * is captured through Stderr, which relies on the assembly-wide setting that stops tests from
 * running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CompoundDatabaseClassLibrary.Actions;
using Xunit;

namespace CompoundDatabaseClassLibrary.Tests
{
    /// <summary>
    /// Changes written through DBUpdater and the Actions classes.
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>
        /// Runs the query and joins the first row's columns with "|", writing a null cell as
        /// "NULL", so a row (3, null, "x") gives "3|NULL|x". The query must return at least one
        /// row, because only row 0 is read.
        /// </summary>
        private static string Row(TempDatabase t, string sql)
        {
            object[,] r = t.Query(sql);
            return string.Join("|", Enumerable.Range(0, r.GetLength(1)).Select(c => r[0, c] ?? "NULL"));
        }

        /// <summary>
        /// Swaps Console.Error for a StringWriter while the action runs. The finally restores the
        /// old writer even when an assertion inside the action throws, so later tests still write
        /// to the real stream.
        /// </summary>
        private static List<string> Stderr(Action action)
        {
            TextWriter old = Console.Error;
            StringWriter w = new StringWriter();
            Console.SetError(w);
            try { action(); } finally { Console.SetError(old); }
            // Splits on '\n' and trims a trailing '\r', so either line ending gives the same list:
            // "A\r\nB\n" becomes ["A", "B", ""].
            return w.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        }

        [Fact]
        public void QueuedInsertsUpdatesAndDeletesRunWithReferencesResolved()
        {
            using (var t = new TempDatabase())
            {
                int calls = 0;
                var progress = new List<float>();
                // The delegate counts completed runs; the assertions after each run show it is
                // called once per successful RunActions.
                var updater = new DBUpdater(t.Db, () => calls++);
                updater.ProgressUpdater = p => progress.Add(p);
                // Progress is mapped onto the range 10 to 12, and the values are collected so that
                // both the count and the positions of the reports can be checked.
                updater.SetProgressUpdateRange(10, 12);
                var f = updater.ActionsFactory;
                // The link is queued before the rows it points at.
                var link = f.CreateCompoundInGroupsInsertAction();
                var compound = f.CreateCompoundInsertAction();
                var herbicide = f.CreateGroupInsertAction();
                var insecticide = f.CreateGroupInsertAction();
                var dropped = f.CreateGroupInsertAction();
                // The link's fields hold the compound and group actions themselves rather than
                // IDs. They only get real IDs once those inserts have run, even though the link
                // was queued first.
                link.Data["CompoundID"] = compound;
                link.Data["GroupID"] = herbicide;
                compound.Data["Name"] = "Atrazine";
                herbicide.Data["Name"] = "Herbicide";
                insecticide.Data["Name"] = "Insecticide";
                dropped.Data["Name"] = "Dropped";
                // Only the dropped group leaves the queue; the link, the compound and the two
                // other group inserts remain, which gives the count of four.
                updater.RemoveAction(dropped);
                Assert.False(updater.ContainsAction(dropped, ActionType.INSERT));
                Assert.Equal(4, updater.GetActions().Count);

                Assert.True(updater.RunActions());
                Assert.Equal(1, calls);
                // Four actions over a range of 2: a report every second action.
                Assert.Equal(new[] { 11f, 12f }, progress);
                // Data.Reference holds the ID the run gave each inserted row, so the link's own ID
                // and both joined names must match.
                Assert.Equal(link.Data.Reference + "|Atrazine|Herbicide", Row(t, "SELECT l.CompoundsInGroupID, c.Name, g.Name FROM CompoundsInGroup l " +
                    "JOIN Compound c ON c.CompoundID = l.CompoundID JOIN Groups g ON g.GroupsID = l.GroupID"));
                // The Compound table has a single row here, so this query returns exactly one row,
                // and each reference equals the ID the database stored.
                Assert.Equal(compound.Data.Reference + "|" + herbicide.Data.Reference + "|" + insecticide.Data.Reference,
                    Row(t, "SELECT CompoundID, (SELECT GroupsID FROM Groups WHERE Name = 'Herbicide'), (SELECT GroupsID FROM Groups WHERE Name = 'Insecticide') FROM Compound"));
                Assert.Empty(updater.GetActions());

                // An update, a delete and an insert in one run.
                var rename = f.CreateCompoundUpdateAction();
                // An update names its row by an ID value already known, here the reference set by
                // the first run.
                rename.Data["CompoundID"] = compound.Data.Reference;
                rename.Data["Name"] = "Atrazine-D5";
                // The delete action is not kept in a variable; being made through the factory is
                // enough to queue it.
                f.CreateCompoundInGroupsDeleteAction().Data["CompoundsInGroupID"] = link.Data.Reference;
                f.CreateGroupInsertAction().Data["Name"] = "Triazines";
                Assert.True(updater.RunActions());
                Assert.Equal(2, calls);
                // The rename is applied, the link's delete leaves no CompoundsInGroup rows, and
                // the groups, sorted by name, now include the new insert.
                Assert.Equal("Atrazine-D5|0|Herbicide,Insecticide,Triazines", Row(t, "SELECT (SELECT Name FROM Compound), (SELECT COUNT(*) FROM CompoundsInGroup), " +
                    "(SELECT group_concat(Name) FROM (SELECT Name FROM Groups ORDER BY Name))"));

                // Cleared actions do not run.
                f.CreateGroupInsertAction().Data["Name"] = "Cleared";
                // Clear drops the queued insert. A run with nothing queued still succeeds, and the
                // group count stays at three.
                updater.Clear();
                Assert.True(updater.RunActions());
                Assert.Equal("3", Row(t, "SELECT COUNT(*) FROM Groups"));

                // Inserts taken off by type can be queued again.
                var again = f.CreateGroupInsertAction();
                again.Data["Name"] = "Again";
                // RemoveActions takes every queued insert off at once. The factory overload then
                // queues a new insert over the same data object, which must be cast because Data
                // is exposed through its base type.
                updater.RemoveActions(ActionType.INSERT);
                f.CreateGroupInsertAction((GroupData)again.Data);
                Assert.True(updater.RunActions());
                Assert.Equal("4", Row(t, "SELECT COUNT(*) FROM Groups"));

                // The same action applied straight through the database.
                var direct = new GroupAction(t.Db, ActionType.INSERT);
                direct.Data["Name"] = "Direct";
                Assert.True(t.Db.DoGroupAction(direct));
                Assert.Equal("Direct", Row(t, "SELECT Name FROM Groups WHERE GroupsID = " + direct.Data.Reference));
            }
        }

        [Fact]
        public void AsmsSeedWritesItsRowsWithRealReferences()
        {
            using (var t = new TempDatabase())
            {
                int calls = 0;
                // The seeder calls its delegate once on success.
                Assert.True(t.Db.CreateASMSDatabase(() => calls++));
                Assert.Equal(1, calls);
                // These are the expected row counts of the listed tables after the seed, in the
                // order of the table names below.
                Assert.Equal("12|2|1|2|1|1|6|6|6|382|764|759|759|1354|764|682", Row(t, "SELECT " + string.Join(", ",
                    new[] { "Groups", "Columns", "ColumnChemistry", "ColumnLength", "ColumnDiameter", "ColumnParticle", "Method", "MethodBlob", "Analysis",
                        "Compound", "IonDetails", "MrmAcquisitionDetails", "SirAcquisitionDetails", "QuanIonDetails", "QuantitationDetails", "CompoundsInAnalysis" }
                    .Select(n => "(SELECT COUNT(*) FROM " + n + ")"))));

                // Each seeded analysis is joined to its method and to that method's column, sorted
                // by analysis name so the six rows can be compared in a fixed order.
                object[,] analyses = t.Query("SELECT a.Name, m.Name, c.PartNo FROM Analysis a JOIN Method m ON m.MethodID = a.MethodID " +
                    "JOIN Columns c ON c.ColumnsID = m.ColumnID ORDER BY a.Name");
                Assert.Equal(new[] { "Waters Chloramphenicol Analysis - MRM|Cloramphenicol - 2|186002350", "Waters Chloramphenicol Analysis - SIR|Cloramphenicol - 1|186002350",
                    "Waters Nitrofurans Analysis - MRM|Nitrofurans - 2|186002352", "Waters Nitrofurans Analysis - SIR|Nitrofurans - 1|186002352",
                    "Waters Pesticides Analysis - MRM|Pesticides - 2|186002352", "Waters Pesticides Analysis - SIR|Pesticides - 1|186002352" },
                    Enumerable.Range(0, 6).Select(i => analyses[i, 0] + "|" + analyses[i, 1] + "|" + analyses[i, 2]));

                // Every reference column holds the ID of an existing row of the right table.
                Assert.Equal("0", Row(t, "SELECT " +
                    "(SELECT COUNT(*) FROM Columns WHERE ChemistryID NOT IN (SELECT ColumnChemistryID FROM ColumnChemistry) OR LengthID NOT IN (SELECT ColumnLengthID FROM ColumnLength) " +
                    "OR DiameterID NOT IN (SELECT ColumnDiameterID FROM ColumnDiameter) OR ParticleID NOT IN (SELECT ColumnParticleID FROM ColumnParticle)) + " +
                    "(SELECT COUNT(*) FROM MethodBlob WHERE MethodID NOT IN (SELECT MethodID FROM Method)) + " +
                    "(SELECT COUNT(*) FROM CompoundsInGroup WHERE CompoundID NOT IN (SELECT CompoundID FROM Compound) OR GroupID NOT IN (SELECT GroupsID FROM Groups)) + " +
                    "(SELECT COUNT(*) FROM IonDetails WHERE CompoundID NOT IN (SELECT CompoundID FROM Compound) OR AcquisitionDetails1 NOT IN " +
                    "(SELECT AcquisitionDetailsID FROM MrmAcquisitionDetails WHERE Type = 2 UNION SELECT AcquisitionDetailsID FROM SirAcquisitionDetails WHERE Type = 1)) + " +
                    "(SELECT COUNT(*) FROM QuantitationDetails q JOIN IonDetails i ON i.IonDetailsID = q.IonDetailsID LEFT JOIN QuanIonDetails a ON a.QuanIonDetailsID = q.QuanIonDetails1ID " +
                    "WHERE q.MethodID NOT IN (SELECT MethodID FROM Method) OR a.AcquisitionDetailsID != i.AcquisitionDetails1 OR (q.QuanIonDetails1ID IS NOT NULL AND a.QuanIonDetailsID IS NULL)) + " +
                    "(SELECT COUNT(*) FROM CompoundsInAnalysis c JOIN Analysis a ON a.AnalysisID = c.AnalysisID JOIN QuantitationDetails q ON q.IonDetailsID = c.IonDetailsID WHERE q.MethodID != a.MethodID)"));
                // In IonDetails, Type 2 pairs with MrmAcquisitionDetails, the same pairing the
                // integrity check above uses. This checks one compound's group and the values of
                // its first MRM transition.
                Assert.Equal("Antibiotics|321|152.1|30|18", Row(t, "SELECT g.Name, m.ParentMass, m.ProductMass, m.CV, m.CE FROM Compound c " +
                    "JOIN CompoundsInGroup l ON l.CompoundID = c.CompoundID JOIN Groups g ON g.GroupsID = l.GroupID " +
                    "JOIN IonDetails i ON i.CompoundID = c.CompoundID AND i.Type = 2 JOIN MrmAcquisitionDetails m ON m.AcquisitionDetailsID = i.AcquisitionDetails1 WHERE c.Name = 'Chloramphenicol'"));
                // Each transition loses mass from a precursor no lighter than the compound's ion.
                Assert.Equal("0", Row(t, "SELECT COUNT(*) FROM IonDetails i JOIN Compound c ON c.CompoundID = i.CompoundID JOIN MrmAcquisitionDetails m " +
                    "ON m.AcquisitionDetailsID IN (i.AcquisitionDetails1, i.AcquisitionDetails2) WHERE i.Type = 2 AND (m.ProductMass >= m.ParentMass OR m.ParentMass < c.Mass - 1.5)"));
                // Spot-checks the formula, mass and CAS number the seed stores for one compound.
                Assert.Equal("C12H10ClN3O|247.0512|68157-60-8", Row(t, "SELECT Formula, Mass, CAS FROM Compound WHERE Name = 'Forchlorfuron'"));
            }
        }

        [Fact]
        public void TestSeedWritesNCompoundsForMrmAndNForSir()
        {
            using (var t = new TempDatabase())
            {
                // Four compounds each get an MRM and a SIR row; in the names, odd numbers end in 2
                // and even numbers end in 1.
                Assert.True(t.Db.CreateTestDatabase(4));
                object[,] names = t.Query("SELECT Name FROM Compound ORDER BY Name");
                Assert.Equal(new[] { "Compound00001_MRM_2", "Compound00001_SIR_2", "Compound00002_MRM_1", "Compound00002_SIR_1",
                    "Compound00003_MRM_2", "Compound00003_SIR_2", "Compound00004_MRM_1", "Compound00004_SIR_1" },
                    Enumerable.Range(0, names.GetLength(0)).Select(i => names[i, 0]));
                // The last count is zero because every IonDetails row belongs to a compound that
                // was written.
                Assert.Equal("5|6|2|2|200|0", Row(t, "SELECT (SELECT COUNT(*) FROM Groups), (SELECT COUNT(*) FROM CompoundType), (SELECT COUNT(*) FROM Method), " +
                    "(SELECT COUNT(*) FROM MethodBlob), (SELECT COUNT(*) FROM Analysis), " +
                    "(SELECT COUNT(*) FROM IonDetails WHERE CompoundID NOT IN (SELECT CompoundID FROM Compound))"));
            }
        }

        [Fact]
        public void SeedersReportARunThatFailsAndWriteNothing()
        {
            using (var t = new TempDatabase())
            {
                // Dropping a table the seeders write to makes both of them fail part way through
                // their run.
                Assert.True(t.Db.Execute("DROP TABLE MethodBlob"));
                // A null delegate is accepted. A false result, together with the empty tables
                // checked below, shows the rows written before the failure were not kept.
                Assert.False(t.Db.CreateASMSDatabase(null));
                Assert.False(t.Db.CreateTestDatabase(4));
                Assert.Equal("0|0", Row(t, "SELECT (SELECT COUNT(*) FROM Compound), (SELECT COUNT(*) FROM Groups)"));
            }
        }

        [Fact]
        public void OrphanedGroupsAndCompoundTypesAreDeletedAndNothingElse()
        {
            using (var t = new TempDatabase())
            {
                var updater = new DBUpdater(t.Db, null);
                var f = updater.ActionsFactory;
                // Kept is used by the link and Used by the quantitation row; Orphan and Unused
                // have nothing pointing at them.
                var kept = f.CreateGroupInsertAction();
                kept.Data["Name"] = "Kept";
                f.CreateGroupInsertAction().Data["Name"] = "Orphan";
                var compound = f.CreateCompoundInsertAction();
                compound.Data["Name"] = "Atrazine";
                var link = f.CreateCompoundInGroupsInsertAction();
                link.Data["CompoundID"] = compound;
                link.Data["GroupID"] = kept;
                var used = f.CreateCompoundTypeInsertAction();
                used.Data["Name"] = "Used";
                f.CreateCompoundTypeInsertAction().Data["Name"] = "Unused";
                f.CreateQuantitationDetailsInsertAction().Data["CompoundTypeID"] = used;
                Assert.True(updater.RunActions());

                // The orphan manager reads the database and queues delete actions on the given
                // updater; it does not write anything itself.
                var orphans = new OrphanManager(new ActionDataManager(t.Db), updater, t.Db);
                orphans.RemoveAllOrphanedItems();
                // One delete is queued for the orphaned group and one for the unused compound
                // type.
                Assert.Equal(2, updater.GetActions().Count);
                Assert.True(updater.RunActions());
                // Only the two orphans are gone; the compound, its link and the quantitation row
                // all remain.
                Assert.Equal("Kept|Used|1|1|1", Row(t, "SELECT (SELECT group_concat(Name) FROM Groups), (SELECT group_concat(Name) FROM CompoundType), " +
                    "(SELECT COUNT(*) FROM Compound), (SELECT COUNT(*) FROM CompoundsInGroup), (SELECT COUNT(*) FROM QuantitationDetails)"));
                // What is left is in use, so nothing more is queued.
                Assert.Empty(orphans.RemoveGroupOrphanedItems());
                Assert.Empty(orphans.RemoveCompoundTypeOrphanedItems());
            }
        }

        [Fact]
        public void PendingDataIsFiledByFamilyFoundByValueAndCleanedUp()
        {
            using (var t = new TempDatabase())
            {
                // Data made through the manager's ActionsDataFactory is filed in the manager,
                // grouped by table family, without any action being queued.
                var manager = new ActionDataManager(t.Db);
                var df = manager.ActionsDataFactory;
                var names = new[] { "Atrazine", "Simazine" };
                foreach (string name in names)
                {
                    CompoundData d = df.CreateCompoundActionData();
                    d["Name"] = name;
                    d["CAS"] = name == "Atrazine" ? "1912-24-9" : "122-34-9";
                }
                df.CreateGroupActionData()["Name"] = "Herbicide";
                df.CreateMethodActionData()["Name"] = "Pesticides";
                df.CreateMRMAcquisitionDetailsActionData()["CV"] = 30;
                df.CreateCompoundTypeActionData()["Name"] = "Internal Standard";
                df.CreateAnalysisActionData()["Name"] = "Pesticides Analysis";

                var compounds = manager.CompoundTablesActionData.CompoundData;
                // Find with one field returns the matching pending data object.
                Assert.Equal("Simazine", compounds.Find("Name", "Simazine")["Name"]);
                // Find with parallel arrays of fields and values needs every pair to match, so a
                // name paired with another compound's CAS number finds nothing.
                Assert.Equal("Atrazine", compounds.Find(new[] { "Name", "CAS" }, new object[] { "Atrazine", "1912-24-9" })["Name"]);
                Assert.Null(compounds.Find(new[] { "Name", "CAS" }, new object[] { "Atrazine", "122-34-9" }));
                Assert.NotNull(manager.CompoundTablesActionData.GroupData.Find("Name", "Herbicide"));
                Assert.NotNull(manager.ChromatographyTablesActionData.MethodData.Find("Name", "Pesticides"));
                Assert.NotNull(manager.AcquisitionTablesActionData.MRMAcquisitionDetailsData.Find("CV", 30));
                Assert.NotNull(manager.QuantitationTablesActionData.CompoundTypeData.Find("Name", "Internal Standard"));
                Assert.NotNull(manager.AnalysisTablesActionData.AnalysisData.Find("Name", "Pesticides Analysis"));

                // The caller queues the pending compounds; their IDs are then found the same way.
                var updater = new DBUpdater(t.Db, null);
                // DataList holds the pending compounds. Queuing inserts over these same objects
                // means the run's IDs are written back into the data the manager holds.
                foreach (CompoundData d in compounds.DataList)
                {
                    updater.ActionsFactory.CreateCompoundInsertAction(d);
                }
                Assert.True(updater.RunActions());
                // After the run, the data object's CompoundID field holds the new ID, so Find can
                // locate the row by ID as well as by name.
                int id = (int)compounds.Find("Name", "Simazine")["CompoundID"];
                Assert.Equal("Simazine", Row(t, "SELECT Name FROM Compound WHERE CompoundID = " + id));
                Assert.Equal("Simazine", compounds.Find("CompoundID", id)["Name"]);

                // CleanUp empties the pending lists of every family, as the checks that follow
                // show.
                manager.CleanUp();
                Assert.Empty(compounds.DataList);
                Assert.Empty(manager.CompoundTablesActionData.GroupData.DataList);
                Assert.Empty(manager.ChromatographyTablesActionData.MethodData.DataList);
                Assert.Empty(manager.AcquisitionTablesActionData.MRMAcquisitionDetailsData.DataList);
                Assert.Empty(manager.QuantitationTablesActionData.CompoundTypeData.DataList);
                Assert.Empty(manager.AnalysisTablesActionData.AnalysisData.DataList);
            }
        }

        [Fact]
        public void ShowWritesTitlesThenOneLinePerPendingDataOrRow()
        {
            using (var t = new TempDatabase())
            {
                var manager = new ActionDataManager(t.Db);
                var updater = new DBUpdater(t.Db, null);
                // The same data object is filed in the manager and queued on the updater, so both
                // Show outputs below include it.
                GroupData herbicide = manager.ActionsDataFactory.CreateGroupActionData();
                herbicide["Name"] = "Herbicide";
                updater.ActionsFactory.CreateGroupInsertAction(herbicide);

                // Show(true) writes the Inserts, Updates and Deletes titles with one line per
                // queued action. Show(false) writes the same three titles with no action line for
                // the pending insert.
                List<string> lines = Stderr(() => { updater.Show(true); updater.Show(false); manager.Show(true); });
                int i = lines.IndexOf("Inserts");
                Assert.StartsWith("GroupAction: ", lines[i + 1]);
                Assert.Contains("Herbicide", lines[i + 1]);
                Assert.Equal(new[] { "Updates", "Deletes", "Inserts", "Updates", "Deletes" }, lines.Skip(i + 2).Take(5));
                i = lines.IndexOf("Compound Tables");
                // Families are not written in alphabetical order: Analysis comes before
                // Chromatography, and Acquisition comes before Compound.
                Assert.True(lines.IndexOf("Analysis Tables") < lines.IndexOf("Chromatography Tables") && i > lines.IndexOf("Acquisition Tables"));
                Assert.Equal(new[] { "Compound Data", "Group Data" }, lines.Skip(i + 1).Take(2));
                Assert.Contains("Herbicide", lines[i + 3]);
                Assert.Equal("CompoundsInGroups Data", lines[i + 4]);

                Assert.True(updater.RunActions());
                // GroupDataset copies the Groups table out of the database. ShowTable writes its
                // title and then each row as comma-separated values, ID first.
                var groups = new GroupDataset();
                groups.FillFromDB(t.Db);
                lines = Stderr(() => groups.ShowTable("Groups"));
                i = lines.IndexOf("Groups");
                Assert.StartsWith(herbicide.Reference + ",Herbicide", lines[i + 1]);
            }
        }

        [Fact]
        public void InsertsRunAfterWhatTheyReferenceEvenWithinOneTable()
        {
            using (var t = new TempDatabase())
            {
                var updater = new DBUpdater(t.Db, null);
                var f = updater.ActionsFactory;
                // Each quantitation row names the one queued after it as its internal standard, and
                // the last points at itself; the method and compound type they use come last.
                var third = f.CreateQuantitationDetailsInsertAction();
                var second = f.CreateQuantitationDetailsInsertAction();
                var first = f.CreateQuantitationDetailsInsertAction();
                var method = f.CreateMethodInsertAction();
                var type = f.CreateCompoundTypeInsertAction();
                method.Data["Name"] = "Pesticides";
                type.Data["Name"] = "Internal Standard";
                third.Data["IS1ID"] = second;
                second.Data["IS1ID"] = first;
                first.Data["CalRefID"] = first;
                // A reference may be given as the action or as its Data, and a row may point at
                // itself; either way it resolves to the ID of the referenced row.
                second.Data["CalRefID"] = second.Data;
                foreach (var q in new[] { third, second, first })
                {
                    q.Data["MethodID"] = method;
                    q.Data["CompoundTypeID"] = type;
                }
                // The run inserts referenced rows first, so first gets 1, second 2 and third 3.
                // Fields never set, such as first's IS1ID and third's CalRefID, are stored as
                // NULL.
                Assert.True(updater.RunActions());
                object[,] rows = t.Query("SELECT QuantitationDetailsID, IS1ID, CalRefID, MethodID, CompoundTypeID FROM QuantitationDetails ORDER BY QuantitationDetailsID");
                Assert.Equal(new[] { "1|NULL|1|1|1", "2|1|2|1|1", "3|2|NULL|1|1" },
                    Enumerable.Range(0, 3).Select(r => string.Join("|", Enumerable.Range(0, 5).Select(c => rows[r, c] ?? "NULL"))));
                Assert.Equal(new[] { 1, 2, 3 }, new[] { first.Data.Reference, second.Data.Reference, third.Data.Reference });
            }
        }

        [Fact]
        public void AFailedActionRollsBackTheWholeRun()
        {
            using (var t = new TempDatabase())
            {
                int calls = 0;
                var updater = new DBUpdater(t.Db, () => calls++);
                var f = updater.ActionsFactory;
                var herbicide = f.CreateGroupInsertAction();
                herbicide.Data["Name"] = "Herbicide";
                Assert.True(updater.RunActions());

                // A group insert that fails (its ID is taken), and a link from a new compound to it.
                var duplicate = f.CreateGroupInsertAction();
                // Setting GroupsID to an ID that already exists makes this insert fail.
                duplicate.Data["GroupsID"] = herbicide.Data.Reference;
                duplicate.Data["Name"] = "Duplicate";
                var atrazine = f.CreateCompoundInsertAction();
                atrazine.Data["Name"] = "Atrazine";
                var link = f.CreateCompoundInGroupsInsertAction();
                link.Data["CompoundID"] = atrazine;
                link.Data["GroupID"] = duplicate;
                // The compound insert, run in the same call, is not kept either, so the tables
                // still show only Herbicide.
                Assert.False(updater.RunActions());
                Assert.Equal("Herbicide|0|0", Row(t, "SELECT (SELECT group_concat(Name) FROM Groups), (SELECT COUNT(*) FROM Compound), (SELECT COUNT(*) FROM CompoundsInGroup)"));

                // A link to a group whose insert was taken off the queue: that group has no ID to give.
                var gone = f.CreateGroupInsertAction();
                gone.Data["Name"] = "Gone";
                var simazine = f.CreateCompoundInsertAction();
                simazine.Data["Name"] = "Simazine";
                var link2 = f.CreateCompoundInGroupsInsertAction();
                link2.Data["CompoundID"] = simazine;
                link2.Data["GroupID"] = gone;
                // The link still refers to the removed action. Its group gets no ID, so the run
                // fails; the console output is captured and discarded.
                updater.RemoveAction(gone);
                Stderr(() => Assert.False(updater.RunActions()));
                Assert.Equal("Herbicide|0|0", Row(t, "SELECT (SELECT group_concat(Name) FROM Groups), (SELECT COUNT(*) FROM Compound), (SELECT COUNT(*) FROM CompoundsInGroup)"));
                // Failed runs do not call the delegate, so it still shows only the first,
                // successful run.
                Assert.Equal(1, calls);

                // An update that fails after the inserts went well undoes them too.
                f.CreateGroupInsertAction().Data["Name"] = "Undone";
                // This update has no CompoundID to name its row, so it fails after the group
                // insert in the same run has succeeded.
                f.CreateCompoundUpdateAction().Data["Name"] = "No key";
                Stderr(() => Assert.False(updater.RunActions()));
                Assert.Equal("Herbicide|0|0", Row(t, "SELECT (SELECT group_concat(Name) FROM Groups), (SELECT COUNT(*) FROM Compound), (SELECT COUNT(*) FROM CompoundsInGroup)"));

                // Nothing is left queued or open: the next run writes only its own row, and a
                // progress delegate with no range set reports the last action only.
                var progress = new List<float>();
                updater.ProgressUpdater = p => progress.Add(p);
                f.CreateCompoundInsertAction().Data["Name"] = "Propazine";
                Assert.True(updater.RunActions());
                // With no range set, the delegate is called once for a one-action run.
                Assert.Single(progress);
                // This run succeeds, so the count now includes the original success and this one,
                // and only Propazine is written.
                Assert.Equal(2, calls);
                Assert.Equal("Propazine", Row(t, "SELECT group_concat(Name) FROM Compound"));
            }
        }
    }
}
