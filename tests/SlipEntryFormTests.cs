/*
 * Tests the slip entry form's validation and save without typing into it. Each test assigns the
 * slip field directly and calls ValidSlip and SaveSlip. NewSlip stores a user with a rate, a
 * client and an activity, and makes that user the default. It then creates the slip through
 * SetupNewRecord, the way a normal new slip is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    public class SlipEntryFormTests : TestDatabase
    {
        private SlipDataClass NewSlip()
        {
            // The third argument is the user's rate. With the slip's 1800 seconds, half an hour at
            // 60 gives the value of 30 that the save test expects.
            AddUser(1, "Ann", "60");
            database.UpdateTable("CLIENT", new ClientDataClass { RECID = 2, NN1 = "Acme", DEFRATESRC = "1", DEFRATELVL = "1", DEFNOCHARGE = "NO" });
            database.UpdateTable("ACTIVITY", new ActivityDataClass { RECID = 3, NN1 = "Call", ISEXP = "NO" });
            settings.SettingDefaultUser = 1;
            var slip = new SlipDataClass();
            slip.SetupNewRecord(SlipCreateType.Normal, null, false);
            return slip;
        }

        [Fact]
        public void SavedSlipReachesTheDatabaseAndTheOpenWindows()
        {
            var slip = NewSlip();
            slip.SetClientID(2);
            slip.SetActivityID(3);
            slip.Time = 1800;
            var changed = new List<string>();
            // Each notice is recorded as table and record count, so a single save with one record
            // shows as "SLIP:1".
            Database.DatabaseManager.DataChanged handler = (table, records) => changed.Add(table + ":" + records.Count());
            database.dataChanged += handler;
            try
            {
                using (var form = new SlipEntryForm { slip = slip })
                {
                    Assert.True(form.ValidSlip());
                    form.SaveSlip();
                    // After a save, the form no longer counts the slip as changed.
                    Assert.False(form.recordChanged);
                }
            }
            finally
            {
                database.dataChanged -= handler;
            }

            var stored = database.AllSlips(null).Single();
            Assert.Equal(2, stored.ClientID);
            Assert.Equal(30m, stored.Value());
            Assert.Equal(new[] { "SLIP:1" }, changed);
            // Saving also stores the slip's client and activity ids in the copy settings.
            Assert.Equal(2, settings.SettingCopyClientID);
            Assert.Equal(3, settings.SettingCopyTimeID);
        }

        [Fact]
        public void ValidSlipRefusesMissingFieldsAndClosedPeriods()
        {
            var slip = NewSlip();
            using (var form = new SlipEntryForm { slip = slip })
            {
                // The slip is refused while the client or the activity is missing, and accepted
                // once both are set.
                Assert.False(form.ValidSlip());
                slip.SetClientID(2);
                Assert.False(form.ValidSlip());
                slip.SetActivityID(3);
                Assert.True(form.ValidSlip());

                // Storing an INFO record whose onlyAfter cutoff is today makes the same slip
                // invalid.
                database.UpdateTable("INFO", new InfoDataClass { RECID = 1, onlyAfter = true, onlyAfterDate = DateTime.Today });
                Assert.False(form.ValidSlip());
            }
            // Validation alone never writes a slip to the database.
            Assert.Empty(database.AllSlips(null));
        }
    }
}
