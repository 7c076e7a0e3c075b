/*
 * Keeps a list of Data items and finds the first one whose Compare accepts given key/value pairs.
 * Both Find overloads build a predicate that hands the keys and values to each item's Compare; the
 * single-pair form wraps its pair in one-element arrays. Only the Find methods lock the list while
 * searching.
 */
using System.Collections.Generic;
using CompoundDatabaseClassLibrary.Actions;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class ActionDataHolder<T>
        where T: Data
    {
        public List<T> DataList
        {
            get { return actionDataList; }
            // Replacing the list also replaces the object Find locks on; setting null makes later
            // Add, Find and Show throw.
            set { actionDataList = value; }
        }

        public ActionDataHolder()
        { 
        
        }

        private List<T> actionDataList = new List<T>();

        public void Add(T val)
        {
            actionDataList.Add(val);
        }

        public bool Remove(T val)
        {
            return actionDataList.Remove(val);
        }

        public virtual T Find(string key, object value)
        {
            lock (actionDataList)
            {
                // List.Find returns the first match in insertion order, or default(T), which is
                // null here, when nothing matches.
                return actionDataList.Find(FindDataMatch(key, value));
            }
        }

        public virtual T Find(string [] keys, object [] values)
        {
            lock (actionDataList)
            {
                return actionDataList.Find(FindDataMatch(keys, values));
            }
        }

        private System.Predicate<T> FindDataMatch(string key, object value)
        {
            System.Predicate<T> pred = delegate(T cd)
            {
                // These arrays are rebuilt each time the predicate runs, so once per item checked.
                string[] keys = new string[] { key };
                object[] values = new object[] { value };
                return cd.Compare(keys,values);
            };
            return pred;
        }

        private System.Predicate<T> FindDataMatch(string [] keys, object [] values)
        {
            System.Predicate<T> pred = delegate(T cd)
            {
                return cd.Compare(keys, values);
            };
            return pred;
        }

        public void Show(string title,bool detailed)
        { 
            QPDebug.WriteLine(title);

            // The title is always written; items are listed only when detailed is true.
            if (detailed)
            {
                foreach (T data in actionDataList)
                {
                    QPDebug.WriteLine(data.ToString());
                }
            }
        }

        public void AddRange(List<T> actionDataList)
        {
            // The parameter shadows the field, so this loop reads the argument while Add appends
            // to the held list; passing the held list itself throws InvalidOperationException,
            // because it changes during enumeration.
            foreach (T data in actionDataList)
            {
                Add(data);
            }
        }
    }
}
