/*
 * Exception type whose message is the reason string given to its single constructor.
 */
using System;

namespace CompoundDatabaseClassLibrary
{
    public class UpdateDatabaseValidationException : Exception
    {
        public UpdateDatabaseValidationException(string reason)
            : base(reason)
        {
        }
    }
}
