using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CompoundDatabaseClassLibrary.Datasets;
using MassSpectrometerClassLibrary;
using UtilityClassLibrary;
using Xunit;
using TM = CompoundDatabaseClassLibrary.CompoundDatabase.TransMode;

namespace CompoundDatabaseClassLibrary.Tests
{
    /// <summary>
    /// One seeded database shared by the reading tests, which only read it. The seed has no GC
    /// column, spectrum or compound type, so one of each is added.
    /// </summary>
    public sealed class SeededDatabase : IDisposable
    {
        /// <summary>
        /// Every test in ReadingTests reads this one database, so no test may write to it.
        /// </summary>
        public TempDatabase T { get; } = new TempDatabase();

        public SeededDatabase()
        {
            // This seeds the sample compounds, methods and analyses that the ReadingTests
            // assertions query by CAS number and ID.
            T.Db.CreateASMSDatabase(null);
            Assert.True(T.Db.InsertNewColumn("GC Column", 1, 1, 1, 1, true, "GC-1", ""));
            Assert.True(T.Db.InsertSpectrum("100.5,20;101.5,40"));
            Assert.True(T.Db.InsertNewCompoundType("Internal Standard"));
        }

        public void Dispose()
        {
            T.Dispose();
        }
    }

    public class ReadingTests : IClassFixture<SeededDatabase>
    {
        private readonly TempDatabase t;
        private readonly CompoundDatabase db;

        public ReadingTests(SeededDatabase seeded)
        {
            t = seeded.T;
            db = t.Db;
        }

        /// <summary>
        /// Query returns every value as a string. This takes the first column of every row, in
        /// query order.
        /// </summary>
        private List<string> Column(string sql)
        {
            object[,] r = t.Query(sql);
            return Enumerable.Range(0, r.GetLength(0)).Select(i => (string)r[i, 0]).ToList();
        }

        private List<int> Ids(string sql)
        {
            // Sorting makes the comparison ignore order, because dictionary key order is not part
            // of the contract.
            return Column(sql).Select(int.Parse).OrderBy(i => i).ToList();
        }

        private int Count(string sql)
        {
            // Gives the smallest first-column value, which for a one-row query is simply its
            // value.
            return Ids(sql)[0];
        }

        private T Filled<T>(T ds) where T : DataSet
        {
            ds.FillFromDB(db);
            return ds;
        }

        /// <summary>
        /// The analysis ID is appended to this string.
        /// </summary>
        private const string methodOf = "SELECT Method.Name FROM Method JOIN Analysis USING (MethodID) WHERE AnalysisID = ";

        private static List<int> Sorted(IEnumerable<int> ids)
        {
            return ids.OrderBy(i => i).ToList();
        }

        [Fact]
        public void TableDatasetsLoadEveryRowWithValuesLookupsAndEvents()
        {
            var tables = new Dictionary<string, DataSet> {
                { "Compound", new CompoundDataset() }, { "Groups", new GroupDataset() }, { "CompoundsInGroup", new CompoundsInGroupDataset() },
                { "Analysis", new AnalysesDataset() }, { "CompoundsInAnalysis", new CompoundsInAnalysesDataSet() }, { "Method", new MethodsDataset() },
                { "MethodBlob", new MethodBlobsDataset() }, { "Columns", new ColumnDataset() }, { "ColumnChemistry", new ColumnChemistryDataset() },
                { "ColumnLength", new ColumnLengthDataset() }, { "ColumnDiameter", new ColumnDiameterDataset() }, { "ColumnParticle", new ColumnParticleDataset() },
                { "IonDetails", new IonDetailsDataSet() }, { "IonMode", new IonModeDataset() }, { "MrmAcquisitionDetails", new MRMAcquisitionDetailsDataSet() },
                { "SirAcquisitionDetails", new SIRAcquisitionDetailsDataSet() }, { "Spectra", new SpectrumDataset() }, { "QuantitationDetails", new QuantitationDetailsDataSet() },
                { "QuanIonDetails", new QuanIonDetailsDataset() }, { "CompoundType", new CompoundTypeDataSet() } };
            // Each dataset must hold exactly the table's rowids and raise OnRowAdded once per row
            // it holds.
            foreach (var table in tables)
            {
                int added = 0;
                table.Value.OnRowAdded += row => added++;
                table.Value.FillFromDB(db);
                List<int> keys = Ids("SELECT rowid FROM " + table.Key);
                Assert.NotEmpty(keys);
                Assert.Equal(keys, Sorted(table.Value.Dic.Keys));
                Assert.Equal(table.Value.Rows, added);
            }

            object[,] c = t.Query("SELECT CompoundID, Name, Formula FROM Compound WHERE CAS = '111812-58-9'");
            int cid = int.Parse((string)c[0, 0]);
            CompoundDataRow compound = Filled(new CompoundDataset(cid))[cid];
            Assert.Equal(new object[] { c[0, 1], c[0, 2] }, new object[] { compound.Name, compound.Formula });
            // The IonMode row is indexed by ID. An unset MixesWith4 reads as 0 here, while the SQL
            // query reads it as null.
            IonModeDataRow esPos = ((IonModeDataset)tables["IonMode"])[1];
            Assert.Equal(new object[] { "ES_POS", 2, 3, 4, 0 }, new object[] { esPos.Name, esPos.MixesWith1, esPos.MixesWith2, esPos.MixesWith3, esPos.MixesWith4 });
            Assert.Equal("100.5,20;101.5,40", ((SpectrumDataset)tables["Spectra"])[1].SpectrumString);
            Assert.Equal("Internal Standard", ((CompoundTypeDataSet)tables["CompoundType"])[1].Name);
            // The mass is compared as invariant-culture text because Query returns strings.
            Assert.Equal(Column("SELECT ParentMass FROM MrmAcquisitionDetails WHERE AcquisitionDetailsID = 1")[0],
                ((MRMAcquisitionDetailsDataSet)tables["MrmAcquisitionDetails"])[1].AcquisitionDetails_ParentMass.ToString(System.Globalization.CultureInfo.InvariantCulture));

            var inGroups = (CompoundsInGroupDataset)tables["CompoundsInGroup"];
            // CompoundsLookup is keyed by compound and holds its group IDs; GroupsLookup is keyed
            // by group and holds its compound IDs.
            Assert.Equal(Ids("SELECT GroupID FROM CompoundsInGroup WHERE CompoundID = " + cid), Sorted(inGroups.CompoundsLookup[cid]));
            int gid = inGroups.CompoundsLookup[cid][0];
            Assert.Equal(Ids("SELECT DISTINCT CompoundID FROM CompoundsInGroup WHERE GroupID = " + gid), Sorted(inGroups.GroupsLookup[gid]));
            Assert.Equal(Ids("SELECT DISTINCT IonDetailsID FROM CompoundsInAnalysis WHERE AnalysisID = 1"),
                Sorted(((CompoundsInAnalysesDataSet)tables["CompoundsInAnalysis"]).AnalysisLookup[1]));
            // The lookup is compared unsorted, so MethodLookup must list blob IDs in ascending
            // order.
            Assert.Equal(Ids("SELECT MethodBlobID FROM MethodBlob WHERE MethodID = 2"), ((MethodBlobsDataset)tables["MethodBlob"]).MethodLookup[2]);

            // Filters: one ID (Method alone, one row), a list, the GC flag, a mode and a compound.
            Assert.Equal(new[] { 2 }, Filled(new MethodsDataset(2)).Dic.Keys);
            Assert.Equal(new[] { 1, 3 }, Sorted(Filled(new GroupDataset(new List<int> { 1, 3 })).Dic.Keys));
            Assert.Equal(Ids("SELECT ColumnsID FROM Columns WHERE GC = 1"), Sorted(Filled(new ColumnDataset(true)).Dic.Keys));
            // With no filter, columns come back ordered by upper-cased name, so the order ignores
            // case.
            Assert.Equal(Column("SELECT Name FROM Columns ORDER BY UPPER(Name)"), Filled(new ColumnDataset()).Dic.Values.Select(r => ((ColumnDataRow)r).Name));
            // TM.MRM selects ions of Type 2.
            Assert.Equal(Ids("SELECT IonDetailsID FROM IonDetails WHERE Type = 2 AND CompoundID = " + cid),
                Sorted(Filled(new IonDetailsDataSet(TM.MRM) { CompoundID = cid }).Dic.Keys));

            var holder = new DatasetHolder { CompoundDS = Filled(new CompoundDataset()), IonModesDS = Filled(new IonModeDataset()) };
            // Disposing the holder empties the datasets it holds, but they stay assigned.
            holder.Dispose();
            Assert.Equal(new[] { 0, 0 }, new[] { holder.CompoundDS.Rows, holder.IonModesDS.Rows });
        }

        [Fact]
        public void JoinedDatasetsLoadRowsAcrossTables()
        {
            object[,] ion = t.Query("SELECT IonDetailsID, CompoundID, Compound.Name, IonMode.Name FROM IonDetails " +
                "JOIN Compound USING (CompoundID) JOIN IonMode USING (IonModeID) WHERE CAS = '111812-58-9' AND Type = 2");
            int ionID = int.Parse((string)ion[0, 0]), cid = int.Parse((string)ion[0, 1]);
            // CompoundsDataset is keyed by IonDetailsID, so one compound can fill several rows.
            CompoundsRow row = Filled(new CompoundsDataset())[ionID];
            Assert.Equal(new object[] { cid, ion[0, 2], ion[0, 3] }, new object[] { row.CompoundID, row.Name, row.IonMode });
            Assert.Equal(Ids("SELECT IonDetailsID FROM IonDetails WHERE CompoundID = " + cid), Sorted(Filled(new CompoundsDataset(cid)).Dic.Keys));
            Assert.Equal(new[] { 1, 2, ionID }, Sorted(Filled(new CompoundsDataset(new List<int> { 1, 2, ionID })).Dic.Keys));

            string analysesOf = "SELECT DISTINCT AnalysisID FROM CompoundsInAnalysis JOIN IonDetails USING (IonDetailsID) WHERE Type = ";
            Assert.Equal(Ids(analysesOf + "2"), Sorted(Filled(new AnalysesDataset(TM.MRM)).Dic.Keys));
            // Analysis 3 holds SIR ions only, so the same ID with an MRM mode gives no rows.
            Assert.Equal(new[] { 3 }, Filled(new AnalysesDataset(3) { OptionsMode = TM.SIR }).Dic.Keys);
            Assert.Empty(Filled(new AnalysesDataset(3) { OptionsMode = TM.MRM }).Dic.Keys);
            var forCompound = Filled(new AnalysesForCompoundDataset(TM.MRM) { CompoundID = cid });
            Assert.Equal(Ids(analysesOf + "2 AND CompoundID = " + cid), Sorted(forCompound.Dic.Values.Select(r => ((DataRows.AnalysesForCompoundDataRow)r).AnalysisID)));

            CompositeColumnDataRow column = Filled(new CompositeColumnDataset())[1];
            Assert.Equal(Column("SELECT ColumnChemistry.Name FROM Columns JOIN ColumnChemistry ON ChemistryID = ColumnChemistryID WHERE ColumnsID = 1"),
                new[] { column.Chemistry });
            // Only the column added by the fixture is flagged GC.
            Assert.Equal(new[] { "GC Column" }, Filled(new CompositeColumnDataset(true)).Dic.Values.Select(r => ((CompositeColumnDataRow)r).Name));
            Assert.Equal(Column(methodOf + "3"), Filled(new CompositeMethodsDataset(3)).Dic.Values.Select(r => ((MethodsDataRow)r).Name));

            // Each ion view holds the ions of its own kind only, one row per acquisition.
            var mrmIons = Filled(new MRMIonDetailsDataSet());
            Assert.Equal(Count("SELECT COUNT(*) FROM MRMIonDetailsView"), mrmIons.Rows);
            // ModeType 2 is MRM and 1 is SIR, matching IonDetails.Type.
            Assert.All(mrmIons.Dic.Values, r => Assert.Equal(2, ((IonDetailsBaseDataRow)r).ModeType));
            var sirIons = Filled(new SIRIonDetailsDataSet());
            // SIR ion rows are keyed by AcquisitionDetailsID rather than by ion.
            Assert.Equal(Ids("SELECT AcquisitionDetailsID FROM SIRIonDetailsView"), Sorted(sirIons.Dic.Keys));
            Assert.All(sirIons.Dic.Values, r => Assert.Equal(1, ((IonDetailsBaseDataRow)r).ModeType));

            string compoundsIn = "SELECT DISTINCT CompoundID FROM CompoundsInAnalysis JOIN IonDetails USING (IonDetailsID) WHERE AnalysisID = ";
            Assert.Equal(Ids(compoundsIn + "1"), Filled(new CompositeAnalysisDataSetMRM(1)).Dic.Values.Select(r => ((CompositeBaseDataRow)r).Compound_ID).Distinct().OrderBy(i => i));
            Assert.Equal(Ids(compoundsIn + "3"), Filled(new CompositeAnalysisDataSetSIR(3)).Dic.Values.Select(r => ((CompositeBaseDataRow)r).Compound_ID).Distinct().OrderBy(i => i));
            List<int> mrmOfMethod2 = Ids("SELECT IonDetailsID FROM QuantitationDetails JOIN IonDetails USING (IonDetailsID) WHERE Type = 2 AND MethodID = 2");
            // The extra ion must add no compound beyond those of method 2's quantified ions.
            var byIons = Filled(new CompositeCompoundDataSetMRM(mrmOfMethod2.Concat(new[] { ionID }).ToList()) { MethodID = 2 });
            Assert.Equal(Ids("SELECT DISTINCT CompoundID FROM IonDetails WHERE IonDetailsID IN (" + string.Join(",", mrmOfMethod2) + ")"),
                byIons.Dic.Values.Select(r => ((CompositeBaseDataRow)r).Compound_ID).Distinct().OrderBy(i => i));
            List<int> sirOfCompound = Ids("SELECT IonDetailsID FROM IonDetails WHERE Type = 1 AND CompoundID = " + cid);
            Assert.Equal(new[] { (string)ion[0, 2] }, Filled(new CompositeCompoundDataSetSIR(sirOfCompound)).Dic.Values.Select(r => ((CompositeBaseDataRow)r).Compound_Name).Distinct());

            // No IDs read every ion; an ion with no quantitation row is kept when a method is set.
            string joined = "View JOIN Compound USING (CompoundID) LEFT JOIN QuanIonView q USING (AcquisitionDetailsID, IonDetailsID)";
            // The left join gives one row per ion and quantitation pair. An ion with no
            // quantitation row still counts once.
            Assert.Equal(Count("SELECT COUNT(*) FROM MRMIonDetails" + joined), Filled(new CompositeCompoundDataSetMRM()).Rows);
            Assert.Equal(Count("SELECT COUNT(*) FROM SIRIonDetails" + joined), Filled(new CompositeCompoundDataSetSIR()).Rows);
            List<int> unquantified = Ids("SELECT IonDetailsID FROM MRMIonDetailsView WHERE IonDetailsID NOT IN (SELECT IonDetailsID FROM QuanIonView)");
            // Without an unquantified ion, the assertion below would prove nothing.
            Assert.NotEmpty(unquantified);
            // Each kept row still reports its own ion ID in QuantitationDetails_IonDetailsID.
            Assert.Equal(unquantified, Sorted(Filled(new CompositeCompoundDataSetMRM(unquantified) { MethodID = 2 }).Dic.Values.Select(r => ((CompositeBaseDataRow)r).QuantitationDetails_IonDetailsID)));
        }

        [Fact]
        public void CompoundsDatasetFiltersByTheIonTypesOfTheTransMode()
        {
            // MRM covers both Type 2 and 4096. SIR covers Type 1. UNDEFINED applies no filter.
            // NEUTRAL_LOSS matches nothing in this data.
            Assert.Equal(Ids("SELECT IonDetailsID FROM IonDetails WHERE Type IN (2, 4096)"), Sorted(Filled(new CompoundsDataset(TM.MRM)).Dic.Keys));
            Assert.Equal(Ids("SELECT IonDetailsID FROM IonDetails WHERE Type = 1"), Sorted(Filled(new CompoundsDataset(TM.SIR)).Dic.Keys));
            Assert.Equal(Count("SELECT COUNT(*) FROM IonDetails"), Filled(new CompoundsDataset(TM.UNDEFINED)).Rows);
            Assert.Equal(0, Filled(new CompoundsDataset(TM.NEUTRAL_LOSS)).Rows);
        }

        [Fact]
        public void AggregateListsJoinDisplayValues()
        {
            var compounds = new CompoundAggregateDataset(db, new CompoundDataset(), new CompoundsInGroupDataset(), new GroupDataset());
            compounds.Fill();
            Assert.Equal(Count("SELECT COUNT(*) FROM Compound"), compounds.Count);
            // This is the smallest compound ID that belongs to more than one group.
            int cid = Count("SELECT CompoundID FROM CompoundsInGroup GROUP BY CompoundID HAVING COUNT(*) > 1");
            Assert.Equal(Column("SELECT Name FROM Groups JOIN CompoundsInGroup ON GroupID = GroupsID WHERE CompoundID = " + cid + " ORDER BY Name"),
                compounds.Cast<CompoundAggregateDataRow>().Single(r => r.CompoundID == cid).GroupsCSV.Split(", ").OrderBy(n => n, StringComparer.Ordinal));

            var ions = new CompoundsAggregateDataset(db, new CompoundsDataset(), new CompoundsInGroupDataset(), new GroupDataset(),
                new AnalysesDataset(), new CompoundsInAnalysesDataSet(), new IonModeDataset());
            ions.Fill();
            CompoundsAggregateDataRow ion = ions.Cast<CompoundsAggregateDataRow>().Single(r => r.IonDetailsID == 1);
            Assert.Equal(Column("SELECT Name FROM Analysis JOIN CompoundsInAnalysis USING (AnalysisID) WHERE IonDetailsID = 1 ORDER BY Name"),
                ion.AnalysisCSV.Split(", ").OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(Column("SELECT Compound.Name || ' ' || IonMode.Name FROM IonDetails JOIN Compound USING (CompoundID) JOIN IonMode USING (IonModeID) " +
                "WHERE IonDetailsID = 1"), new[] { ion.Name + " " + ion.IonMode });

            var analyses = new AnalysisAggregateDataset(db, new AnalysesDataset(), new MethodsDataset(), new IonDetailsDataSet(), new CompoundsInAnalysesDataSet());
            analyses.Fill();
            AnalysisAggregateDataRow analysis = analyses.Cast<AnalysisAggregateDataRow>().Single(r => r.AnalysisID == 3);
            Assert.Equal(new object[] { "Waters Pesticides Analysis - SIR", Column(methodOf + "3")[0] }, new object[] { analysis.AnalysisName, analysis.MethodName });
            Assert.Equal(Ids("SELECT DISTINCT CompoundID FROM CompoundsInAnalysis JOIN IonDetails USING (IonDetailsID) WHERE AnalysisID = 3"), Sorted(analysis.CompoundIDs));
            // Find returns every matching row of the named inner dataset, not just the first.
            Assert.Equal(Count("SELECT COUNT(*) FROM CompoundsInAnalysis WHERE IonDetailsID = 5"), analyses.Find("CompoundsInAnalyses", "IonDetailsID", 5).Count);
            Assert.Equal(5, ((IonDetailsDataRow)analyses.Find("IonDetails", "IonDetailsID", 5).Single()).IonDetailsID);
            Assert.Equal("ES_NEG", ((IonModeDataRow)ions.Find("IonMode", "IonModeID", 2).Single()).Name);

            var methods = new MethodAggregateDataset(db, new MethodsDataset(), new MethodBlobsDataset(), new CompositeColumnDataset());
            methods.Fill();
            MethodAggregateDataRow method = methods.Cast<MethodAggregateDataRow>().Single(r => r.MethodID == 3);
            // Method 3 has a single blob, so its file list is one "Name.Extension".
            Assert.Equal(Column("SELECT Name || '.' || Extension FROM Method JOIN MethodBlob USING (MethodID) WHERE MethodID = 3"), new[] { method.MethodFilesCSV });
            Assert.Equal(Column("SELECT Columns.Name FROM Method JOIN Columns ON ColumnID = ColumnsID WHERE MethodID = 3"), new[] { method.ColumnName });
            ((MethodsDataRow)method.MasterRow).Summary = "\r\n";
            // This runs off the test thread with a 10 s limit, so a hang on a summary of only a
            // line break fails the test instead of blocking it.
            Task<string> singleLine = Task.Run(() => method.MethodSummarySingleLine);
            Assert.True(singleLine.Wait(10000));
            Assert.Equal("", singleLine.Result);
        }

        [Fact]
        public void AggregateFiltersMatchAnyCommaTermOrAllSpaceTermsAndRestore()
        {
            var list = new CompoundAggregateDataset(db, new CompoundDataset(), new CompoundsInGroupDataset(), new GroupDataset());
            // Each Reset notification releases the semaphore once, so the test can count finished
            // filter passes.
            var resets = new SemaphoreSlim(0);
            int firstSubscriberResets = 0;
            list.CollectionChanged += (sender, e) => firstSubscriberResets++;
            list.CollectionChanged += (sender, e) => { if (e.Action == NotifyCollectionChangedAction.Reset) resets.Release(); };
            list.Fill();
            // Fill raises Reset before returning, so a zero wait succeeds.
            Assert.True(resets.Wait(0));
            // Adding a second handler must not stop the first one being called.
            Assert.Equal(1, firstSubscriberResets);
            int all = list.Count;
            Func<string, string, string, List<AggregateDataset.FilterArgs>> filter = (dataset, field, value) => new List<AggregateDataset.FilterArgs> {
                new AggregateDataset.FilterArgs { dataset = dataset, field = field, value = value, operation = AggregateDataset.FilterArgs.Operation.Substring } };
            Func<List<string>> shown = () => list.Cast<CompoundAggregateDataRow>().Select(r => r.Name).OrderBy(n => n, StringComparer.Ordinal).ToList();
            Func<string, string, string, List<string>> apply = (dataset, field, value) => {
                list.ApplyFilters(filter(dataset, field, value));
                // A filter pass finishes asynchronously, so results are read only after its Reset.
                Assert.True(resets.Wait(10000));
                return shown();
            };
            string names = "SELECT Name FROM Compound WHERE ";

            // Comma-separated terms match any of them. Terms separated by spaces must all match.
            // Matching ignores case, as SQLite LIKE does for these names.
            List<string> either = apply("Compound", "Name", "carb, phos");
            Assert.Equal(Column(names + "Name LIKE '%carb%' OR Name LIKE '%phos%' ORDER BY Name"), either);
            List<string> both = apply("Compound", "Name", "phos methyl");
            Assert.NotEmpty(both);
            Assert.Equal(Column(names + "Name LIKE '%phos%' AND Name LIKE '%methyl%' ORDER BY Name"), both);
            Assert.True(both.Count < either.Count);
            // A group filter keeps the compounds that belong to any matching group.
            Assert.Equal(Column(names + "CompoundID IN (SELECT CompoundID FROM CompoundsInGroup JOIN Groups ON GroupID = GroupsID " +
                "WHERE Groups.Name IN ('Herbicide', 'Synergist')) ORDER BY Name"), apply("Groups", "Name", "herbicide, synergist"));

            // A second pass started while one runs stops it and waits for it; each pass signals once.
            list.ApplyFilters(filter("Compound", "Name", "a"));
            list.ApplyFilters(filter("Compound", "Name", "carbaryl"));
            // Both passes must signal, even the one that was stopped, or resets would stay out of
            // step for later waits.
            Assert.True(resets.Wait(10000) && resets.Wait(10000));
            Assert.Equal(Column(names + "Name LIKE '%carbaryl%'"), shown());
            // Find matches "Carbaryl" against the stored name with its case as written.
            Assert.Single(list.Find("Compound", "Name", "Carbaryl"));

            // A row in the exceptions list is left out even when the filter matches everything.
            list.SetExceptionsList(new ObservableCollection<CompoundAggregateDataRow> { (CompoundAggregateDataRow)list[0] });
            Assert.Equal(all - 1, apply("Compound", "Name", "").Count);
            list.ClearFilters();
            // Clearing filters is also a pass that ends in a Reset.
            Assert.True(resets.Wait(10000));
            var copy = new ObservableCollection<CompoundAggregateDataRow>();
            list.CopyTo(copy);
            // CopyTo copies the rows now shown, so the excepted row stays out after the filters
            // are cleared.
            Assert.Equal(all - 1, copy.Count);
        }

        [Fact]
        public void DumperTitlesSectionsInTheFileAndWritesTheirRowsToDebug()
        {
            string path = Path.GetTempFileName();
            // The dumper writes its rows to Console.Error. Restoring it in finally keeps one
            // failing dump from redirecting output for later tests.
            TextWriter error = Console.Error;
            var debug = new StringWriter();
            try
            {
                Console.SetError(debug);
                // All three dumps share one path and the file ends with one set of section titles,
                // so each CreateFile replaces the file rather than appending to it.
                Assert.True(new CompoundDatabaseDumper(db, TM.TM_GCMRM).CreateFile(path));
                Assert.True(new CompoundDatabaseDumper(db, TM.MRM | TM.ALLCOLUMNS).CreateFile(path));
                Assert.True(new CompoundDatabaseDumper(db, TM.SIR).CreateFile(path));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Equal(new[] { "Column", "Methods", "Compounds", "Group", "Compounds In Groups", "Ion Details", "Ion Modes", "MRM Acquisition Details",
                "SIR Acquisition Details", "Spectra", "Quantitation Details", "Quan Ion Details", "Compound Types", "Analyses", "Compounds In Analyses" },
                File.ReadAllLines(path));
            File.Delete(path);

            string methods = Filled(new MethodsDataset()).ToString();
            string text = debug.ToString();
            // The GC, unfiltered and non-GC column dumps must each be followed directly by the
            // methods dump.
            foreach (DataSet columns in new DataSet[] { new ColumnDataset(true), new ColumnDataset(), new ColumnDataset(false) })
            {
                Assert.Contains(Filled(columns).ToString() + Environment.NewLine + methods, text);
            }
            foreach (DataSet section in new DataSet[] { new IonModeDataset(), new SpectrumDataset(), new CompoundTypeDataSet(), new CompoundsInAnalysesDataSet() })
            {
                Assert.Contains(Filled(section).ToString(), text);
            }
        }
    }

    public class ReadingRulesTests
    {
        [Fact]
        public void MatchingAndUniqueValuesFollowTheRowsRead()
        {
            using (var t = new TempDatabase())
            {
                foreach (string compound in new[] { "Aspirin", "Aspirin_1", "Caffeine" })
                {
                    Assert.True(t.Db.InsertNewCompound(compound, "C8H10N4O2", "194.08", "58-08-2", "", ""));
                }
                var compounds = new CompoundDataset();
                compounds.FillFromDB(t.Db);
                int name = CompoundDataRow.COL_NAME.ID;
                // The next free numeric suffix is used, so "Aspirin" skips the taken "_1". The
                // check is case-sensitive, so "caffeine" is unchanged, and an unused name is kept
                // as is.
                Assert.Equal(new[] { "Aspirin_2", "Caffeine_1", "caffeine", "Tea" },
                    new[] { "Aspirin", "Caffeine", "caffeine", "Tea" }.Select(n => compounds.GenerateUniqueData(name, n)));
                // On this data the generated ID is int.MaxValue.
                Assert.Equal(int.MaxValue, compounds.GenerateUniqueID());

                // The copy differs from row 3 only by ID, so matching compares columns and reports
                // 3 as the matching row.
                var copy = new CompoundDataRow(compounds[3], compounds.GenerateUniqueID());
                MatchResults all = compounds.Contains(copy, new MatchCriteria { PerformAllColumnsMatch = true });
                var byName = new MatchCriteria();
                byName.ColumnsToMatch.Add(name);
                MatchResults named = compounds.Contains(copy, byName);
                Assert.Equal(new object[] { true, 3, true, 3 }, new object[] { all.AllColumnsMatch, all.MatchingID, named.SelectedColumnsMatch, named.MatchingID });
                copy.Name = "Tea";
                Assert.False(compounds.Contains(copy, byName).SelectedColumnsMatch);
                Assert.False(compounds.Contains(copy, new MatchCriteria { PerformAllColumnsMatch = true }).AllColumnsMatch);
            }
        }

        [Fact]
        public void ReAssignCompoundNamesSuffixesACompoundQuantifiedInTwoIonModes()
        {
            using (var t = new TempDatabase())
            {
                CompoundDatabase db = t.Db;
                Assert.True(db.InsertNewCompound("Caffeine", "C8H10N4O2", "194.08", "58-08-2", "", ""));
                int cid = db.GetLastInsertRowID();
                var ions = new List<int>();
                // Modes 1 and 2 are ES_POS and ES_NEG. Each mode gets its own acquisition and
                // quantitation rows.
                foreach (int mode in new[] { 1, 2 })
                {
                    Assert.True(db.InsertNewMRMAcquisitionDetails(195.1f, 138.1f + mode, 30, 20));
                    int acquisition = db.GetLastInsertRowID();
                    Assert.True(db.InsertNewQuanIonDetails(true, 1, true, acquisition));
                    int quanIon = db.GetLastInsertRowID();
                    Assert.True(db.InsertNewIonDetails(cid, mode, TM.TM_MRM, acquisition, 0, 0, 0, 0, 0));
                    ions.Add(db.GetLastInsertRowID());
                    Assert.True(db.InsertNewQuantitationDetails(1, ions.Last(), 0, false, 2.5f, 0, 0, 0, 0, 0, 0, 0, 0, 0, quanIon, 0, 0, 0, 0, false, 0));
                }
                var rows = new CompositeCompoundDataSetMRM(ions);
                rows.FillFromDB(db);
                var modes = new IonModeDataset();
                modes.FillFromDB(db);
                // One compound quantified in two ion modes is renamed per row with the mode name
                // as suffix.
                rows.ReAssignCompoundNames(modes);
                Assert.Equal(new[] { "Caffeine_ES_POS", "Caffeine_ES_NEG" }, rows.Dic.Values.Select(r => ((CompositeBaseDataRow)r).Compound_Name));
            }
        }

        [Fact]
        public void CompositeRowsKeepIdTriplesWithTheSameDigitsApart()
        {
            // Each pair has the same digits in order, so a Reference that simply concatenated the
            // IDs would collide.
            Assert.NotEqual(new CompositeDataRowMRM { QuantitationDetails_ID = 1, QuanIonDetails_ID = 23, AcquisitionDetails_ID = 4 }.Reference(),
                new CompositeDataRowMRM { QuantitationDetails_ID = 12, QuanIonDetails_ID = 3, AcquisitionDetails_ID = 4 }.Reference());
            Assert.NotEqual(new CompositeDataRowSIR { QuantitationDetails_ID = 1, QuanIonDetails_ID = 23, AcquisitionDetails_ID = 4 }.Reference(),
                new CompositeDataRowSIR { QuantitationDetails_ID = 12, QuanIonDetails_ID = 3, AcquisitionDetails_ID = 4 }.Reference());
        }

        [Fact]
        public void IonModeHelperNamesFindsAndChecksModesBothWays()
        {
            using (var t = new TempDatabase())
            {
                var modes = new IonModeDataset();
                modes.FillFromDB(t.Db);
                var helper = new IonModeHelper(modes);
                // An ID with no row gives "Unknown".
                Assert.Equal(new[] { "ES_POS", "Unknown" }, new[] { helper.GetIonMode(1), helper.GetIonMode(99) });
                Assert.Equal(MSDefinitions.InstrumentIonMode.API, helper.GetIonModeData(3).IonMode);
                // A leading space is ignored, but the lookup is case-sensitive, so "es_neg" gives
                // -1.
                Assert.Equal(new[] { 2, 4, -1 }, new[] { helper.GetIonModeID(" ES_NEG"),
                    helper.GetIonModeID(MSDefinitions.InstrumentIonMode.API, MSDefinitions.Polarity.NEGATIVE), helper.GetIonModeID("es_neg") });
                // An unknown ID is dropped from the joined text. 21 is APPI_POS.
                Assert.Equal("ES_POS | APPI_POS", helper.Format(new List<int> { 1, 99, 21 }, " | "));
                // AllIonModes maps each mode name to the names it mixes with.
                Assert.Equal(new[] { "ES_NEG", "API_POS", "API_NEG" }, t.Db.AllIonModes()["ES_POS"]);

                string message;
                var clashes = new List<int>();
                Assert.True(helper.CheckIonModeCompatibility(new List<int> { 3 }, new List<int> { 21, 1 }, out message, ref clashes));
                Assert.Equal("", message);
                Assert.True(helper.CheckIonModeCompatibility(new List<int> { 1, 3 }, new List<int>(), out message, ref clashes));
                Assert.Empty(clashes);
                Assert.False(helper.CheckIonModeCompatibility(new List<int> { 21 }, new List<int> { 1 }, out message, ref clashes));
                // clashes is appended to and keeps earlier entries, hence the Clear calls before
                // the next checks.
                Assert.Equal(new[] { 21, 1 }, clashes);
                Assert.Equal("The selected ion modes cannot be used together.", message);
                clashes.Clear();
                Assert.False(helper.CheckIonModeCompatibility(new List<int> { 1, 21 }, new List<int>(), out message, ref clashes));
                Assert.Equal(new[] { 1, 21 }, clashes);
                // An unset or unknown mode has no row: one already chosen is skipped, one to add
                // can't be shown to mix.
                clashes.Clear();
                Assert.True(helper.CheckIonModeCompatibility(new List<int> { 1 }, new List<int> { 0, 99 }, out message, ref clashes));
                Assert.False(helper.CheckIonModeCompatibility(new List<int> { 1, 99 }, new List<int>(), out message, ref clashes));
                Assert.Equal(new[] { 99, 1 }, clashes);
            }
        }

        [Fact]
        public void TransModeHelpersReadTheModeBits()
        {
            // Each helper tests mode bits, so combined flags such as TM_GCMRM | PRECURSOR still
            // count.
            Assert.Equal(new[] { true, true, true, false }, new[] { TM.MRM, TM.MRMS2, TM.TM_GCMRM | TM.PRECURSOR, TM.SIR }.Select(CompoundDatabase.IsMRM));
            Assert.Equal(new[] { true, true, true, false }, new[] { TM.SIR, TM.KM, TM.TM_GCPSEUDO_SIR, TM.NEUTRAL_LOSS }.Select(CompoundDatabase.IsSIR));
            Assert.Equal(new[] { true, true, false }, new[] { TM.TM_GCPSEUDO_MRM, TM.SIRS2, TM.TM_GCSIR }.Select(CompoundDatabase.IsPSEUDO));
            Assert.Equal(new[] { true, false }, new[] { TM.TM_GCSIR, TM.ALLCOLUMNS }.Select(CompoundDatabase.IsGC));
            // MRM wins when both MRM and SIR bits are set. GC alone has no acquisition mode.
            Assert.Equal(new[] { "MRM", "SIR", "MRM", "UNKNOWN" },
                new[] { TM.TM_GCMRM, TM.TM_PSEUDO_SIR, TM.MRM | TM.SIR, TM.GC }.Select(CompoundDatabase.GetAcquisitionMode));
        }
    }
}
