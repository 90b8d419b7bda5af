/*
 * Unit tests of SlipDataClass. They cover how a slip's value comes from its rate, rounding or
 * expense fields, what it takes from its client and activity defaults, how it is duplicated, and
 * how billing status numbers map to names. Tests that read rates or defaults store users, clients
 * or activities through the base class first.
 */
using System;
using Xunit;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    public class SlipTests : TestDatabase
    {
        [Fact]
        public void TimeValueIsRateOfTheSourceTimesRoundedHours()
        {
            AddUser(3, "Ann", "80");
            settings.SettingRounding = (byte)Increment.Min15;
            // Rounding to 15 minutes lifts 3725 seconds to the next multiple of 900. That is 4500
            // seconds, because 3600 is too small. Then 4500 seconds is 1.25 hours, and 1.25 hours
            // at the user rate of 80 gives 100.
            var slip = new SlipDataClass { UserID = 3, RateSource = 0, RateLevel = 1, RateType = 1, Time = 3725 };

            Assert.Equal(4500, slip.TimeWithRounding());
            Assert.Equal(100m, slip.Value());

            // With rate type 2, the value is the rate itself, 80, not scaled by the hours.
            slip.RateType = 2;
            Assert.Equal(80m, slip.Value());
        }

        [Fact]
        public void ExpenseValueIsQuantityTimesPrice()
        {
            // An expense slip is worth its quantity times its price, so 3 × 2.5 gives 7.5.
            var slip = new SlipDataClass { IsExpense = true, Quantity = 3, Price = 2.5f };
            Assert.Equal(7.5m, slip.Value());
        }

        [Fact]
        public void SetClientIDTakesTheClientsDefaults()
        {
            database.UpdateTable("CLIENT", new ClientDataClass { RECID = 7, NN1 = "Acme", DEFRATESRC = "2", DEFRATELVL = "3", DEFNOCHARGE = "NO" });
            database.UpdateTable("CLIENT", new ClientDataClass { RECID = 8, NN1 = "Free", DEFRATESRC = "1", DEFRATELVL = "1", DEFNOCHARGE = "YES" });
            var slip = new SlipDataClass();

            // Client 7's default rate source maps to RateSourceType.Client, and its level of 3 is
            // copied. Its NO for no charge makes the slip Billable. Client 8's YES makes it Do Not
            // Bill.
            slip.SetClientID(7);
            Assert.Equal((byte)RateSourceType.Client, slip.RateSource);
            Assert.Equal(3, slip.RateLevel);
            Assert.Equal("Billable", slip.BillingStatusName());

            slip.SetClientID(8);
            Assert.Equal("Do Not Bill", slip.BillingStatusName());

            // Once the rate level is marked as edited, a later SetClientID leaves the manual level
            // of 9 in place.
            slip.ChRateLevel = true;
            slip.RateLevel = 9;
            slip.SetClientID(7);
            Assert.Equal(9, slip.RateLevel);
        }

        [Fact]
        public void SetActivityIDTakesTheActivitysDefaults()
        {
            database.UpdateTable("ACTIVITY", new ActivityDataClass { RECID = 4, NN1 = "Copies", ISEXP = "YES", DEFDSC = "Copying", DEFQTY = "2", DEFPRICE = "0.5", DEFHOLD = "2" });
            database.UpdateTable("CLIENT", new ClientDataClass { RECID = 7, NN1 = "Office", DEFNOCHARGE = "NO", Overhead = true });
            var slip = new SlipDataClass { ClientID = 7, BillingStatus = 1 };

            // The expense activity copies its description, quantity, price and hold flag onto the
            // slip. Because the client is an overhead client, the billing status turns to Do Not
            // Bill even though it started at 1.
            slip.SetActivityID(4);

            Assert.True(slip.IsExpense);
            Assert.Equal("Copying", slip.Desc);
            Assert.Equal(2f, slip.Quantity);
            Assert.Equal(0.5f, slip.Price);
            Assert.True(slip.Hold);
            Assert.Equal("Do Not Bill", slip.BillingStatusName());

            // A time activity that is the rate source gives its rate type, unless the rate type
            // itself was edited; an edited rate does not stop it.
            database.UpdateTable("ACTIVITY", new ActivityDataClass { RECID = 5, NN1 = "Session", ISEXP = "NO", RATETYPE = "2" });
            var timeSlip = new SlipDataClass { RateSource = (byte)RateSourceType.Activity, RateType = 1, ChRate = true };
            timeSlip.SetActivityID(5);
            Assert.Equal(2, timeSlip.RateType);
            // With ChRateType set, the activity's rate type is no longer applied.
            timeSlip.RateType = 1;
            timeSlip.ChRateType = true;
            timeSlip.SetActivityID(5);
            Assert.Equal(1, timeSlip.RateType);
        }

        [Fact]
        public void DuplicateIsANewRecordWithItsTimerOff()
        {
            var slip = new SlipDataClass { RECID = 5, TID = 7, onlineId = "on1", Desc = "Call", Time = 60 };
            // The timer is turned on so the test can show that the copy starts with its timer off.
            slip.TurnOnOffTimer(true);

            var copy = SlipDataClass.Duplicate(slip);

            // The copy has RECID 0 and no onlineId, so it counts as a new record and is not tied
            // to the synced one.
            Assert.Equal(0, copy.RECID);
            Assert.Null(copy.onlineId);
            Assert.Equal("Call", copy.Desc);
            Assert.False(copy.TimerOn);
        }

        [Fact]
        public void BillingStatusNameCountsFromOne()
        {
            var slip = new SlipDataClass();
            // Status 0 has an empty name, and the named statuses run from 1 to 4.
            string[] names = { "", "Billable", "Do Not Bill", "No Charge", "Override" };
            for (byte status = 0; status < names.Length; status++)
            {
                slip.BillingStatus = status;
                Assert.Equal(names[status], slip.BillingStatusName());
            }
        }
    }
}
