using Xunit;

namespace CompoundDatabaseClassLibrary.Tests
{
    public class OpenDatabaseTests
    {
        [Fact]
        public void NewFileGetsTablesViewsVersionLockAndIonModes()
        {
            using (var t = new TempDatabase())
            {
                // A fresh file is created and seeded: 22 tables, 4 views, version 2000, one Lock
                // row and 22 ion modes.
                Assert.Equal("22", t.Query("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'")[0, 0]);
                Assert.Equal("4", t.Query("SELECT COUNT(*) FROM sqlite_master WHERE type = 'view'")[0, 0]);
                Assert.Equal(2000, t.Db.Version());
                Assert.Equal(1, t.Query("SELECT * FROM Lock").GetLength(0));
                object[,] modes;
                Assert.True(t.Db.ReadIonMode(out modes));
                Assert.Equal(22, modes.GetLength(0));
                object[,] esPos = t.Query("SELECT m1.Name, m2.Name, m3.Name, IonMode.MixesWith4 FROM IonMode " +
                    "JOIN IonMode m1 ON m1.IonModeID = IonMode.MixesWith1 JOIN IonMode m2 ON m2.IonModeID = IonMode.MixesWith2 " +
                    "JOIN IonMode m3 ON m3.IonModeID = IonMode.MixesWith3 WHERE IonMode.Name = 'ES_POS'");
                // MixesWith4 is read raw, without a join, so an unset slot comes back as null.
                Assert.Equal(new object[] { "ES_NEG", "API_POS", "API_NEG", null }, new[] { esPos[0, 0], esPos[0, 1], esPos[0, 2], esPos[0, 3] });

                // Opening an existing file must not seed it again, so there is still one Version
                // row, one Lock row and 22 ion modes.
                t.Reopen();
                Assert.Equal(2000, t.Db.Version());
                Assert.Equal("22", t.Query("SELECT COUNT(*) FROM IonMode")[0, 0]);
                Assert.Equal(1, t.Query("SELECT * FROM Version").GetLength(0));
                Assert.Equal(1, t.Query("SELECT * FROM Lock").GetLength(0));
            }
        }
    }
}
