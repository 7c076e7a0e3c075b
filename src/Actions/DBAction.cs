/*
 * Base for the table actions: it pairs an action type and an applied flag with a table precedence
 * fixed at construction, and each subclass supplies its record through Data. ActionComparer orders
 * actions by that precedence, lowest first, and TableClassifier reads a table class from its upper
 * 16 bits.
 */
using System;
using System.Collections.Generic;

// Use for an abstract class which serves as base template for data

namespace CompoundDatabaseClassLibrary.Actions
{
    abstract public class DBAction
    {
        private ActionType action;
        private InsertPrecedences precedence;
        private bool applied;

        abstract public Data Data { get; }

        public bool Applied
        {
            get { return applied; }
            set { applied = value; }
        }

        public DBAction( InsertPrecedences prec, ActionType type)
        {
            precedence = prec;
            action = type;
        }

        public ActionType Action
        {
            get { return action; }
            set { action = value; }
        }

        public uint TablePrecedence
        {
            get { return (uint)precedence; }
        }

        public class ActionComparer : System.Collections.IComparer
        {
            // Orders the two actions by their table precedence
            int System.Collections.IComparer.Compare(Object a, Object b)
            {
                // Any argument that is not a DBAction throws InvalidCastException.
                DBAction actionA = (DBAction)a;
                DBAction actionB = (DBAction)b;

                // Precedences 3 and 5 give -1, so 3 sorts first; equal values give 0.
                if (actionA.TablePrecedence > actionB.TablePrecedence) return (1);
                if (actionA.TablePrecedence < actionB.TablePrecedence) return (-1);

                return (0);
            }
        }
    }
}
