/*
 * Flattens slips and per-user summaries into rows of plain properties for report output.
 * SlipListingDataClass copies one slip, takes units and rate from either its expense or its time
 * fields, and turns the stored billing status into a display label. UserSummaryDataClass copies a
 * UserSummaryClass whose totals have already been computed, converting second counts to hours and
 * adding the billable and unbillable parts into totals.
 */
using quaviVio.DataModel;
using System;
using System.Linq;


namespace quaviVio.Reporting
{

    public class SlipListingDataClass
    {

        public string Date { get; set; }
        public string TID { get; set; }
        public string Type { get; set; }

        public string User { get; set; }
        public string Client { get; set; }
        public string Reference { get; set; }
        public string Activity { get; set; }

        public string Desc { get; set; }

        public decimal Unit { get; set; }
        
        public decimal Rate { get; set; }

        public string RateInfo { get; set; }

        public decimal Value { get; set; }

        public string BillingStatus { get; set; }




        /// <summary>
        /// Fills every column from one slip; for expense slips RateInfo stays null, so only time
        /// rows carry rate details.
        /// </summary>
        public SlipListingDataClass(SlipDataClass slipDataClass)
        {
            Date = slipDataClass.Date().ToShortDateString();
            TID = slipDataClass.TransID();
            User = slipDataClass.UserNickName();
            Client = slipDataClass.ClientNickName();
            Reference = slipDataClass.ReferenceNickName();
            Activity = slipDataClass.ActivityNickName();
            Desc = slipDataClass.Desc;
                
            if (slipDataClass.IsExpense)
            {
                Type = "Expense";
                Unit = (decimal)slipDataClass.Quantity;
                Rate = (decimal)slipDataClass.Price;
            }
            else
            {
                Type = "Time";
                // Time units are the rounded duration in seconds converted to decimal time.
                Unit = TimeDateClass.DecimalTimeFromSec(slipDataClass.TimeWithRounding());
                Rate = slipDataClass.RateValue();
                // RateInfo is the first character of the rate source's enum name, then '@', then
                // the rate level, so a source whose name starts with 'C' at level 2 gives 'C@2'.
                RateInfo = ((RateSourceType)slipDataClass.RateSource).ToString().First().ToString() + "@" + slipDataClass.RateLevel.ToString();
            }
            
            // The stored status is one higher than the BillingStatusType value, so a stored 1 maps
            // to enum value 0; stored values outside the four known cases give an empty label.
            BillingStatus = BillingStatusString((BillingStatusType)(byte)(slipDataClass.BillingStatus-1));
            // A zero cached value is recomputed and written back onto the source slip, so later
            // readers such as UpdateTotals reuse it; a slip whose value really is zero is
            // recomputed every time.
            if (slipDataClass._value == 0) slipDataClass._value = slipDataClass.Value();
            Value = slipDataClass._value;
        }

        private string BillingStatusString(BillingStatusType billingStatus)
        {
            switch (billingStatus)
            {
                case BillingStatusType.Billable:
                    return "Billable";
                case BillingStatusType.DoNotBill:
                    return "Do Not Bill";
                case BillingStatusType.NoCharge:
                    return "No Charge";
                case BillingStatusType.Override:
                    return "Override";
            }
            // Any status not matched above, including out-of-range casts, yields an empty string.
            return "";
        }

    }





    public class UserSummaryDataClass
    {

        public string UserNickname { get; set; }

        public int SlipCount { get; set; }

        public decimal BillableHours { get; set; }
        public decimal UnbillableHours { get; set; }
        public decimal TotalHours { get; set; }

        public decimal BillableCharges { get; set; }
        public decimal UnbillableCharges { get; set; }
        public decimal TotalCharges { get; set; }

        /// <summary>
        /// Reads the summary's computed counters, so UpdateTotals must have run first; the copied
        /// counts and charges already follow the summary's slipType.
        /// </summary>
        public UserSummaryDataClass(UserSummaryClass userSummary)
        {
            UserNickname = userSummary.UserNickname();

            SlipCount = userSummary.slipCount;

            // Summary hours are held in seconds, so 5400 becomes 1.5 hours.
            BillableHours = userSummary.slipHoursBillable / 3600M;
            UnbillableHours = userSummary.slipHoursUnbillable / 3600M;
            TotalHours = BillableHours + UnbillableHours;

            BillableCharges = userSummary.billableCharges;
            UnbillableCharges = userSummary.unbillableCharges;
            TotalCharges = BillableCharges + UnbillableCharges;
        }

    }




}
