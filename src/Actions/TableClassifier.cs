/*
 * Recovers a table class from an action's precedence using its upper 16 bits: 0x00020005 gives
 * class 2.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class TableClassifier
    {
        public const int CLASS_SHIFT = 16;

        public static TableClass FindClassFromPrecedence(uint precedence)
        {
            ushort classification = (ushort)(precedence >> CLASS_SHIFT);
            return ( (TableClass) classification);
        }
    }
}
