/*
 * Checks per-user totals and timer stopping against slips stored in a fresh database. Each test
 * adds its own rows through the base class helpers and reads the results back.
 */
using System;
using Xunit;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    public class TotalsTests : TestDatabase
    {
        [Fact]
        public void UserSummaryTotalsTheUsersSlipsInTheDatabase()
        {
            var user = AddUser(2, "Bo", "50");
            AddSlip(2, DateTime.Today, 3600, s => { s.UnbillableTime = 900; s.Status = (int)SlipStatusType.NeedsApproval; });
            AddSlip(2, DateTime.Today, 0, s => { s.IsExpense = true; s.Quantity = 2; s.Price = 10; s.BillingStatus = 2; });
            AddSlip(2, DateTime.Today, 1800, s => s.BillingStatus = 4);
            // This slip belongs to another user, so it must not appear in any count.
            AddSlip(9, DateTime.Today, 7200);

            var summary = new UserSummaryClass { user = user, slipType = (int)SlipType.All };
            summary.RefreshSlips(null);
            summary.UpdateTotals();

            Assert.Equal(3, summary.slipCount);
            Assert.Equal(2, summary.slipCountBillable);
            Assert.Equal(1, summary.slipCountExpenseUnbillable);
            // 3600 + 1800 − 900 unbillable = 4500 s, which is 1.25 h; at the user's rate of 50
            // that gives the 75 charged below.
            Assert.Equal(3600 + 1800 - 900, summary.slipHoursBillable);
            Assert.Equal(900, summary.slipHoursUnbillable);
            Assert.Equal(75m, summary.billableCharges);
            // The expense slip with billing status 2 is unbillable: 2 × 10 = 20.
            Assert.Equal(20m, summary.unbillableCharges);
            Assert.Equal(1, summary.pendingCount);
            Assert.Equal("Pending", summary.StatusName());

            // Changing the slip type without refreshing again must narrow the count to the single
            // expense slip.
            summary.slipType = (int)SlipType.Expense;
            Assert.Equal(1, summary.slipCount);
            Assert.Equal("", summary.TotalHours());
        }

        [Fact]
        public void StopAllTimersStopsRunningSlipsInTheDatabase()
        {
            // The timer start is kept as seconds since midnight, so it started at most 60 s ago.
            int now = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            // Clamped at zero so that a run just after midnight does not give a negative start.
            int started = Math.Max(0, now - 60);
            var slip = AddSlip(1, DateTime.Today, 100, s => { s.TimerOn = true; s.TimerDateTime = started; });
            // A start later in the day than now was yesterday's: 23 h 59 min ago.
            var overnight = AddSlip(1, DateTime.Today, 0, s => { s.TimerOn = true; s.TimerDateTime = (now + 60) % 86400; });

            SlipTimerManager.Instance.StopAllTimers();

            var stored = database.RefreshSlip(new SlipDataClass { RECID = slip.RECID });
            Assert.False(stored.TimerOn);
            Assert.InRange(stored.Time, 100 + now - started, 110 + now - started);
            // A start 60 s after now wraps to the previous day: 86400 − 60 = 86340 s, with 10 s of
            // slack.
            Assert.InRange(database.RefreshSlip(new SlipDataClass { RECID = overnight.RECID }).Time, 86340, 86350);
        }
    }
}
