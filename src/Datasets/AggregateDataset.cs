/*
 * Joins a master dataset with named secondary datasets into one observable list of aggregate rows,
 * and filters that list on a background thread. Subclass constructors register datasets through
 * AddDataset. Each registration records the dataset's visible fields and builds lookup delegates
 * keyed by dataset name and by "dataset.field". Fill then loads the master dataset and turns every
 * row it raises into an aggregate row through CreateAggregateItem, keeping each one in Rows as
 * well as in the visible list. ApplyFilters rebuilds the visible list from Rows on a worker
 * thread, leaving out rows in the exceptions list, with per-item notifications held back and
 * replaced by a single Reset at the end.
 */
using System;
using System.Windows;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Globalization;

using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Datasets
{
    /// <summary>
    /// The visible collection is a filtered subset of Rows, so items can be cleared and re-added by
    /// filtering without losing the full set.
    /// </summary>
    public abstract class AggregateDataset : ObservableCollection<AggregateDataRow>
    {
        /// <summary>
        /// Registered datasets keyed by the name given to AddDataset; a repeated name makes
        /// Dictionary.Add throw.
        /// </summary>
        Dictionary<string, DatasetInfo> datasets = new Dictionary<string, DatasetInfo>();

        /// <summary>
        /// Column readers keyed as "name.SOURCE", for example "Compound.Mass"; GetFieldValue
        /// resolves through this map.
        /// </summary>
        Dictionary<string, FieldFinder> values = new Dictionary<string, FieldFinder>();


        /// <summary>
        /// This delegate allows us to find all the rows in a database that matches a given value
        /// for its field.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public delegate List<DataRow> FindFromValue(string field, object value);
        public delegate List<DataRow> FindFromValueInSubset(string field, object value, List<DataRow> set);

        /// <summary>
        /// The delegate AddDataset builds for this returns null when the field name matches no
        /// binding.
        /// </summary>
        public delegate object GetRowValue(DataRow row, string field);        

        /// <summary>
        /// This is the data we hold in datasets. we hold the name, it's data source and a
        /// delegate that is called wher we need to find avlue of a given field from a filter.
        /// </summary>
        class DatasetInfo
        {
            /// <summary>
            /// Fill loads a dataset with this flag set and stops at the first such dataset it
            /// meets.
            /// </summary>
            public bool isMaster = false;
            public DataSet ds;
            public string name;
            FindFromValue find;


            public FindFromValue Find
            {
                get { return find; }
                set { find = value; }
            }

            /// <summary>
            /// Holds the SOURCE names of the dataset's column bindings; RunFilter checks the
            /// master's list to decide whether a filter reads the field value directly or goes
            /// through DoFilter.
            /// </summary>
            List<string> fields = new List<string>();

            /// <summary>
            /// These are the available fields in the filter.
            /// </summary>
            public List<string> Fields
            {
                get { return fields; }
                set { fields = value; }
            }

            GetRowValue rowValue;

            public GetRowValue RowValue
            {
                get { return rowValue; }
                set { rowValue = value; }
            }

            public void Fill(CompoundDatabase db)
            {
                ds.FillFromDB(db);
            }

            public bool Master
            {
                get { return isMaster; }
            }

            /// <summary>
            /// A live view over the dataset's dictionary values, not a snapshot.
            /// </summary>
            public Dictionary<int, DataRow>.ValueCollection Rows
            {
                get { return ds.Dic.Values; }
            }
        }

        /// <summary>
        /// Binds one column of one dataset to a reader that takes a row key, so a "dataset.field"
        /// key resolves to a value without scanning the bindings again.
        /// </summary>
        class FieldFinder
        {
            public delegate object GetValue(int rowKey);

            int colID;
            DatasetInfo dsInfo;

            GetValue finder;
            public GetValue Finder
            {
                get { return finder; }
            }

            public FieldFinder(DatasetInfo di, int columnID)
            {
                colID = columnID;
                dsInfo = di;

                // The lambda captures dsInfo and colID and reads the dataset's dictionary at call
                // time; an unknown rowKey throws KeyNotFoundException, which GetFieldValue catches
                // and turns into null.
                finder = (int rowKey) => {
                    DataRow dataRow = dsInfo.ds.Dic[rowKey];
                    return dataRow.GetValue(colID);
                };
            }
        }

        public AggregateDataset()
        {

        }


        /// <summary>
        /// T supplies the column bindings that map visible SOURCE names to column IDs. A non-master
        /// dataset with no rows is filled from the database at once, so the database field must be
        /// assigned before this call. The master is not filled here; Fill loads it later.
        /// </summary>
        public void AddDataset<T>(string name, DataSet ds, bool master) where T : ColumnIDToSource<T>
        {
            if (!master)
            {
                if (ds.Dic.Count == 0)
                {
                    ds.FillFromDB(database);
                }
            }
            else
            {
                ds.CreateItem();
            }

            DatasetInfo di = new DatasetInfo();
            di.name = name;
            di.ds = ds;
            di.isMaster = master;

            if (master)
            {
                // Kept so RunFilter and MasterDS can reach the master without searching the
                // datasets dictionary.
                masterDS = di;
            }

			// these are the colummns that the filter can see i.e. not the 'hidden' primary keys etc
            foreach (T cb in ColumnIDToSource<T>.ColumnBindings)
            {
                ColumnIDToSource<T> bindedColumn = cb;
                di.Fields.Add(bindedColumn.SOURCE);
            }

            // Finds the binding whose SOURCE equals field, then scans every row comparing that
            // column with Equals. An unknown field gives an empty list, not an error. For example,
            // ("Name", "x") returns every row whose Name column equals "x" exactly.
            di.Find = (field, value) => {
                int fieldIndex = -1;

                foreach (T cb in ColumnIDToSource<T>.ColumnBindings)
                {
                    ColumnIDToSource<T> bindedColumn = cb;
                    if (bindedColumn.SOURCE == field)
                    {
                        fieldIndex = bindedColumn.ID;
                        break;
                    }
                }

                List<DataRow> matches = new List<DataRow>();

                if (fieldIndex > -1)
                {
                    foreach (DataRow row in ds.Dic.Values)
                    {
                        if (row.GetValue(fieldIndex).Equals(value))
                            matches.Add(row);
                    }
                }
                return matches;
            };

            // Uses the same binding search as Find but reads the column from one given row,
            // returning null for an unknown field.
            di.RowValue = (row, field) => {
                int fieldIndex = -1;

                foreach (T cb in ColumnIDToSource<T>.ColumnBindings)
                {
                    ColumnIDToSource<T> bindedColumn = cb;
                    if (bindedColumn.SOURCE == field)
                    {
                        fieldIndex = bindedColumn.ID;
                        break;
                    }
                }

                if (fieldIndex > -1)     
                    return row.GetValue(fieldIndex);
                else
                    return null;
            };
            
            
            // Add throws for a name that is already registered, before any field readers for this
            // dataset are added.
            datasets.Add(name, di);

            foreach (T cb in ColumnIDToSource<T>.ColumnBindings)
            {
                ColumnIDToSource<T> bindedColumn = cb;
                FieldFinder finder = new FieldFinder(di, bindedColumn.ID);
                // Two bindings with the same SOURCE in one dataset would produce the same key and
                // make Add throw.
                values.Add(name + "." + bindedColumn.SOURCE, finder);
            }
        }

        /// <summary>
        /// Assigned by subclass constructors; AddDataset and Fill read it.
        /// </summary>
        protected CompoundDatabase database;
        public CompoundDatabase DB
        {
            get { return database; }
        }


        /// <summary>
        /// Rows contained here are kept out of the visible list by RunFilter and RestoreCollection.
        /// It is held as a non-generic IList so that a collection of any AggregateDataRow subtype
        /// can be passed.
        /// </summary>
        IList exceptions;
        public void SetExceptionsList<T>(ObservableCollection<T> exceptionsList)
            where T : AggregateDataRow
        {
            exceptions = exceptionsList;
        }

        /// <summary>
        /// Fill's the master dataset
        /// </summary>
        public void Fill()
        {
            // Suppresses per-row CollectionChanged events while the master loads, so listeners get
            // one Reset from UpdateList instead of one event per row.
            NotificationsDisabled = true;

            foreach (DatasetInfo di in datasets.Values)
            {                
                if (di.Master)
                {  
                    // Both the keyed rows and the visible list are emptied, so a repeated Fill
                    // does not keep rows from the previous load.
                    rows.Clear();
                    this.ClearItems();
                    // Every row the master raises while filling passes through MasterDS_OnRowAdded
                    // and becomes an aggregate row.
                    DataSet.RowAddedHandler func = new DataSet.RowAddedHandler(MasterDS_OnRowAdded);
                    di.ds.OnRowAdded += func;

                    try
                    {
                        di.ds.FillFromDB(DB);
                    }
                    finally
                    {
                        // Detached in finally, so a failing load leaves no handler attached and
                        // later additions to the master create no aggregate rows.
                        di.ds.OnRowAdded -= func;
                        NotificationsDisabled = false;
                    }

                    break;
                }
            }

            // Also covers the case where no master is registered and the loop body never runs.
            NotificationsDisabled = false;
            UpdateList();
        }

        /// <summary>
        /// This is a very important function which joins a master DataRow with its 
        /// associated data rows from other tables and turns it into an aggregate data row
        /// </summary>
        /// <param name="row"></param>
        void MasterDS_OnRowAdded(DataRow row)
        {
            // Aggregate row constructors look up related rows in the secondary datasets, so those
            // must already be filled; AddDataset does this for non-master datasets.
            AggregateDataRow aggdr = CreateAggregateItem(row);
            // Keyed by the master row's Reference(); a duplicate reference makes Add throw and
            // ends the fill.
            rows.Add(row.Reference(), aggdr);
            this.Add(aggdr);
        }


        /// <summary>
        /// Write-only. DoWork copies this culture onto the filter thread, so lowering and ToString
        /// there follow the chosen culture rather than the culture the new thread starts with.
        /// </summary>
        public static CultureInfo FilterCultureInfo
        {
            set { appCultureInfo = value; }
        }
        /// <summary>
        /// Static, so one setting covers every aggregate dataset; it defaults to the current
        /// culture of the thread that first initialises the class.
        /// </summary>
        private static CultureInfo appCultureInfo = CultureInfo.CurrentCulture;


        /// <summary>
        /// Each entry's Dataset must be a registered name. A field listed among the master's
        /// bindings is read directly; any other filter is answered by the row's DoFilter.
        /// </summary>
        public abstract List<Filter> Filters
        {
            get;
        }

        /// <summary>
        /// This object is used to setup up the filters list in the GUI
        /// </summary>
        public class Filter
        {
            bool isPrimary;
            string visibleName;
            string dataset;
            string field;

            public Filter(string visibleName, string dataset, string field, bool primary)
            {
                VisibleName = visibleName;
                Dataset = dataset;
                Field = field;
                isPrimary = primary;
            }

            public bool IsPrimary
            {
                get { return isPrimary; }
                set { isPrimary = value; }
            }


            public string VisibleName
            {
                get { return visibleName; }
                set { visibleName = value; }

            }
            public string Dataset
            {
                get { return dataset; }
                set { dataset = value; }
            }
            public string Field
            {
                get { return field; }
                set { field = value; }
            }

        }

        /// <summary>
        /// This object is used to communicate back the parameters of the currently applied
        /// filter.
        /// </summary>
        public class FilterArgs
        {
            /// <summary>
            /// These are bit flags combined with |. RunFilter adds Or when
            /// StringUtils.ContainsUnquoted finds a comma in the value, and And when it finds a
            /// space.
            /// </summary>
            public enum Operation
            {
                /// <summary>
                /// On master fields this selects a case-insensitive contains test; without it they
                /// are compared with Equals.
                /// </summary>
                Substring = 0x1,
                Or = 0x2,
                And = 0x4
            };

            public string dataset;
            public string field;
            public object value;
            public Operation operation;
        }

        /// <summary>
        /// This is a generic method to select a set of rows from a database that matches a value.
        /// The dataset name and field name are passed in from the GUI, whereby the user has selected
        /// the filter from the GUI combo box.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public List<DataRow> Find(string dataset, string field, object value)
        {
            // Throws KeyNotFoundException for an unregistered dataset name, whereas GetFieldValue
            // returns null in that situation.
            DatasetInfo di = datasets[dataset];
            return di.Find(field, value);
        }



        /// <summary>
        /// Null until AddDataset has been called with master set to true.
        /// </summary>
        public DataSet MasterDS
        {
            get
            {
                DataSet ds = null;

                if (masterDS != null)
                {
                    ds = masterDS.ds;
                }

                return ds;
            }
        }

        private DatasetInfo masterDS;

        /// <summary>
        /// Looks up the reader for "dataset.field" and applies it to the row with key rowKey; a
        /// missing field or missing row key yields null rather than an exception.
        /// </summary>
        public object GetFieldValue(string dataset, string field, int rowKey)
        {
            object value = null;

            try
            {
                FieldFinder finder = values[dataset + "." + field];
                value = finder.Finder(rowKey);
            }
            catch (KeyNotFoundException)
            {
            }

            return value;
        }

        /// <summary>
        ///  This is a dictionary mapping of the DataRows to their actual index
        /// </summary>
        Dictionary<int, AggregateDataRow> rows = new Dictionary<int, AggregateDataRow>();
        /// <summary>
        /// Holds every aggregate row created by Fill, keyed by the master row's reference. The
        /// visible list is rebuilt from here, so filtering never discards rows.
        /// </summary>
        public Dictionary<int, AggregateDataRow> Rows
        {
            get { return rows; }
        }


        /// <summary>
        /// Handlers live in these objects instead of the base class events; the overrides below
        /// route add, remove and raise through them.
        /// </summary>
        private DispatchEvent collectionChanged = new DispatchEvent();
        private DispatchEvent propertyChanged = new DispatchEvent();

        /// <summary>
        /// Set during Fill and during filter passes on the worker thread; it is a plain field
        /// shared between threads.
        /// </summary>
        private bool notificationsDisabled = false;

        public bool NotificationsDisabled
        {
            get { return notificationsDisabled; }
            set
            {
                notificationsDisabled = value;
            }
        }

        /// <summary>
        /// Drops events while notifications are disabled; UpdateList raises a Reset afterwards so
        /// listeners resynchronise with the whole list. Property changes are never suppressed.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!notificationsDisabled)
            {
                collectionChanged.Fire(this, e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            propertyChanged.Fire(this, e);
        }

        /// <summary>
        /// CollectionChanged Handlers; Allows user code to get notified when 
        /// the collection changes.
        /// </summary>
        public override event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Every added handler is notified of collection changes.
            add
            {
                collectionChanged.Add(value);
            }
            remove
            {
                collectionChanged.Remove(value);
            }
        }

        /// <summary>
        /// Replaces the base storage so that OnPropertyChanged reaches the handlers added here.
        /// </summary>
        protected override event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                propertyChanged.Add(value);
            }
            remove
            {
                propertyChanged.Remove(value);
            }
        }

        /// <summary>
        /// This is a thread that runs in the background and applies filters to the existing 
        /// collection.
        /// </summary>
        Thread filterThread;


        /// <summary>
        /// Only one filter pass runs at a time: setting changed stops the running loop at its next
        /// row, and that thread is waited for before a new one is started.
        /// </summary>
        public void ApplyFilters(List<FilterArgs> filters)
        {
            // Join blocks the caller until the previous pass, including its UpdateList, has
            // returned. The field is never reset to null, so after the first call every later call
            // joins the last thread; Join returns at once if that thread has already ended.
            if (filterThread != null)
            {
                changed = true;
                filterThread.Join();
            }

            // The filter list goes in as the thread start argument, and DoWork casts it back.
            filterThread = new Thread(DoWork);

            // Start thread	
            filterThread.Start(filters);
        }

        /// <summary>
        /// An empty list makes RunFilter call RestoreCollection, which shows every row not in the
        /// exceptions list.
        /// </summary>
        public void ClearFilters()
        {
            ApplyFilters(new List<FilterArgs>());
        }

        /// <summary>
        /// Runs on the filter thread.
        /// </summary>
        private void DoWork(object filters)
        {
            // Applies FilterCultureInfo to this worker thread so that ToLower and ToString in
            // RunFilter use it.
            Thread.CurrentThread.CurrentCulture = AggregateDataset.appCultureInfo;

            List<FilterArgs> workFilters = filters as List<FilterArgs>;

            RunFilter(workFilters);
        }
        /// <summary>
        /// ApplyFilters writes this on the caller's thread and RunFilter reads it on the filter
        /// thread.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// A row is shown when every filter accepts it and it is not in the exceptions list. The
        /// list is cleared with notifications off, so listeners see only the final Reset.
        /// </summary>
        private void RunFilter(List<FilterArgs> filters)
        {
            // Separator used to split a filter value into tokens; it is set together with the Or
            // or And flag for each filter.
            char separatorSearchChar = ',';

            NotificationsDisabled = true;
            if (filters.Count > 0)
            {
                ClearItems();

                // ApplyFilters leaves this true after stopping the previous pass, so without the
                // reset the new pass would stop at its first row.
                changed = false;
                // We could also first get a list of all ofthe columns that are going to be filters

                foreach (AggregateDataRow aggDataRow in this.Rows.Values)
                // Note that we want to apply the filters and show the matches in the list
                // then work through the unmatched and check those ...
                {

                    // A stop request from ApplyFilters; rows already added stay in the list and
                    // the Reset below still fires.
                    if (changed)
                        break;
                    // Starts true and is narrowed by each filter in turn.
                    bool match = true;

                    foreach (FilterArgs filter in filters)
                    {
                        if (filter.value != null)
                        {
                            // A comma is tested first, so a value containing both commas and
                            // spaces uses Or with ','. The flags are ORed onto the caller's
                            // FilterArgs objects and remain set for every later row and pass.
                            if (StringUtils.ContainsUnquoted(filter.value.ToString(), ","))
                            {
                                filter.operation |= FilterArgs.Operation.Or;
                                separatorSearchChar = ',';
                            }
                            else if (StringUtils.ContainsUnquoted(filter.value.ToString(), " "))
                            {
                                filter.operation |= FilterArgs.Operation.And;
                                separatorSearchChar = ' ';
                            }
                        }

                        // A filter is treated as a master field only when its dataset is the
                        // master and its field is among the master's binding names.
                        bool usingMasterDS = false;
                        // v2+ Important hack: gui data stuff.
                        if (filter.dataset == masterDS.name)
                        {
                            foreach (string s in masterDS.Fields)
                            {
                                if (filter.field == s)
                                {
                                    usingMasterDS = true;
                                    break;
                                }
                            }
                        }

                        if (usingMasterDS)
                        {
                            // A null or empty master value fails the row and skips its remaining
                            // filters.
                            object value = aggDataRow.GetValue(filter.dataset, filter.field);

                            if (value == null || value.ToString().Length == 0)
                            {
                                match = false;
                                break;
                            }

                            // In substring mode containsString starts true under And, so every
                            // token must occur, and false under Or, so any single token is enough.
                            if ((filter.operation & FilterArgs.Operation.Substring) > 0)
                            {
                                // Use substrings ...
                                bool containsString = (filter.operation & FilterArgs.Operation.And) > 0;

                                if (((filter.operation & FilterArgs.Operation.Or) > 0) ||
                                    ((filter.operation & FilterArgs.Operation.And) > 0))
                                {
                                    string filterString = filter.value.ToString();
                                    // Empty tokens are skipped. With And, value "Sodium chloride"
                                    // and filter "sod chl" match while "sod xyz" fails. With Or,
                                    // the loop stops at the first token that occurs.
                                    string[] tokens = StringUtils.TokeniseUnquoted(filterString, separatorSearchChar);
                                    foreach (string token in tokens)
                                    {
                                        string tok = token.Trim();
                                        if (tok.Length > 0)
                                        {
                                            if ((filter.operation & FilterArgs.Operation.And) > 0)
                                                containsString &= value.ToString().ToLower().Trim().Contains(tok.ToLower().Trim());
                                            else
                                                containsString |= value.ToString().ToLower().Trim().Contains(tok.ToLower().Trim());
                                        }

                                        if (containsString && ((filter.operation & FilterArgs.Operation.And) == 0))
                                            break;
                                    }

                                }
                                else
                                {
                                    // Quote characters are removed from a single term before the
                                    // contains test; an empty term matches any non-empty value.
                                    string filterString = filter.value.ToString().ToLower().Trim();
                                    filterString = StringUtils.Remove(filterString, "\"");

                                    if (value.ToString().ToLower().Trim().Contains(filterString))
                                    {
                                        containsString = true;
                                    }
                                }

                                match &= containsString;
                            }
                            else
                            {
                                // Uses the value's own Equals, so a filter value of a different
                                // type compares unequal.
                                bool equals = false;

                                if (value.Equals(filter.value))
                                {
                                    equals= true;
                                }

                                // With Or set, an equal value ends this row's filter loop at once
                                // and skips later filters; an unequal value leaves match as it
                                // was.
                                if ((filter.operation & FilterArgs.Operation.Or) > 0)
                                {
                                    match |= equals;
                                    if (!equals)
                                        continue;
                                    else
                                        break;
                                }
                                else
                                    match &= equals;
                            }
                        }
                        else
                        {
                            // Fields outside the master are matched by the subclass's DoFilter,
                            // token by token, using the same And/Or scheme as the substring branch
                            // above.
                            bool containsString = (filter.operation & FilterArgs.Operation.And) > 0;

                            if (((filter.operation & FilterArgs.Operation.Or) > 0) ||
                                ((filter.operation & FilterArgs.Operation.And) > 0))
                            {
                                string filterString = filter.value.ToString();
                                string[] tokens = StringUtils.TokeniseUnquoted(filterString, separatorSearchChar);
                                foreach (string token in tokens)
                                {
                                    string tok = token.Trim();
                                    if (tok.Length > 0)
                                    {
                                        if ((filter.operation & FilterArgs.Operation.And) > 0)
                                            containsString &= aggDataRow.DoFilter(filter.dataset, filter.field, tok);
                                        else
                                            containsString |= aggDataRow.DoFilter(filter.dataset, filter.field, tok);
                                    }

                                    if (containsString && ((filter.operation & FilterArgs.Operation.And) == 0))
                                        break;
                                }

                            }
                            else
                            {
                                // The single term is lowered, trimmed and stripped of quotes
                                // before DoFilter sees it.
                                string filterString = filter.value.ToString().ToLower().Trim();
                                filterString = StringUtils.Remove(filterString, "\"");

                                containsString = aggDataRow.DoFilter(filter.dataset, filter.field, filterString);
                            }

                            match &= containsString;
                        }
                    }

                    if (match)
                    {
                        // Exceptions are checked only for rows that passed every filter, using the
                        // list's Contains.
                        if (exceptions != null && exceptions.Count > 0)
                            match = !exceptions.Contains(aggDataRow);

                        if (match)
                            this.Add(aggDataRow);
                    }
                }
            }
            else
            {
                RestoreCollection();
            }

            // Notifications resume, and the Reset is raised from the filter thread through
            // UpdateList.
            NotificationsDisabled = false;
            UpdateList();
        }

        /// <summary>
        /// Does not disable notifications itself, so when called directly each Add raises its own
        /// event; RunFilter calls it with notifications already off.
        /// </summary>
        public void RestoreCollection()
        {
            ClearItems();
            foreach (AggregateDataRow aggDataRow in this.Rows.Values)
            {
                bool match = true;
                if (exceptions != null && exceptions.Count > 0)
                    match = !exceptions.Contains(aggDataRow);

                if (match)
                    this.Add(aggDataRow);
            }
        }

        /// <summary>
        /// A Reset tells listeners to re-read the whole list, which is how the batched changes made
        /// with notifications off become visible.
        /// </summary>
        public void UpdateList()
        {
            NotifyCollectionChangedEventArgs args =
                   new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);

            OnCollectionChanged(args);
        }

        /// <summary>
        /// Copies the visible, filtered rows in list order.
        /// </summary>
        public void CopyTo<T>(ObservableCollection<T> target)
            where T : AggregateDataRow
        {
            foreach (AggregateDataRow row in this)
            {
                target.Add(row as T);
            }
        }

        /// <summary>
        /// Called once per master row during Fill; the result is stored in Rows and in the visible
        /// list.
        /// </summary>
        public abstract AggregateDataRow CreateAggregateItem(DataRow masterRow);


        #region Thread safety:
        /// <summary>
        /// Each mutator in this region locks the collection instance, so changes from the filter
        /// thread are serialised with other code that locks the same object.
        /// </summary>
        protected override void ClearItems()
        {
            lock (this)
            {
                base.ClearItems();
            }
        }

        protected override void InsertItem(int index, AggregateDataRow item)
        {
            lock (this)
            {
                base.InsertItem(index, item);
            }
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            lock (this)
            {
                base.MoveItem(oldIndex, newIndex);
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (this)
            {
                base.RemoveItem(index);
            }
        }

        protected override void SetItem(int index, AggregateDataRow item)
        {
            lock (this)
            {
                base.SetItem(index, item);
            }
        }
        #endregion
    }
}
