using System;
using System.Collections;
using System.Collections.Generic;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Class to encapsulate all updates to the database
    /// </summary>
    public class DBUpdater : IDisposable
    {
        // variable to control progress bar updates
        private ProgressUpdate progressUpdater;
        /// <summary>
        /// Progress is reported only while this is non-null. It may be changed between runs.
        /// </summary>
        public ProgressUpdate ProgressUpdater
        {
            get { return progressUpdater; }
            set { progressUpdater = value; }
        }

        // delegate to update database forms
        private CompoundDatabase.DatabaseUpdateEventHandler UpdateDBEvent;

        // the database to update
        private CompoundDatabase database;
        // action factroy
        private ActionFactory actionFactory;
        // progress data
        private float progressStart;
        private float progressEnd;
        private float progressDiff;
        private int numberOfActionsToRun;
        private int actionsDone;

        /// <summary>
        /// This is null after Dispose.
        /// </summary>
        public CompoundDatabase Database { get { return database; } }

        // stacks to store table actions
        private ArrayList inserts = new ArrayList();
        private ArrayList updates = new ArrayList();
        private ArrayList deletes = new ArrayList();

        /// <summary>
        /// This map links each queued Data to its single action. The dependency walk in RunActions
        /// reads it, and it must stay in step with the three queues.
        /// </summary>
        private Dictionary<Data, DBAction> dataToActionMap = new Dictionary<Data, DBAction>();
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="db"></param>
        public DBUpdater(CompoundDatabase db, 
            CompoundDatabase.DatabaseUpdateEventHandler dbEvent)
        {
            // The database must be assigned before the factory is created, because the
            // ActionFactory constructor copies outer.database at that moment.
            this.database = db;
            this.UpdateDBEvent = dbEvent;
            this.actionFactory = new ActionFactory(this);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="copy"></param>
        public DBUpdater(DBUpdater copy)
        {
            // The copy gets its own queues and map, but they hold the same action objects. Running
            // or marking actions Applied in one updater is therefore visible in the other.
            database = copy.database;
            UpdateDBEvent = copy.UpdateDBEvent;
            // A new factory is created so that actions it builds are queued in this copy and not
            // in the source updater. It reads database, which was set just above.
            actionFactory = new ActionFactory(this);

            inserts = new ArrayList(copy.inserts);
            deletes = new ArrayList(copy.deletes);
            updates = new ArrayList(copy.updates);

            dataToActionMap = new Dictionary<Data, DBAction>(copy.dataToActionMap);
        }

        /// <summary>
        /// Removes all actions from updater.
        /// </summary>
        public void Clear()
        {
            // Unlike RemoveAllActions, this also resets the progress counters.
            RemoveAllActions();
            numberOfActionsToRun = 0;
            actionsDone = 0;
        }

        /// <summary>
        /// Set progress update range
        /// </summary>
        public void SetProgressUpdateRange(float start, float end)
        {
            // The range is given in the same units the ProgressUpdate delegate expects, typically
            // percent of a larger task. This lets one updater fill only a slice of an overall
            // progress bar. The difference is cached for UpdateStatus.
            progressStart = start;
            progressEnd = end;
            progressDiff = progressEnd - progressStart;
        }
        /// <summary>
        /// Update status of update
        /// </summary>
        private void UpdateStatus()
        {
            // Nothing is reported until a ProgressUpdater delegate is assigned. Without a range of
            // at least one (progressDiff starts at zero) only the final action reports.
            if (progressUpdater != null)
            {
                // The bar is moved only every modNumber actions, so there are about progressDiff
                // steps no matter how many actions run. For example, with a range of 0 to 50 and
                // 200 actions, modNumber is 200 / 50 = 4, and a report is sent every 4th completed
                // action. With 10 actions and the same range, modNumber is 10, so only the final
                // action reports.
                int modNumber = (numberOfActionsToRun >= progressDiff && progressDiff >= 1) ?
                                     numberOfActionsToRun / (int)(progressDiff) :
                                     (numberOfActionsToRun);
                if (actionsDone % modNumber == 0)
                {
                    // The completed fraction is mapped into the range set by
                    // SetProgressUpdateRange. For example, with start 20, end 60 and 50 of 200
                    // actions done, the fraction is 25 percent, and 25 / 100 * 40 + 20 = 30 is
                    // reported.
                    float currPercent = ((float)actionsDone /
                                       numberOfActionsToRun * 100);
                    float scaledCurrPercent = currPercent / 100 * progressDiff +
                                              progressStart;
                    ProgressUpdater(scaledCurrPercent);
                }
            }
        }

        #region IDisposable Members
        /// <summary>
        /// IDisposable pattern
        /// </summary>
        public void Dispose()
        {
            // After Dispose, the queues and map are null, so any further call that touches them
            // throws. The factory is disposed first, and from then on its Create methods return
            // null.
            if (actionFactory != null)
            {
                actionFactory.Dispose();
                actionFactory = null;
            }

            UpdateDBEvent = null;
            database = null;

            if (inserts != null)
            {
                inserts.Clear();
                inserts = null;
            }

            if (updates != null)
            {
                updates.Clear();
                updates = null;
            }

            if (deletes != null)
            {
                deletes.Clear();
                deletes = null;
            }

            if (dataToActionMap != null)
            {
                dataToActionMap.Clear();
                dataToActionMap = null;
            }
        }
        #endregion

        #region Updater Information
        /// <summary>
        /// Accessor for factory
        /// </summary>
        public ActionFactory ActionsFactory
        {
            // This is null after Dispose.
            get { return actionFactory; }
        }
        #endregion

        #region Action Controls
        /// <summary>
        /// Add action to updater. The action queue that the action is added to is
        /// determined by its type
        /// </summary>
        /// <param name="action">action to add</param>
        private bool AddAction(DBAction action)
        {
            bool added = false;

            // Each Data object may be queued only once across all three queues. Dictionary.Add
            // throws if the same Data is added again or if action.Data is null, before the action
            // is queued. The map is filled even for an action whose type matches no queue, in
            // which case the method returns false.
            dataToActionMap.Add(action.Data, action);

            // determine type
            if (action.Action == ActionType.INSERT)
            {
                // Which queue an action lands in decides when it runs: inserts first, then
                // updates, then deletes.
                inserts.Add(action);
                added = true;
            }
            else if (action.Action == ActionType.UPDATE)
            {
                updates.Add(action);
                added = true;
            }
            else if (action.Action == ActionType.DELETE)
            {
                deletes.Add(action);
                added = true;
            }

            return added;
        }

        /// <summary>
        /// Remove action from queue
        /// </summary>
        public bool RemoveAction(DBAction action)
        {
            bool action_removed = false;

            // determine type
            if (action.Action == ActionType.INSERT)
            {
                // ArrayList.Remove does nothing when the item is absent. So the result is true
                // whenever the action type is known, whether or not the action was actually
                // queued.
                inserts.Remove(action);
                action_removed = true;
            }
            else if (action.Action == ActionType.UPDATE)
            {
                updates.Remove(action);
                action_removed = true;
            }
            else if (action.Action == ActionType.DELETE)
            {
                deletes.Remove(action);
                action_removed = true;
            }

            // The map entry is removed by Data, not by action, so it is removed even if a
            // different action for that Data was the one queued.
            if (dataToActionMap.ContainsKey(action.Data))
            {
                dataToActionMap.Remove(action.Data);
            }

            return action_removed;
        }
        /// <summary>
        /// Each action is removed in turn through RemoveAction, with the same per-action rules. The
        /// results are discarded.
        /// </summary>
        public void RemoveActions(List<DBAction> actions)
        {
            foreach (DBAction action in actions)
            {
                RemoveAction(action);
            }
        }

        /// <summary>
        /// Remove all actions from every queue
        /// </summary>
        public void RemoveAllActions()
        {
            // The Data-to-action map is cleared along with the queues, so dependency lookups in a
            // later run cannot find stale actions.
            inserts.Clear();
            updates.Clear();
            deletes.Clear();
            dataToActionMap.Clear();
        }

        /// <summary>
        /// Remove all actions of a certain type
        /// </summary>
        public void RemoveActions(ActionType actionType)
        {
            // Only the chosen queue is cleared, with its actions' map entries. An unknown action
            // type changes nothing.
            foreach (DBAction action in GetActions())
            {
                if (action.Action == actionType)
                {
                    dataToActionMap.Remove(action.Data);
                }
            }
            if (actionType == ActionType.INSERT)
            {
                inserts.Clear();
            }
            else if (actionType == ActionType.UPDATE)
            {
                updates.Clear();
            }
            else if (actionType == ActionType.DELETE)
            {
                deletes.Clear();
            }
        }

        /// <summary>
        /// Check if queue has a certain action
        /// </summary>
        /// <param name="action">action to look for</param>
        public bool ContainsAction(DBAction action, ActionType actionType)
        {
            bool contains = false;
            // determine type
            if (actionType == ActionType.INSERT)
            {
                // Only the queue named by actionType is searched. The type stored on the action
                // itself is not consulted, so an action queued under another type reports false.
                contains = inserts.Contains(action);
            }
            else if (actionType == ActionType.UPDATE)
            {
                contains = updates.Contains(action);
            }
            else if (actionType == ActionType.DELETE)
            {
                contains = deletes.Contains(action);
            }

            return contains;
        }

        /// <summary>
        /// Get all actions
        /// </summary>
        public ArrayList GetActions()
        {
            // The combined list follows run order: inserts, then updates, then deletes. It is a
            // new list, so changing it does not change the queues.
            ArrayList allActions = new ArrayList();
            allActions.AddRange(inserts);
            allActions.AddRange(updates);
            allActions.AddRange(deletes);

            return allActions;
        }
        public ArrayList GetActions(ActionType actionType, Type action)
        {
            // determine type
            if (actionType == ActionType.INSERT)
            {
                // An unknown action type returns null rather than an empty list.
                return GetActions(this.inserts, action);
            }
            else if (actionType == ActionType.UPDATE)
            {
                return GetActions(this.updates, action);
            }
            else if (actionType == ActionType.DELETE)
            {
                return GetActions(this.deletes, action);
            }
            return null;
        }
        /// <summary>
        /// A null collection yields an empty list.
        /// </summary>
        private ArrayList GetActions(ArrayList actionCollection, Type matchAction)
        {
            ArrayList matched_actions = new ArrayList();
            if (actionCollection != null)
            {
                foreach (DBAction action in actionCollection)
                {
                    // This matches the exact runtime type only. Subclasses of matchAction are not
                    // returned.
                    if (matchAction.Equals(action.GetType()))
                    {
                        matched_actions.Add(action);
                    }
                }
            }
            return matched_actions;
        }

        /// <summary>
        /// Controls sql execution of all actions
        /// </summary>
        public bool RunActions()
        {
            // Listeners are notified after a successful commit.
            return RunActions(true);
        }
        public bool RunActions(bool updateDatasets)
        {
            bool ret = false;
            // sort inserts
            inserts.Sort(new DBAction.ActionComparer());

            //tell updater we are about to run a sql command
            numberOfActionsToRun = inserts.Count + updates.Count + deletes.Count;
            actionsDone = 0;

            string updateTransaction = "Updates";
            // If the transaction cannot be started the method returns before the queues are
            // cleared, so every pending action stays queued and can be run again later.
            if (!(database.StartTransaction(updateTransaction)))
            {
                return false;
            }

            try
            {
                // run inserts
                ret = RunActionArray(inserts, true);

                //run updates
                if (ret)
                {
                    ret = RunActionArray(updates, false);
                }

                // run deletes
                if (ret)
                {
                    ret = RunActionArray(deletes, false);
                }

                if (ret)
                {
                    // Listeners are told only after a successful commit and only when
                    // updateDatasets is true. RunActions() always passes true.
                    database.CommitTransaction(updateTransaction);
                    //notify data listeners
                    if (UpdateDBEvent != null)
                    {
                        if (updateDatasets)
                        {
                            UpdateDBEvent();
                        }
                    }
                }
                else
                {
                    database.RollbackTransaction(updateTransaction);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                database.RollbackTransaction(updateTransaction);
                UtilityClassLibrary.Logger.LOGGER.HandleException(ex);
            }

            //clear actions
            inserts.Clear(); updates.Clear(); deletes.Clear(); dataToActionMap.Clear();

            return ret;
        }

        /// <summary>
        /// The doDependencies flag is true only for the insert pass.
        /// </summary>
        private bool RunActionArray(ArrayList actionCollection, bool doDependencies)
        {
            bool did_good = true;
            // go through list
            foreach (DBAction action in actionCollection)
            {
                // apply dependencies
                if (doDependencies)
                {
                    // Before running an insert, any still-pending actions for the Data it depends
                    // on are run first. Because of this, one call can apply several actions, and
                    // those are then skipped by the Applied check below.
                    did_good &= DoDependencies(actionCollection, action, action.TablePrecedence);
                }

                // if not applied, run sql
                if (!(action.Applied))
                {
                    did_good &= RunAction(action);
                }
            }
            return did_good;
        }

        /// <summary>
        /// Runs the dependent actions of the given action
        /// </summary>
        /// <param name="action">action to which the given action ois dependent</param>
        /// <param name="collection">collection of tables of precedence lower
        /// than the calling table</param>
        private bool DoDependencies(ArrayList parentCollection, DBAction action, uint tablePrecedence)
        {
            bool ret = true;

            // The dependencies are walked depth-first, so the deepest pending dependency runs
            // before the records that need it.
            List<Data> dependencies = action.Data.Dependencies;
            foreach (Data data in dependencies)
            {
                //find action with corresponding data in collection
                DBAction depAction = FindAction(parentCollection, data);
                // if found
                if (depAction != null && !(depAction.Applied))
                {
                    // apply its dependencies
                    ret &= DoDependencies(parentCollection, depAction, tablePrecedence);
                    // run action
                    if (depAction.TablePrecedence == tablePrecedence)
                    {
                        ret &= RunAction(depAction);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Calls proper SQL function to handle action given
        /// </summary>
        /// <param name="action">action to be applied</param>
        private bool RunAction(DBAction action)
        {
            bool ret = true;

            // The table precedence alone decides which handler group receives the action. A
            // precedence that maps to no known class counts as a failure.
            TableClass actionClass = TableClassifier.FindClassFromPrecedence(action.TablePrecedence);
            switch (actionClass)
            {
                case TableClass.CHROMATOGRAPHY:
                    ret &= DoChromatographyTableAction(action);
                    break;
                case TableClass.ACQUISITION:
                    ret &= DoAcquisitionTableAction(action);
                    break;
                case TableClass.QUANTITATION:
                    ret &= DoQuantitationTableAction(action);
                    break;
                case TableClass.COMPOUND:
                    ret &= DoCompoundTableAction(action);
                    break;
                case TableClass.ANALYSIS:
                    ret &= DoAnalysisTableAction(action);
                    break;
                default:
                    ret = false;
                    break;
            }

            // Only a successful action is marked Applied and counted. A failed action stays
            // unapplied, so a later dependency walk in the same run may try it again.
            if (ret)
            {
                action.Applied = true;
                actionsDone++;
            }

            // This is called after failures as well. The count is then unchanged, so the same
            // progress value may be sent again.
            UpdateStatus();

            return ret;
        }

        /// <summary>
        /// Find action with the corresponding data member in the collection
        /// </summary>
        /// <param name="actionList">collection of actions to search</param>
        /// <param name="data">data to match</param>
        /// <returns>action with the matching data</returns>
        private DBAction FindAction(ArrayList actionList, Data data)
        {
            DBAction action = null;

            // The actionList argument is not consulted; the search goes through dataToActionMap
            // only. Null is returned when no queued action holds this Data.
            if (dataToActionMap.ContainsKey(data))
            {
                action = dataToActionMap[data];
            }

            return action;
        }
        #endregion

        #region SQL Action Functions
        /// <summary>
        /// Handle chromatography table ation by finding kind of action
        /// </summary>
        /// <param name="action">action to handle</param>
        private bool DoChromatographyTableAction(DBAction action)
        {
            bool ret = true;

            // When the action is none of the listed types, nothing is executed and true is
            // returned, so the action is still marked Applied and counted as done. The same holds
            // for the other Do...TableAction handlers.
            if (action is ColumnAction)
            {
                ret &= (database.DoColumnAction(action));
            }
            else if (action is ColumnChemistryAction)
            {
                ret &= (database.DoColumnChemistryAction(action));
            }
            else if (action is ColumnDiameterAction)
            {
                ret &= (database.DoColumnDiameterAction(action));
            }
            else if (action is ColumnLengthAction)
            {
                ret &= (database.DoColumnLengthAction(action));
            }
            else if (action is ColumnParticleAction)
            {
                ret &= (database.DoColumnParticleAction(action));
            }
            else if (action is MethodAction)
            {
                ret &= (database.DoMethodAction(action));
            }
            else if (action is MethodBlobAction)
            {
                ret &= (database.DoMethodBlobAction(action));
            }

            return ret;
        }


        /// <summary>
        /// Handle quantitation table ation by finding kind of action
        /// </summary>
        /// <param name="action">action to handle</param>
        private bool DoQuantitationTableAction(DBAction action)
        {
            bool ret = true;

            if (action is QuantitationDetailsAction)
            {
                ret &= (database.DoQuantitationDetailsAction(action));
            }
            else if (action is QuanIonDetailsAction)
            {
                ret &= (database.DoQuanIonDetailsAction(action));
            }
            else if (action is CompoundTypeAction)
            {
                ret &= (database.DoCompoundTypeAction(action));
            }

            return ret;
        }


        /// <summary>
        /// Handle acquisition table ation by finding kind of action
        /// </summary>
        /// <param name="action">action to handle</param>
        private bool DoAcquisitionTableAction(DBAction action)
        {
            bool ret = true;

            if (action is MRMAcquisitionDetailsAction)
            {
                ret &= (database.DoMRMAcquisitionAction(action));
            }
            else if (action is SIRAcquisitionDetailsAction)
            {
                ret &= (database.DoSIRAcquisitionAction(action));
            }            
            else if (action is IonDetailsAction)
            {
                ret &= (database.DoIonDetailsAction(action));
            }
            else if (action is SpectrumAction)
            {
                ret &= (database.DoSpectrumAction(action));
            }
            else if (action is IonModeAction)
            {
                ret &= (database.DoIonModeAction(action));
            }

            return ret;
        }


        /// <summary>
        /// Handle compound table ation by finding kind of action
        /// </summary>
        /// <param name="action">action to handle</param>
        private bool DoCompoundTableAction(DBAction action)
        {
            bool ret = true;

            // CompoundsInGroupsAction and GroupAction are tested before CompoundAction. If either
            // of them derives from CompoundAction, moving that test later would send it to
            // DoCompoundAction instead.
            if (action is CompoundsInGroupsAction)
            {
                ret &= (database.DoCompoundsInGroupAction(action));
            }
            else if (action is GroupAction)
            {
                ret &= (database.DoGroupAction(action));
            }
            else if (action is CompoundAction)
            {
                ret &= (database.DoCompoundAction(action));
            }

            return ret;
        }


        /// <summary>
        /// Handle analysis table ation by finding kind of action
        /// </summary>
        /// <param name="action">action to handle</param>
        private bool DoAnalysisTableAction(DBAction action)
        {
            bool ret = true;

            if (action is AnalysisAction)
            {
                ret &= (database.DoAnalysisAction(action));
            }
            else if (action is CompoundsInAnalysisAction)
            {
                ret &= (database.DoCompoundsInAnalysisAction(action));
            }

            return ret;
        }
        #endregion

        #region Show Functions
        /// <summary>
        /// Shows a summary of the actions in the updater
        /// </summary>
        public void Show(bool detailed)
        {
            Show(inserts, "Inserts", detailed);
            Show(updates, "Updates", detailed);
            Show(deletes, "Deletes", detailed);
        }

        /// <summary>
        /// Shows the data for each action in the collection
        /// </summary>
        public void Show(ArrayList actionCollection, string title, bool detailed)
        {
            UtilityClassLibrary.QPDebug.WriteLine(title);

            if (detailed)
            {
                foreach (DBAction action in actionCollection)
                {
                    UtilityClassLibrary.QPDebug.WriteLine(action.GetType().Name + ": " + action.Data.ToString());
                }
            }
        }
        #endregion


        #region Action Factories

        /// <summary>
        /// Factory implementation that creates table specific actions
        /// </summary>
        public class ActionFactory : IDisposable
        {
            /// <summary>
            /// The factory holds its own reference to the database, copied when it was built. Every
            /// Create method checks that reference and returns null without queuing anything once
            /// it is null, which happens after Dispose.
            /// </summary>
            private CompoundDatabase database;
            /// <summary>
            /// Every action this factory creates is queued in this updater as a side effect of
            /// creating it. A caller that only wants an action object still adds work to the next
            /// RunActions.
            /// </summary>
            private DBUpdater updater;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="outer">database updater outer factory is defined in</param>
            public ActionFactory(DBUpdater outer)
            {
                database = outer.database;
                updater = outer;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="copy">copy</param>
            public ActionFactory(ActionFactory copy)
            {
                // A null copy leaves both fields null, so the resulting factory returns null from
                // every Create method.
                if (copy != null)
                {
                    database = copy.database;
                    updater = copy.updater;
                }
            }

            #region IDisposable Members

            /// <summary>
            /// IDisposable pattern
            /// </summary>
            public void Dispose()
            {
                // These references are only dropped here. The updater and database themselves are
                // not disposed.
                updater = null;
                database = null;
            }

            #endregion

            #region Chromatogarphry Table Actions

            #region Column Actions
            /// <summary>
            /// Creates an insert action for column
            /// </summary>
            public ColumnAction CreateColumnInsertAction()
            {
                return CreateColumnAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for column
            /// </summary>
            public ColumnAction CreateColumnInsertAction(ColumnData data)
            {
                return CreateColumnAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for column
            /// </summary>
            public ColumnAction CreateColumnUpdateAction()
            {
                return CreateColumnAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for column
            /// </summary>
            public ColumnAction CreateColumnUpdateAction(ColumnData data)
            {
                return CreateColumnAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for column
            /// </summary>
            public ColumnAction CreateColumnDeleteAction()
            {
                return CreateColumnAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for column
            /// </summary>
            public ColumnAction CreateColumnDeleteAction(ColumnData data)
            {
                return CreateColumnAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for column
            /// </summary>
            private ColumnAction CreateColumnAction(ActionType actionType)
            {
                // The parameterless overloads hand the database to the action, while the Data
                // overloads do not. Both queue the new action immediately.
                if (database != null)
                {
                    // create action
                    ColumnAction action = new ColumnAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for column
            /// </summary>
            private ColumnAction CreateColumnAction(ColumnData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnAction action = new ColumnAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Column Chemistry Actions

            /// <summary>
            /// Creates an insert action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryInsertAction()
            {
                return CreateColumnChemistryAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryInsertAction(ColumnChemistryData data)
            {
                return CreateColumnChemistryAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryUpdateAction()
            {
                return CreateColumnChemistryAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryUpdateAction(ColumnChemistryData data)
            {
                return CreateColumnChemistryAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryDeleteAction()
            {
                return CreateColumnChemistryAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for column chemistry
            /// </summary>
            public ColumnChemistryAction CreateColumnChemistryDeleteAction(ColumnChemistryData data)
            {
                return CreateColumnChemistryAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for column chemistry
            /// </summary>
            private ColumnChemistryAction CreateColumnChemistryAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnChemistryAction action = new ColumnChemistryAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for column chemistry
            /// </summary>
            private ColumnChemistryAction CreateColumnChemistryAction(ColumnChemistryData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnChemistryAction action = new ColumnChemistryAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Column Length Actions

            /// <summary>
            /// Creates an insert action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthInsertAction()
            {
                return CreateColumnLengthAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthInsertAction(ColumnLengthData data)
            {
                return CreateColumnLengthAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthUpdateAction()
            {
                return CreateColumnLengthAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthUpdateAction(ColumnLengthData data)
            {
                return CreateColumnLengthAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthDeleteAction()
            {
                return CreateColumnLengthAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for column length
            /// </summary>
            public ColumnLengthAction CreateColumnLengthDeleteAction(ColumnLengthData data)
            {
                return CreateColumnLengthAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for column length
            /// </summary>
            private ColumnLengthAction CreateColumnLengthAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnLengthAction action = new ColumnLengthAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for column length
            /// </summary>
            private ColumnLengthAction CreateColumnLengthAction(ColumnLengthData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnLengthAction action = new ColumnLengthAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Column Diameter Actions

            /// <summary>
            /// Creates an insert action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterInsertAction()
            {
                return CreateColumnDiameterAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterInsertAction(ColumnDiameterData data)
            {
                return CreateColumnDiameterAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterUpdateAction()
            {
                return CreateColumnDiameterAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterUpdateAction(ColumnDiameterData data)
            {
                return CreateColumnDiameterAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterDeleteAction()
            {
                return CreateColumnDiameterAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for column diameter
            /// </summary>
            public ColumnDiameterAction CreateColumnDiameterDeleteAction(ColumnDiameterData data)
            {
                return CreateColumnDiameterAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for column diameter
            /// </summary>
            private ColumnDiameterAction CreateColumnDiameterAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnDiameterAction action = new ColumnDiameterAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for column diameter
            /// </summary>
            private ColumnDiameterAction CreateColumnDiameterAction(ColumnDiameterData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnDiameterAction action = new ColumnDiameterAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Column Particle Actions

            /// <summary>
            /// Creates an insert action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleInsertAction()
            {
                return CreateColumnParticleAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleInsertAction(ColumnParticleData data)
            {
                return CreateColumnParticleAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleUpdateAction()
            {
                return CreateColumnParticleAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleUpdateAction(ColumnParticleData data)
            {
                return CreateColumnParticleAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleDeleteAction()
            {
                return CreateColumnParticleAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for column particle
            /// </summary>
            public ColumnParticleAction CreateColumnParticleDeleteAction(ColumnParticleData data)
            {
                return CreateColumnParticleAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for column particle
            /// </summary>
            private ColumnParticleAction CreateColumnParticleAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnParticleAction action = new ColumnParticleAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for column particle
            /// </summary>
            private ColumnParticleAction CreateColumnParticleAction(ColumnParticleData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    ColumnParticleAction action = new ColumnParticleAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Method Actions

            /// <summary>
            /// Creates an insert action for method
            /// </summary>
            public MethodAction CreateMethodInsertAction()
            {
                return CreateMethodAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for method
            /// </summary>
            public MethodAction CreateMethodInsertAction(MethodData data)
            {
                return CreateMethodAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for method
            /// </summary>
            public MethodAction CreateMethodUpdateAction()
            {
                return CreateMethodAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for method
            /// </summary>
            public MethodAction CreateMethodUpdateAction(MethodData data)
            {
                return CreateMethodAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for method
            /// </summary>
            public MethodAction CreateMethodDeleteAction()
            {
                return CreateMethodAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for method
            /// </summary>
            public MethodAction CreateMethodDeleteAction(MethodData data)
            {
                return CreateMethodAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for method
            /// </summary>
            private MethodAction CreateMethodAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MethodAction action = new MethodAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for method
            /// </summary>
            private MethodAction CreateMethodAction(MethodData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MethodAction action = new MethodAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region MethodBlob Actions

            /// <summary>
            /// Creates an insert action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobInsertAction()
            {
                return CreateMethodBlobAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobInsertAction(MethodBlobData data)
            {
                return CreateMethodBlobAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobUpdateAction()
            {
                return CreateMethodBlobAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobUpdateAction(MethodBlobData data)
            {
                return CreateMethodBlobAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobDeleteAction()
            {
                return CreateMethodBlobAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for method blob
            /// </summary>
            public MethodBlobAction CreateMethodBlobDeleteAction(MethodBlobData data)
            {
                return CreateMethodBlobAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for method blob
            /// </summary>
            private MethodBlobAction CreateMethodBlobAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MethodBlobAction action = new MethodBlobAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for method blob
            /// </summary>
            private MethodBlobAction CreateMethodBlobAction(MethodBlobData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MethodBlobAction action = new MethodBlobAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #endregion

            #region Quantitation Table Actions

            #region Quantitation Details Actions

            /// <summary>
            /// Creates an insert action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsInsertAction()
            {
                return CreateQuantitationDetailsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsInsertAction(QuantitationDetailsData data)
            {
                return CreateQuantitationDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsUpdateAction()
            {
                return CreateQuantitationDetailsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsUpdateAction(QuantitationDetailsData data)
            {
                return CreateQuantitationDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsDeleteAction()
            {
                return CreateQuantitationDetailsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for quantitation details
            /// </summary>
            public QuantitationDetailsAction CreateQuantitationDetailsDeleteAction(QuantitationDetailsData data)
            {
                return CreateQuantitationDetailsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for quantitation details
            /// </summary>
            private QuantitationDetailsAction CreateQuantitationDetailsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    QuantitationDetailsAction action = new QuantitationDetailsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for quantitation details
            /// </summary>
            private QuantitationDetailsAction CreateQuantitationDetailsAction(QuantitationDetailsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    QuantitationDetailsAction action = new QuantitationDetailsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Compound Type Actions

            /// <summary>
            /// Creates an insert action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeInsertAction()
            {
                return CreateCompoundTypeAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeInsertAction(CompoundTypeData data)
            {
                return CreateCompoundTypeAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeUpdateAction()
            {
                return CreateCompoundTypeAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeUpdateAction(CompoundTypeData data)
            {
                return CreateCompoundTypeAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeDeleteAction()
            {
                return CreateCompoundTypeAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for compound type
            /// </summary>
            public CompoundTypeAction CreateCompoundTypeDeleteAction(CompoundTypeData data)
            {
                return CreateCompoundTypeAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for compound type
            /// </summary>
            private CompoundTypeAction CreateCompoundTypeAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundTypeAction action = new CompoundTypeAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for compound type
            /// </summary>
            private CompoundTypeAction CreateCompoundTypeAction(CompoundTypeData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundTypeAction action = new CompoundTypeAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region QuanIon Details Actions

            /// <summary>
            /// Creates an insert action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsInsertAction()
            {
                return CreateQuanIonDetailsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsInsertAction(QuanIonDetailsData data)
            {
                return CreateQuanIonDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsUpdateAction()
            {
                return CreateQuanIonDetailsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsUpdateAction(QuanIonDetailsData data)
            {
                return CreateQuanIonDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsDeleteAction()
            {
                return CreateQuanIonDetailsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for quanion details
            /// </summary>
            public QuanIonDetailsAction CreateQuanIonDetailsDeleteAction(QuanIonDetailsData data)
            {
                return CreateQuanIonDetailsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for quanion details
            /// </summary>
            private QuanIonDetailsAction CreateQuanIonDetailsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    QuanIonDetailsAction action = new QuanIonDetailsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for qunaion details
            /// </summary>
            private QuanIonDetailsAction CreateQuanIonDetailsAction(QuanIonDetailsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    QuanIonDetailsAction action = new QuanIonDetailsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #endregion

            #region Acquisition Table Actions

            #region Ion Details Actions

            /// <summary>
            /// Creates an insert action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsInsertAction()
            {
                return CreateIonDetailsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsInsertAction(IonDetailsData data)
            {
                return CreateIonDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsUpdateAction()
            {
                return CreateIonDetailsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsUpdateAction(IonDetailsData data)
            {
                return CreateIonDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsDeleteAction()
            {
                return CreateIonDetailsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for ion details
            /// </summary>
            public IonDetailsAction CreateIonDetailsDeleteAction(IonDetailsData data)
            {
                return CreateIonDetailsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for ion details
            /// </summary>
            private IonDetailsAction CreateIonDetailsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    IonDetailsAction action = new IonDetailsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for ion details
            /// </summary>
            private IonDetailsAction CreateIonDetailsAction(IonDetailsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    IonDetailsAction action = new IonDetailsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion


            #region MRMAcquisitionDetailsData Actions

            /// <summary>
            /// Creates an insert action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsInsertAction()
            {
                return CreateMRMAcquisitionDetailsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsInsertAction(MRMAcquisitionDetailsData data)
            {
                return CreateMRMAcquisitionDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsUpdateAction()
            {
                return CreateMRMAcquisitionDetailsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsUpdateAction(MRMAcquisitionDetailsData data)
            {
                return CreateMRMAcquisitionDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsDeleteAction()
            {
                return CreateMRMAcquisitionDetailsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for acquisition details
            /// </summary>
            public MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsDeleteAction(MRMAcquisitionDetailsData data)
            {
                return CreateMRMAcquisitionDetailsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for acquisition details
            /// </summary>
            private MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MRMAcquisitionDetailsAction action = new MRMAcquisitionDetailsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for acquisition details
            /// </summary>
            private MRMAcquisitionDetailsAction CreateMRMAcquisitionDetailsAction(MRMAcquisitionDetailsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    MRMAcquisitionDetailsAction action = new MRMAcquisitionDetailsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion


            #region SIRAcquisitionDetailsData Actions

            /// <summary>
            /// Creates an insert action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsInsertAction()
            {
                return CreateSIRAcquisitionDetailsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsInsertAction(SIRAcquisitionDetailsData data)
            {
                return CreateSIRAcquisitionDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsUpdateAction()
            {
                return CreateSIRAcquisitionDetailsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsUpdateAction(SIRAcquisitionDetailsData data)
            {
                return CreateSIRAcquisitionDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsDeleteAction()
            {
                return CreateSIRAcquisitionDetailsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for acquisition details
            /// </summary>
            public SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsDeleteAction(SIRAcquisitionDetailsData data)
            {
                return CreateSIRAcquisitionDetailsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for acquisition details
            /// </summary>
            private SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    SIRAcquisitionDetailsAction action = new SIRAcquisitionDetailsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for acquisition details
            /// </summary>
            private SIRAcquisitionDetailsAction CreateSIRAcquisitionDetailsAction(SIRAcquisitionDetailsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    SIRAcquisitionDetailsAction action = new SIRAcquisitionDetailsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion


            #region AcquisitionDetailsData Actions

            /// <summary>
            /// Creates an insert action for acquisition details
            /// </summary>
            public AcquisitionDetailsAction CreateAcquisitionDetailsInsertAction(AcquisitionDetailsData data)
            {
                return CreateAcquisitionDetailsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for acquisition details
            /// </summary>
            public AcquisitionDetailsAction CreateAcquisitionDetailsUpdateAction(AcquisitionDetailsData data)
            {
                return CreateAcquisitionDetailsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for acquisition details
            /// </summary>
            public AcquisitionDetailsAction CreateAcquisitionDetailsDeleteAction(AcquisitionDetailsData data)
            {
                return CreateAcquisitionDetailsAction(data, ActionType.DELETE);
            }


            /// <summary>
            ///  Creates an action for acquisition details
            /// </summary>
            public AcquisitionDetailsAction CreateAcquisitionDetailsAction(AcquisitionDetailsData data, ActionType actionType)
            {
                // This dispatches on the runtime type of data. An AcquisitionDetailsData that is
                // neither the MRM nor the SIR form gets null, and nothing is queued.
                if (data is MRMAcquisitionDetailsData)
                {
                    return CreateMRMAcquisitionDetailsAction(data as MRMAcquisitionDetailsData, actionType);
                }
                else if (data is SIRAcquisitionDetailsData)
                {
                    return CreateSIRAcquisitionDetailsAction(data as SIRAcquisitionDetailsData, actionType);
                }
                else
                {
                    return null;
                }
            }
            #endregion


            #region Ion Mode Actions

            /// <summary>
            /// Creates an insert action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeInsertAction()
            {
                return CreateIonModeAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeInsertAction(IonModeData data)
            {
                return CreateIonModeAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeUpdateAction()
            {
                return CreateIonModeAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeUpdateAction(IonModeData data)
            {
                return CreateIonModeAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeDeleteAction()
            {
                return CreateIonModeAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for ion mode
            /// </summary>
            public IonModeAction CreateIonModeDeleteAction(IonModeData data)
            {
                return CreateIonModeAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for ion mode
            /// </summary>
            private IonModeAction CreateIonModeAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    IonModeAction action = new IonModeAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for ion mode
            /// </summary>
            private IonModeAction CreateIonModeAction(IonModeData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    IonModeAction action = new IonModeAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Spectrum Actions

            /// <summary>
            /// Creates an insert action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumInsertAction()
            {
                return CreateSpectrumAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumInsertAction(SpectrumData data)
            {
                return CreateSpectrumAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumUpdateAction()
            {
                return CreateSpectrumAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumUpdateAction(SpectrumData data)
            {
                return CreateSpectrumAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumDeleteAction()
            {
                return CreateSpectrumAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumDeleteAction(SpectrumData data)
            {
                return CreateSpectrumAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumAction(ActionType actionType)
            {
                // Unlike the other per-table builders, both Spectrum builders are public, so
                // callers can pass the action type directly.
                if (database != null)
                {
                    // create action
                    SpectrumAction action = new SpectrumAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for spectrum
            /// </summary>
            public SpectrumAction CreateSpectrumAction(SpectrumData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    SpectrumAction action = new SpectrumAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #endregion

            #region Compound Table Actions

            #region Compound Actions

            /// <summary>
            /// Creates an insert action for compound
            /// </summary>
            public CompoundAction CreateCompoundInsertAction()
            {
                return CreateCompoundAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for compound
            /// </summary>
            public CompoundAction CreateCompoundInsertAction(CompoundData data)
            {
                return CreateCompoundAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for compound
            /// </summary>
            public CompoundAction CreateCompoundUpdateAction()
            {
                return CreateCompoundAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for compound
            /// </summary>
            public CompoundAction CreateCompoundUpdateAction(CompoundData data)
            {
                return CreateCompoundAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for compound
            /// </summary>
            public CompoundAction CreateCompoundDeleteAction()
            {
                return CreateCompoundAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for compound
            /// </summary>
            public CompoundAction CreateCompoundDeleteAction(CompoundData data)
            {
                return CreateCompoundAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for compound
            /// </summary>
            private CompoundAction CreateCompoundAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundAction action = new CompoundAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for compound
            /// </summary>
            private CompoundAction CreateCompoundAction(CompoundData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundAction action = new CompoundAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Compounds In Group Actions

            /// <summary>
            /// Creates an insert action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsInsertAction()
            {
                return CreateCompoundInGroupsAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsInsertAction(CompoundsInGroupsData data)
            {
                return CreateCompoundInGroupsAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsUpdateAction()
            {
                return CreateCompoundInGroupsAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsUpdateAction(CompoundsInGroupsData data)
            {
                return CreateCompoundInGroupsAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsDeleteAction()
            {
                return CreateCompoundInGroupsAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for compounds in groups
            /// </summary>
            public CompoundsInGroupsAction CreateCompoundInGroupsDeleteAction(CompoundsInGroupsData data)
            {
                return CreateCompoundInGroupsAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for compounds in groups
            /// </summary>
            private CompoundsInGroupsAction CreateCompoundInGroupsAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundsInGroupsAction action = new CompoundsInGroupsAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for compounds in groups
            /// </summary>
            private CompoundsInGroupsAction CreateCompoundInGroupsAction(CompoundsInGroupsData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundsInGroupsAction action = new CompoundsInGroupsAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Group Actions

            /// <summary>
            /// Creates an insert action for group
            /// </summary>
            public GroupAction CreateGroupInsertAction()
            {
                return CreateGroupAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for group
            /// </summary>
            public GroupAction CreateGroupInsertAction(GroupData data)
            {
                return CreateGroupAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for group
            /// </summary>
            public GroupAction CreateGroupUpdateAction()
            {
                return CreateGroupAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for group
            /// </summary>
            public GroupAction CreateGroupUpdateAction(GroupData data)
            {
                return CreateGroupAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for group
            /// </summary>
            public GroupAction CreateGroupDeleteAction()
            {
                return CreateGroupAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for group
            /// </summary>
            public GroupAction CreateGroupDeleteAction(GroupData data)
            {
                return CreateGroupAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for group
            /// </summary>
            private GroupAction CreateGroupAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    GroupAction action = new GroupAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for group
            /// </summary>
            private GroupAction CreateGroupAction(GroupData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    GroupAction action = new GroupAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #endregion

            #region Analysis Table Actions

            #region Analysis Actions

            /// <summary>
            /// Creates an insert action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisInsertAction()
            {
                return CreateAnalysisAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisInsertAction(AnalysisData data)
            {
                return CreateAnalysisAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisUpdateAction()
            {
                return CreateAnalysisAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisUpdateAction(AnalysisData data)
            {
                return CreateAnalysisAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisDeleteAction()
            {
                return CreateAnalysisAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for analysis
            /// </summary>
            public AnalysisAction CreateAnalysisDeleteAction(AnalysisData data)
            {
                return CreateAnalysisAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for analysis
            /// </summary>
            private AnalysisAction CreateAnalysisAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    AnalysisAction action = new AnalysisAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for analysis
            /// </summary>
            private AnalysisAction CreateAnalysisAction(AnalysisData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    AnalysisAction action = new AnalysisAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion

            #region Compounds In Analysis Actions

            /// <summary>
            /// Creates an insert action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisInsertAction()
            {
                return CreateCompoundsInAnalysisAction(ActionType.INSERT);
            }
            /// <summary>
            /// Creates an insert action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisInsertAction(CompoundsInAnalysisData data)
            {
                return CreateCompoundsInAnalysisAction(data, ActionType.INSERT);
            }

            /// <summary>
            /// Creates an update action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisUpdateAction()
            {
                return CreateCompoundsInAnalysisAction(ActionType.UPDATE);
            }
            /// <summary>
            /// Creates an update action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisUpdateAction(CompoundsInAnalysisData data)
            {
                return CreateCompoundsInAnalysisAction(data, ActionType.UPDATE);
            }

            /// <summary>
            /// Creates a delete action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisDeleteAction()
            {
                return CreateCompoundsInAnalysisAction(ActionType.DELETE);
            }
            /// <summary>
            /// Creates a delete action for compounds in analysis
            /// </summary>
            public CompoundsInAnalysisAction CreateCompoundsInAnalysisDeleteAction(CompoundsInAnalysisData data)
            {
                return CreateCompoundsInAnalysisAction(data, ActionType.DELETE);
            }

            /// <summary>
            /// Creates an action for compounds in analysis
            /// </summary>
            private CompoundsInAnalysisAction CreateCompoundsInAnalysisAction(ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundsInAnalysisAction action = new CompoundsInAnalysisAction(database, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            ///  Creates an action for compounds in analysis
            /// </summary>
            private CompoundsInAnalysisAction CreateCompoundsInAnalysisAction(CompoundsInAnalysisData data, ActionType actionType)
            {
                if (database != null)
                {
                    // create action
                    CompoundsInAnalysisAction action = new CompoundsInAnalysisAction(data, actionType);

                    // add to action queue
                    updater.AddAction(action);
                    // return action
                    return action;
                }
                else
                {
                    return null;
                }
            }
            #endregion
            #endregion
        }

        #endregion

        #region Delegates and Events
        // delegate for progress bar
        public delegate void ProgressUpdate(float percent);
        #endregion

    }
}
