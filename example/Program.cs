/*
 * Opens the database file named by the only argument, prints its version and ion-mode count, and
 * seeds it with the standard data when the Compound read comes back empty. It then loads the
 * compound ions into a CompoundsDataset, prints each name and ion mode, and writes a text dump
 * beside the file. The same rows array is reused by both reads.
 */
using System;
using CompoundDatabaseClassLibrary;

namespace Example
{
    /// <summary>
    /// Opens (or creates) the compound database named on the command line, seeds a new one with
    /// the standard data, lists its compounds and writes a dump beside it.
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
                object[,] rows;
                db.ReadIonMode(out rows);
                Console.WriteLine("version {0}", db.Version());
                Console.WriteLine("{0} ion modes", rows.GetLength(0));

                db.ReadCompound(out rows);
                // An empty Compound read is the only thing that triggers seeding, so a database
                // that already holds compounds is left as it is.
                if (rows.GetLength(0) == 0)
                {
                    db.CreateASMSDatabase(() => Console.WriteLine("seeded the standard database"));
                }

                CompoundsDataset compounds = new CompoundsDataset();
                compounds.FillFromDB(db);
                foreach (CompoundsRow row in compounds.Dic.Values)
                {
                    Console.WriteLine("{0}\t{1}", row.Name, row.IonMode);
                }
                Console.WriteLine("{0} compound ions", compounds.Rows);

                // The dump name is appended to the full path, so data.db gives data.db.dump.txt.
                string dump = args[0] + ".dump.txt";
                if (new CompoundDatabaseDumper(db, CompoundDatabase.TransMode.ALLCOLUMNS).CreateFile(dump))
                {
                    Console.WriteLine("dump written to {0}", dump);
                }
            }
            return 0;
        }
    }
}
