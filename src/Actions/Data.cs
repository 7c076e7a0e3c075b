using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CompoundDatabaseClassLibrary.Actions;

                             /* ************************ Data class ****************************** */

// represents an object to be inserted into or removed from a table by SQL

namespace CompoundDatabaseClassLibrary.Actions
{
    /// <summary>
    /// One record's field values, keyed by lower-cased column name and limited to the columns set
    /// through Columns.
    /// </summary>
    public class Data
    {

        string[] keys;
        public List<string> SelfReferenceKeys { get { return selfRefKeys; } }

        #region DataDictionary

        // Class for passing exception data to calling layer.
        public class ActionDataException : Exception
        {
            private string message;



            public override string Message
            {
                get { return message; }
            }

            // Constructor
            public ActionDataException(string msg)
            {
                message = msg;
            }
        }

        private class DataDictionary :
            Dictionary<String, object> // Key = field, Value = data (e.g. 'Key == Name', 'Value == Bornholm Whiskey'
        {
            // Constructors
            public DataDictionary()
                : base()
            {

            }
        }
        #endregion

        private DataDictionary data = new DataDictionary();
        private string referenceKey = "ID";
        private char primaryKeyMarker = '*';
        private List<String> selfRefKeys = new List<string>();
        
        /// <summary>
        /// Determines if data key in this collection
        /// 
        /// </summary>
        /// <param name="findKey">the key in question</param>
        /// <returns>true if key exists</returns>
        public bool IsKeyValid(string findKey)
        {
            foreach (String key in keys)
            {
                if (key == findKey)
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Determines if data key is present in this collection
        /// </summary>
        /// <param name="findKey">the key in question</param>
        /// <returns>true if key present</returns>
        public bool ContainsKey(string findKey)
        {
            object findData = null;

            // Stored keys are lower-cased by the indexer, so lookups must lower-case too or a
            // mixed-case key never matches.
            if (data.TryGetValue(findKey.ToLower(), out findData))   /* In the Microsoft SQL server, don't change 
            the case of anything (field names for instance), or you'll wind up with a field of all NULLs */
            {
                return true;
            }
            return false;
        }

        public string[] Columns
        {
            get { return keys; }
            // A column name ending in '*' marks the primary key: the marker is stripped in place
            // and that name becomes the reference key. With no marked column the reference key
            // stays "ID".
            protected set
            {
                keys = value;

                int loop = 0;
                foreach (String key in keys)
                {
                    if (key[key.Length - 1] == primaryKeyMarker)
                    {
                        referenceKey = keys[loop] = key.Remove(key.Length - 1);
                    }
                    loop++;
                }
            }
        }

        /// <summary>
        /// Reads the primary-key value as an int; the cast throws unless the stored value is a
        /// boxed int.
        /// </summary>
        public int Reference 
        {
            get
            {
                return (int)this[referenceKey];
            }
            // Setting the key also writes the same value into every self-reference field, so a row
            // that points at itself gets its own new ID.
            set
            {
                this[referenceKey] = value;

                if (selfRefKeys.Count > 0)
                {
                    foreach (string key in selfRefKeys)
                    {
                        this[key] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for mismatched array lengths, empty arrays, a missing key or the first
        /// unequal value; a value of a different runtime type throws instead of returning false.
        /// </summary>
        public bool Compare(string[] keysToCompare, object[] valuesToCompare)
        {
            if ((keysToCompare.Length != valuesToCompare.Length) || (keysToCompare.Length == 0)) 
            {
                return false;
            }

            bool compared = true;

            int loop = 0;
            foreach (string keyToCompare in keysToCompare)
            {
                object thisData = null;
                if (data.TryGetValue(keyToCompare.ToLower(), out thisData)) // see case sensitivity above
                {
                    // A null in valuesToCompare throws NullReferenceException here.
                    Type typeOfValueToCompare = valuesToCompare[loop].GetType();
                    Type typeOfThisData = thisData.GetType();

                    if (!typeOfThisData.Equals(typeOfValueToCompare))
                    {
                        throw new Data.ActionDataException("Data Column Type mismatch");
                    }

                    compared &= thisData.Equals(valuesToCompare[loop]);
                    if (!compared)
                    {
                        break;
                    }
                }
                else
                {
                    compared = false;
                    break;
                }
                loop++;
            }

            return compared;
        }

        public string[] ColumnsModified
        {
            get
            {
                Dictionary<String, object>.KeyCollection keys = data.Keys;
                string[] strRet = new string[keys.Count]; // same default sematics as list of 'data' entries
                keys.CopyTo(strRet, 0);
                return strRet;
            }
        }

        /// <summary>
        /// Adds a 'Key -> Data' pair (i.e. FIELD -> DATA) to 'this' collection, denoted
        /// in the public interface as an object where the key is the indexer. So, we
        /// can write
        /// 
        /// 'myData['FieldName'] = "MyValue"'.
        /// 
        /// </summary>
        public object this[string key]
        {
            get
            {
                // A null key throws on ToLower before the null check below is reached.
                key = key.ToLower();

                object dataValue = null;

                if (key != null)
                {
                    try
                    {
                        dataValue = data[key];

                        // A referenced record reads back as that record's ID, not as the record
                        // itself.
                        if (dataValue is Data)
                        {
                            dataValue = ((Data)dataValue).Reference;
                        }

                    }
                    catch (KeyNotFoundException)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.AppendFormat("invalid key - {0} does not exist in this table", key);
                        throw new ActionDataException(stringBuilder.ToString());
                    }
                }

                return dataValue;
            }

            set
            {
                // Assigning null is silently ignored and leaves any earlier value in place.
                if (value == null)
                {
                    return;
                }

                key = key.ToLower();

                // iterate to find key in supplied keys
                foreach (String iKey in keys )
                {
                    if (string.Compare( iKey, key, true ) == 0) // ignore-case compare
                    {
                        // remove older values
                        if (data.ContainsKey(key))
                        {
                            data.Remove(key);
                        }
                        
                        // reclassify as new data
                        if (value == this) // self reference -> change to point to THIS ID 
                        {
                            if (!data.ContainsKey(key))
                            {
                                data.Add(key, 0); // will be transposed on insert
                            }

                            if (!selfRefKeys.Contains(key))
                            {
                                selfRefKeys.Add(key);
                            }
                        }
                        else if (value is DBAction) 
                        {
                            // An action wrapping this same record counts as a self reference too;
                            // an action for another record stores that record, so its ID resolves
                            // when read.
                            if (((DBAction)value).Data == this)
                            {
                                if (!data.ContainsKey(key))
                                {
                                    data.Add(key, 0); // will be transposed on insert
                                }
                                
                                if (!selfRefKeys.Contains(key))
                                {
                                    selfRefKeys.Add(key);
                                }
                            }
                            else
                            {
                                data.Add(key, ((DBAction)value).Data); // supplied data stored as dictionary member for future lookup
                            }
                        }
                        else
                        {
                            data.Add(key, value); // simple add
                        }
                        
                        return;
                    }
                }

                // key not in table    
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("invalid key - {0} does not exist in this table", key);
                throw new ActionDataException(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// read-only. High level access to count of 'this' collection
        /// </summary>
        public int Count
        {
            get { return data.Count; }
        }

        /// <summary>
        /// read-only. Accesses all data in 'this' collection(not keys)
        /// </summary>
        public object[] Values
        {
            get
            {
                Dictionary<String, object>.ValueCollection values = data.Values;
                object[] objRet = new object[values.Count]; // same default sematics as list of 'data' entries
                values.CopyTo(objRet, 0);

                int loop = 0;
                // Referenced records are flattened to their IDs; order follows the dictionary, so
                // it matches ColumnsModified only while nothing is removed in between.
                foreach (object value in objRet )
                {
                    if (value is Data)
                    {
                        objRet[loop] = ((Data)value).Reference;
                    }
                    loop++;
                }
                return objRet;
            }
        }

        /// <summary>
        /// read-only. List of (referenced) dependencies of 'this' collection. Caller intended
        /// to use to walk data to build 'insert action' per dependancy. Note: excludes references to self
        /// </summary>
        public List<Data> Dependencies
        {
            get
            {
                List<Data> dependencies = new List<Data>();
                Dictionary<String, object>.ValueCollection values = data.Values;
                object[] objRet = new object[values.Count]; // same default sematics as list of 'data' entries
                values.CopyTo(objRet, 0);

                foreach (object value in objRet)
                {
                    if (value is Data)
                    {
                        dependencies.Add( value as Data );
                    }
                }

                return dependencies;
            }
        }

        /// <summary>
        /// Finds specified data
        /// </summary>
        /// <param name="key">key in question</param>
        /// <returns>Data if key exists - otherwise null</returns>
        public object FindData(string key)
        {
            object findData = null;

            if (data.TryGetValue(key.ToLower(), out findData))
            {
                return (findData);
            }
            return null;
        }

        public override String ToString()
        {
            // Setup for recursive call, to build a "data string" complete with references.
            List<Data> parentCollection = new List<Data>();
            int level = 1;

            return GetDataDetails(parentCollection, keys, ref level);
        }

        /// <summary>
        /// Returns a string representing the data within (the collection), formatted for in-window
        /// usage, (ignoring supplied keys).
        /// </summary>
        /// <param name="ignoreKeys">keys to ignore (may be null or empty)</param>
        /// <returns>string</returns>
        public virtual string GetDataDetailsIgnore(string[] ignoreKeys) // ignores supplied keys, incredibly useful for compare method if we want to leave keys out.
        {
            // Works on a copy so that blanking ignored keys leaves the record's own column list
            // untouched.
            string [] tempKeys = new string[ keys.Length ];
            keys.CopyTo( tempKeys, 0 );

            if (ignoreKeys != null)
            {
                foreach (string ignoreKey in ignoreKeys)
                {
                    string ignore = ignoreKey.ToLower();

                    // this is how the RemoveAll works ;) -- set the offending keys as "", return all
                    // for as many keys are passed in...
                    // it's just easier!!
                    for (int index = tempKeys.Length - 1; index >= 0; --index)
                    {
                        if (tempKeys[index].ToLower().Equals(ignore))
                        {
                            // A blanked entry is skipped by GetDataDetails, which drops the key
                            // from the output.
                            tempKeys[index] = "";
                        }
                    }
                }
            }

            // Setup for recursive call, to build a "data string" complete with references.
            List<Data> parentCollection = new List<Data>();
            int level = 1;

            return GetDataDetails(parentCollection, tempKeys, ref level);
        }

        private string GetDataDetailsSimple(string[] tempKeys)
        {
            if (tempKeys == null)
            {
                tempKeys = keys;
            }

            StringBuilder strBld = new StringBuilder();

            foreach (String key in tempKeys)
            {
                if (!key.Equals(""))
                {
                    object value = null;
                    if (data.TryGetValue(key.ToLower(), out value))
                    {
                        if (value is DBAction || value is Data)
                        {
                            strBld.Append("\n\t[" + key + ", ");
                            strBld.Append(" ***REF*** ]");
                        }
                        else
                        {
                            strBld.Append("[" + key + ", " + value.ToString() + "],");
                        }
                    }
                    else
                    {
                        strBld.Append("[" + key + ", ?]");
                    }
                }
            }

            string ret = strBld.ToString();
            // Drops the trailing comma of the final pair, if it has one.
            if (ret.EndsWith(",")) ret = ret.Remove(ret.Length - 1);

            return ret;
        }

        public virtual string GetDataDetails(List<Data> parentCollection, string[] tempKeys, ref int level )
        {
            // Stops recursion when a record is already on the current path, so reference cycles
            // print a marker instead of overflowing the stack.
            if (parentCollection.Contains(this))
            {
                /* cyclic dependency */
                return "CYCLIC DEPENDENCY";
            }
            
            StringBuilder strBld = new StringBuilder();

            foreach (String key in tempKeys)
            {
                if (!key.Equals(""))
                {
                    object value = null;
                    if (data.TryGetValue(key.ToLower(), out value))
                    {
                        if (value is DBAction || value is Data)
                        {
                            Data indexData = null;
                            if (value is Data) 
                            {
                                indexData = (Data) value;
                            }
                            else if (value is DBAction) 
                            {
                                indexData = ((DBAction)value).Data;
                            }

                            strBld.Append("\n");
                            for (int tabLoop = 0; tabLoop < level; tabLoop++)
                            {
                                strBld.Append("\t");
                            }
                            strBld.Append("[" + key + ", ");
                            strBld.Append(" ***REF*** ");

                            // On the path only while the referenced record is printed, so a
                            // record referenced twice through siblings is printed both times.
                            parentCollection.Add(this);
                            level += 1;
                            // level is passed by ref and restored afterwards, so each nesting
                            // depth gets one more tab of indent.
                            strBld.Append("<<" + indexData.GetDataDetails(parentCollection, indexData.keys, ref level) + ">>");
                            level -= 1;
                            parentCollection.Remove(this);
                        }
                        else
                        {
                            strBld.Append("[" + key + ", " + value.ToString() + "],");
                        }
                    }
                    else
                    {
                        strBld.Append("[" + key + ", ?]");
                    }
                }
            }

            string ret = strBld.ToString();
            
            if (ret.EndsWith(",")) ret = ret.Remove(ret.Length - 1);

            return ret;
        }

        /// <summary>
        /// Fills every unset column with an empty string, so each column has a value.
        /// </summary>
        public void PopulateBlankData()
        {
            foreach (String key in keys)
            {
                object value = null;
                if (!data.TryGetValue(key.ToLower(), out value))
                {
                    this[key] = "";
                }
            }
        }

        public void RemoveBlankData()
        {
            foreach (String key in keys )
            {
                object value = null;
                string lower = key.ToLower();
                // Reverses PopulateBlankData: any value whose ToString is empty is dropped, not
                // only ones added there.
                if (data.TryGetValue( lower, out value ) && ( value.ToString().Length == 0 ) )
                {
                    data.Remove( lower );
                }
            }
        }

        public void RemoveDataAt(string theKey)
        {
            string lower = theKey.ToLower();
            object value = null;
            if (data.TryGetValue(lower, out value))
            {
                data.Remove(lower);
            }
        }

        public void RemoveAllData(string keyToKeep)
        {
            RemoveAllData( new string [] { keyToKeep } );
        }

        /// <summary>
        /// A null keysToKeep removes every field; matching ignores case.
        /// </summary>
        public void RemoveAllData(string[] keysToKeep)
        {
            List<string> lowerKeysToKeep = new List<string>();
            if (keysToKeep != null)
            {
                foreach (string key in keysToKeep)
                {
                    lowerKeysToKeep.Add(key.ToLower());
                }
            }
            
            foreach (String key in keys)
            {
                object value = null;
                string lwrKey = key.ToLower();
                if (!lowerKeysToKeep.Contains(lwrKey) && data.TryGetValue(lwrKey, out value))
                {
                    data.Remove(lwrKey);
                }
            }
        }
    }
}
