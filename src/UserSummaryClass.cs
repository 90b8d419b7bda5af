/*
 * Aggregates one user's slips into billable and unbillable counts, seconds and charges, plus
 * approval-state counts, for summary reports. RefreshSlips loads the slip list from the database
 * manager filtered to the user, then UpdateTotals resets and recomputes every counter from that
 * list, so both must run in that order before totals are read. The slipType field then selects
 * which counters the properties and string methods expose: time, expense or combined. The string
 * methods format hours and currency for display, hiding hours for expense-only summaries and
 * charges when the rates-visibility setting is off.
 */
using quaviVio.Database;
using quaviVio.DataModel;
using System.Collections.Generic;
using System.Linq;


namespace quaviVio
{
    public class UserSummaryClass
    {

        /// <summary>
        /// Compared against SlipType values; Time and Expense narrow the counts and charges, and
        /// other values combine them, with per-property differences noted below.
        /// </summary>
        public int slipType;

        public int slipCountBillable;
        public int slipCountExpenseBillable;

        public int slipCountUnbillable;
        public int slipCountExpenseUnbillable;

        public int slipCountApproved;
        public int slipCountExpenseApproved;

        public int slipCountPending;
        public int slipCountExpensePending;

        public int slipCountRejected;
        public int slipCountExpenseRejected;

        /// <summary>
        /// Despite the names, these hold durations in seconds, as the DecimalTimeFromSec
        /// conversions show.
        /// </summary>
        public int slipHoursBillable;
        public int slipHoursUnbillable;

        public decimal timeChargesBillable;
        public decimal timeChargesUnbillable;

        public decimal expenseChargesBillable;
        public decimal expenseChargesUnbillable;


        public UserDataClass user { get; set; }
        
        public List<SlipDataClass> slips { get; set; }



        /// <summary>
        /// Time and expense views add billable and unbillable tallies; the combined view instead
        /// uses the loaded list size, so it needs RefreshSlips and counts slips of every kind.
        /// </summary>
        public int slipCount
        {
            get
            {
                if (slipType == (int)SlipType.Time) return (slipCountBillable + slipCountUnbillable);
                if (slipType == (int)SlipType.Expense) return (slipCountExpenseBillable + slipCountExpenseUnbillable);
                return slips.Count;
            }
        }

        public int approvedCount
        {
            get
            {
                if (slipType == (int)SlipType.Time) return (slipCountApproved);
                if (slipType == (int)SlipType.Expense) return (slipCountExpenseApproved);
                return slipCountApproved + slipCountExpenseApproved;
            }
        }

        public int pendingCount
        {
            get
            {
                if (slipType == (int)SlipType.Time) return (slipCountPending);
                if (slipType == (int)SlipType.Expense) return (slipCountExpensePending);
                return slipCountPending + slipCountExpensePending;
            }
        }

        public int rejectedCount
        {
            get
            {
                if (slipType == (int)SlipType.Time) return (slipCountRejected);
                if (slipType == (int)SlipType.Expense) return (slipCountExpenseRejected);
                return slipCountRejected + slipCountExpenseRejected;
            }
        }




        /// <summary>
        /// Rejection outranks pending, so one rejected slip among many pending ones reports
        /// Rejected; with no rejected or pending slips, including no slips at all, it reports
        /// Approved.
        /// </summary>
        public string StatusName()
        {
            if (rejectedCount > 0) return "Rejected";
            if (pendingCount > 0) return "Pending";
            return "Approved";
        }



        /// <summary>
        /// Unlike the counts, only SlipType.All combines both kinds here; every type other than All
        /// or Time falls through to the expense charges.
        /// </summary>
        public decimal billableCharges
        {
            get
            {
                if (slipType == (int)SlipType.All) return (expenseChargesBillable + timeChargesBillable);
                if (slipType == (int)SlipType.Time) return (timeChargesBillable);
                return (expenseChargesBillable);
            }
        }

        public decimal unbillableCharges
        {
            get
            {
                if (slipType == (int)SlipType.All) return (expenseChargesUnbillable + timeChargesUnbillable);
                if (slipType == (int)SlipType.Time) return (timeChargesUnbillable);
                return (expenseChargesUnbillable);
            }
        }




        /// <summary>
        /// Builds a filter such as USERID == 42 for a user with RECID 42, appending ' AND ' plus
        /// the extra clause when one is given; null means no extra filter. It replaces the previous
        /// list, so totals stay stale until UpdateTotals runs again.
        /// </summary>
        public void RefreshSlips(string additionalQuery)
        {
            string query = "USERID == " + user.RECID;
            if (additionalQuery != null) query = query + " AND " + additionalQuery;
            slips = DatabaseManager.Instance.AllSlips(query);
        }
        
        
        public void UpdateTotals()
        {
            // Every counter is zeroed first so repeated calls recompute rather than accumulate.
            slipCountBillable = 0;
            slipCountExpenseBillable = 0;

            slipCountUnbillable = 0;
            slipCountExpenseUnbillable = 0;

            slipCountApproved = 0;
            slipCountExpenseApproved = 0;

            slipCountPending = 0;
            slipCountExpensePending = 0;
            
            slipCountRejected = 0;
            slipCountExpenseRejected = 0;

            slipHoursBillable = 0;
            slipHoursUnbillable = 0;

            timeChargesBillable = 0;
            timeChargesUnbillable = 0;

            expenseChargesBillable = 0;
            expenseChargesUnbillable = 0;

            foreach(SlipDataClass slip in slips)
            {
                // Uses the slip's cached value when nonzero, otherwise computes it, without
                // storing the result back.
                decimal value = slip._value;
                if (value == 0) value = slip.Value();
                
                // Stored status is offset by one from BillingStatusType.
                BillingStatusType billingStatus = (BillingStatusType)(slip.BillingStatus - 1);
                // Override slips count as billable alongside Billable; every other status,
                // including unknown ones, lands in the unbillable branch.
                if (billingStatus == BillingStatusType.Billable || billingStatus == BillingStatusType.Override)
                {
                    if (slip.IsExpense)
                    {
                        slipCountExpenseBillable++;
                        expenseChargesBillable += value;
                    }
                    else
                    {
                        slipCountBillable++;

                        slipHoursBillable += slip.TimeWithRounding();
                        timeChargesBillable += value;

                        // The slip's unbillable portion moves from billable to unbillable seconds
                        // while its whole charge stays billable: 3600 rounded seconds with 900
                        // unbillable give 2700 billable and 900 unbillable.
                        slipHoursBillable -= slip.UnbillableTime;
                        slipHoursUnbillable += slip.UnbillableTime;
                    }
                }
                else
                {
                    if (slip.IsExpense)
                    {
                        slipCountExpenseUnbillable++;
                        expenseChargesUnbillable += value;
                    }
                    else
                    {
                        slipCountUnbillable++;

                        slipHoursUnbillable += slip.TimeWithRounding();
                        timeChargesUnbillable += value;
                    }
                }

                // Approval tallies are independent of billing status; statuses other than
                // Completed, NeedsApproval and ApprovalRejected add to none of them.
                slipCountApproved += (!slip.IsExpense && slip.Status == (int)SlipStatusType.Completed) ? 1 : 0;
                slipCountExpenseApproved += (slip.IsExpense && slip.Status == (int)SlipStatusType.Completed) ? 1 : 0;
                
                slipCountPending += (!slip.IsExpense && slip.Status == (int)SlipStatusType.NeedsApproval) ? 1 : 0;
                slipCountExpensePending += (slip.IsExpense && slip.Status == (int)SlipStatusType.NeedsApproval) ? 1 : 0;
                
                slipCountRejected += (!slip.IsExpense && slip.Status == (int)SlipStatusType.ApprovalRejected) ? 1 : 0;
                slipCountExpenseRejected += (slip.IsExpense && slip.Status == (int)SlipStatusType.ApprovalRejected) ? 1 : 0;

            }
        }



        public string UserNickname()
        {
            return user.nickname();
        }


        /// <summary>
        /// Hours are blank for expense-only summaries and otherwise shown as fixed-point decimal
        /// hours.
        /// </summary>
        public string BillableHours()
        {
            if (slipType == (int)SlipType.Expense) return "";
            return (TimeDateClass.DecimalTimeFromSec(slipHoursBillable).ToString("F"));
        }

        public string UnbillableHours()
        {
            if (slipType == (int)SlipType.Expense) return "";
            return (TimeDateClass.DecimalTimeFromSec(slipHoursUnbillable).ToString("F"));
        }

        public string TotalHours()
        {
            if (slipType == (int)SlipType.Expense) return "";
            return (TimeDateClass.DecimalTimeFromSec(slipHoursBillable + slipHoursUnbillable).ToString("F"));
        }



        /// <summary>
        /// Charges are blanked when the SecuritySeeRates setting is off and otherwise formatted as
        /// currency in the current culture.
        /// </summary>
        public string BillableCharges()
        {
            if (!Properties.Settings.Default.SecuritySeeRates) return "";
            return billableCharges.ToString("C");
        }

        public string UnbillableCharges()
        {
            if (!Properties.Settings.Default.SecuritySeeRates) return "";
            return unbillableCharges.ToString("C");
        }

        public string TotalCharges()
        {
            if (!Properties.Settings.Default.SecuritySeeRates) return "";
            return (billableCharges + unbillableCharges).ToString("C");
        }


    }

}
