using System;
using CompoundDatabaseClassLibrary;

namespace Example
{
    /// <summary>
    /// Opens (or creates) the compound database named on the command line and prints what it holds.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FILE.db");
                return 1;
            }
            using (CompoundDatabase db = new CompoundDatabase(args[0]))
            {
                object[,] ionModes;
                db.ReadIonMode(out ionModes);
                Console.WriteLine("version {0}", db.Version());
                Console.WriteLine("{0} ion modes", ionModes.GetLength(0));
            }
            return 0;
        }
    }
}
