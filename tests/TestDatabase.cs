/*
 * Base class for the tests: each test instance resets the shared default settings and points them
 * at a new temporary database file named with a GUID. It then adds users and slips through the
 * shared DatabaseManager instance.
 */
using System;
using System.IO;
using Xunit;
using quaviVio.Database;
using quaviVio.DataModel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace quaviVio.Tests
{
    /// <summary>
    /// Gives each test default settings and an empty database file of its own.
    /// </summary>
    public abstract class TestDatabase
    {
        /// <summary>
        /// Properties.Settings.Default is one shared object that every test rewrites, and the
        /// assembly setting above runs the tests one at a time.
        /// </summary>
        internal readonly Properties.Settings settings = Properties.Settings.Default;
        protected readonly DatabaseManager database = DatabaseManager.Instance;

        protected TestDatabase()
        {
            settings.Reset();
            settings.DatabaseFile = Path.Combine(Path.GetTempPath(), "quaviVio-test-" + Guid.NewGuid() + ".db");
        }

        protected UserDataClass AddUser(long recId, string nickname, string rate1 = null)
        {
            var user = new UserDataClass { RECID = recId, NN1 = nickname, NN2 = nickname + "2", R1 = rate1 };
            database.UpdateTable("USER", user);
            return user;
        }

        protected SlipDataClass AddSlip(int userId, DateTime date, int seconds, Action<SlipDataClass> setup = null)
        {
            var slip = new SlipDataClass { UserID = userId, BillingStatus = 1, RateLevel = 1, RateType = 1, Time = seconds };
            slip.EndDate = slip.StartDate = TimeDateClass.daysSince1900(date).ToString();
            // Runs after the defaults are set, so a test can override any of them before the slip
            // is saved.
            setup?.Invoke(slip);
            database.UpdateTable("SLIP", slip);
            return slip;
        }
    }
}
