/*
 * Tests the database layer: saving slips and reading them back, the rows AllSlips leaves out,
 * finding a slip again by its addRecordId, and the client term and closed-period date kept in the
 * INFO table. Each test adds its own rows through the AddUser and AddSlip helpers.
 */
using System;
using System.Linq;
using Xunit;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    public class DatabaseTests : TestDatabase
    {
        [Fact]
        public void SlipSavedIsReadBackThroughAllSlips()
        {
            AddUser(5, "Ann");
            var slip = AddSlip(5, new DateTime(2024, 3, 5), 3600, s => s.Desc = "Drafting");

            // Saving gives the slip a row id and an addRecordId, which RefreshSlip later uses to
            // find it again.
            Assert.True(slip.RECID > 0);
            Assert.False(string.IsNullOrEmpty(slip.addRecordId));

            var stored = database.AllSlips("USERID == 5").Single();
            Assert.Equal(slip.RECID, stored.RECID);
            Assert.Equal("Drafting", stored.Desc);
            Assert.Equal(3600, stored.Time);
            Assert.Equal("Ann", stored.UserNickName());
            Assert.Equal(new DateTime(2024, 3, 5), stored._endDate);
        }

        [Fact]
        public void DateFilterComparesEndDateWithStrftime()
        {
            AddSlip(1, new DateTime(2024, 3, 4), 60);
            var inRange = AddSlip(1, new DateTime(2024, 3, 5), 60);
            AddSlip(1, new DateTime(2024, 3, 9), 60);

            // Both bounds are strict. strftime('%s') turns each date into seconds, so the slips on
            // the 4th and the 9th equal the bounds and drop out, leaving only the 5th.
            var slips = database.AllSlips("strftime('%s', _ENDDATE) > strftime('%s', '2024-03-04 00:00:00') AND strftime('%s', _ENDDATE) < strftime('%s', '2024-03-09 00:00:00')");

            Assert.Equal(new[] { inRange.RECID }, slips.Select(s => s.RECID));
        }

        [Fact]
        public void AllSlipsLeavesOutDeletedAndHiddenSlips()
        {
            AddSlip(1, DateTime.Today, 60);
            AddSlip(2, DateTime.Today, 60);
            AddSlip(1, DateTime.Today, 60, s => s.remoteDeleted = true);

            // The remote-deleted slip is left out, so two of the three come back.
            Assert.Equal(2, database.AllSlips(null).Count);

            // With slips hidden, only the slip of default user 2 is returned.
            settings.SecurityHideSlips = true;
            settings.SettingDefaultUser = 2;
            Assert.Equal(2, database.AllSlips(null).Single().UserID);
        }

        [Fact]
        public void RefreshSlipFindsTheRowByAddRecordIdUntilDeleted()
        {
            var slip = AddSlip(1, DateTime.Today, 60);
            var copy = new SlipDataClass { addRecordId = slip.addRecordId };

            // Same shows RefreshSlip fills in and returns the object it was given rather than a
            // new one.
            Assert.Same(copy, database.RefreshSlip(copy));
            Assert.Equal(slip.RECID, copy.RECID);

            database.DeleteFromTable("SLIP", "WHERE addRecordId == '" + slip.addRecordId + "'");
            // Once the row is deleted the lookup finds nothing and returns null.
            Assert.Null(database.RefreshSlip(copy));
        }

        [Fact]
        public void TermsAndClosedPeriodComeFromInfo()
        {
            // Before INFO is updated, the client term reads as "Client".
            Assert.Equal("Client", database.termClient());

            database.UpdateTable("INFO", new InfoDataClass { RECID = 1, TRM_CLIENT = "Matter", onlyAfter = true, onlyAfterDate = new DateTime(2024, 1, 31) });

            Assert.Equal("Matter", database.termClient());
            Assert.True(database.onlyAfter());
            Assert.Equal(new DateTime(2024, 1, 31), database.onlyAfterDate());
        }
    }
}
