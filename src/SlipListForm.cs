/*
 * Shows slips in a virtual ObjectListView and keeps its rows, its totals and its column layout in
 * line with the database and with application settings. UpdateData reloads every row through
 * GetData, using the slip-type radio buttons and the date filter, and on startup it applies the
 * saved column filters and sort. The dataChanged handler merges SLIP changes row by row and moves
 * the six total counters up and down as it goes, while UpdateTotals starts a background worker
 * that tallies them again over the filtered rows. New, duplicate and edit actions, and live
 * linking, open or reuse a SlipEntryForm under the same MDI parent. Deletes, approvals, status
 * changes and timer toggles write through DatabaseManager and then upload through DataSyncManager.
 * One-shot timers debounce filter changes, a one-second timer refreshes slips whose timer is
 * running, and closing the form writes its state back to settings.
 */
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

using quaviVio.Database;
using quaviVio.DataModel;
using quaviVio.Managers;
using quaviVio.Online.Networking;
using quaviVio.Reporting;
namespace quaviVio
{
    public partial class SlipListForm : Form
    {
        /// <summary>
        /// True while UpdateData rebuilds the list on the UI thread. While it is set, selection
        /// changes do not trigger live-link edits and the one-second timer skips refreshing running
        /// slips, so neither acts on a list that is half rebuilt.
        /// </summary>
        bool updatingData = false;
        /// <summary>
        /// Stays true until SlipListForm_Load has finished. Load sets radio buttons, the filter
        /// combo box and the date pickers, and their change handlers check this flag so that those
        /// changes neither reload data nor start debounce timers before the first UpdateData(true).
        /// </summary>
        bool startingUp = true;
        /// <summary>
        /// Starts as All, so the constructor checks allRadioButton. After that,
        /// radioButton_CheckedChanged sets it to the type whose button is being unchecked.
        /// </summary>
        int selectedType = (int)SlipType.All;
        /// <summary>
        /// Holds the last selected row index for each slip type, so that switching back to a type
        /// can select the same position again. UpdateData uses the index only when it is below the
        /// new row count.
        /// </summary>
        int selectedAllIndex;
        int selectedTimeIndex;
        int selectedExpenseIndex;

        /// <summary>
        /// Running totals for the bottom bar, split into billable and unbillable. The hour fields
        /// hold seconds, since UpdateTotalsValues passes them through DecimalTimeFromSec. The
        /// worker clears and rebuilds them, and dataChanged adjusts them one slip at a time.
        /// </summary>
        int slipCountBillable;
        int slipCountUnbillable;
        int slipHoursBillable;
        int slipHoursUnbillable;
        decimal slipChargesBillable;
        decimal slipChargesUnbillable;
        /// <summary>
        /// Set by BeforeSorting and cleared by AfterSorting. listView_Filter checks it so that a
        /// sort does not start a recalculation of the totals.
        /// </summary>
        bool sorting;
        bool rightClickingHeader;
        public bool settingUserSummary = false;
        /// <summary>
        /// Set by ActiveSlips. While any listed slip has its timer on, listView_Filter does not
        /// start the totals debounce timer.
        /// </summary>
        bool haveActiveSlips;
        /// <summary>
        /// Created lazily by UpdateTotals. When a newer run replaces it, its handlers are detached,
        /// it is aborted and the field is set to null, and DoWork compares this field with its
        /// sender to notice that it has been replaced.
        /// </summary>
        AbortableBackgroundWorker backgroundWorker;
        /// <summary>
        /// Three flags drive the totals cycle. DoWork sets updatingTotals, and RunWorkerCompleted
        /// clears it. finishedCalculatingTotals tells the filter timer and dataChanged whether a
        /// tally is still in progress. totalCalculationErrored makes RunWorkerCompleted start
        /// another pass.
        /// </summary>
        bool updatingTotals = false;
        bool finishedCalculatingTotals = false;
        bool totalCalculationErrored = false;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. timer ticks every second
        /// while slips are running. filterTimer and listViewFilterTimer are one-shot debounce
        /// timers, and each change replaces them with a new instance.
        /// </summary>
        Timer timer;
        Timer filterTimer;
        Timer listViewFilterTimer;
        /// <summary>
        /// Exists only while Approve All is running. The task that approves the slips reports its
        /// progress to the modal dialog through statusProgressUpdate.
        /// </summary>
        StatusForm statusForm;
        StatusForm.StatusProgressUpdate statusProgressUpdate;

        /// <summary>
        /// Checks the radio button that matches the initial selectedType. It calls SetCommandsLook
        /// while the list is still empty, so every command that needs a selection starts disabled.
        /// It creates the one-second slip timer without starting it. The form subscribes to
        /// DatabaseManager.dataChanged here and unsubscribes in FormClosing.
        /// </summary>
        public SlipListForm()
        {
            InitializeComponent();
            listView.FullRowSelect = true;
            listView.RowHeight = 30;
            listView.UseAlternatingBackColors = true;
            listView.AlternateRowBackColor = Color.FromArgb(255, 243, 217);
            statusColumn.Renderer = new StatusRender();
            timeColumn.Renderer = new TimeQuantityRenderer();
            if (selectedType == (int)SlipType.All)
            {
                allRadioButton.Checked = true;
            }
            else if (selectedType == (int)SlipType.Time)
            {
                timeRadioButton.Checked = true;
            }
            else
            {
                expenseRadioButton.Checked = true;
            }
            SetCommandsLook();
            timer = new Timer(1000);
            timer.Elapsed += new ElapsedEventHandler(slipTimerFired);
            DatabaseManager.Instance.dataChanged += dataChanged;
        }
        /// <summary>
        /// Applies a saved value list to a column's filter only when the list has at least one
        /// entry, and returns whether it did. UpdateData calls UpdateColumnFiltering once, and only
        /// if any of the calls returned true.
        /// </summary>
        bool SetupColumnFilters(System.Collections.Specialized.StringCollection settings, OLVColumn column)
        {
            if (settings != null && settings.Count > 0)
            {
                column.ValuesChosenForFiltering = settings;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the User, Client, Reference and Activity headers from the terms stored in the
        /// database. dataChanged calls it again when the INFO table changes.
        /// </summary>
        void SetupColumnNames()
        {
            userColumn.Text = DatabaseManager.Instance.termUser();
            clientColumn.Text = DatabaseManager.Instance.termClient();
            referenceColumn.Text = DatabaseManager.Instance.termReference();
            activityColumn.Text = DatabaseManager.Instance.termActivity();
        }
        /// <summary>
        /// Puts the columns in the order of the SlipList...ColumnOrder settings; Load and a
        /// SETTINGS change both call it, so closing saves the order last chosen.
        /// </summary>
        void SetupColumnOrder()
        {
            Properties.Settings settings = Properties.Settings.Default;
            endDateColumn.DisplayIndex = settings.SlipListDateColumnOrder;
            transIDColumn.DisplayIndex = settings.SlipListIDColumnOrder;
            statusColumn.DisplayIndex = settings.SlipListStatusColumnOrder;
            userColumn.DisplayIndex = settings.SlipListUserColumnOrder;
            clientColumn.DisplayIndex = settings.SlipListClientColumnOrder;
            referenceColumn.DisplayIndex = settings.SlipListReferenceColumnOrder;
            activityColumn.DisplayIndex = settings.SlipListActivityColumnOrder;
            descColumn.DisplayIndex = settings.SlipListDescColumnOrder;
            billingStatusColumn.DisplayIndex = settings.SlipListBillingStatusColumnOrder;
            timeColumn.DisplayIndex = settings.SlipListTimeColumnOrder;
            valueColumn.DisplayIndex = settings.SlipListValueColumnOrder;
        }
        private void SlipListForm_Load(object sender, EventArgs e)
        {
            // Scales the tool strip's image size and the saved window size with ScaleManager. The
            // saved sizes are stored unscaled, because FormClosing unscales them.
            var scaleManager = ScaleManager.Manager;
            toolStrip1.BackColor = Color.FromArgb(65, 97, 35);
            toolStrip1.Renderer = new ToolStripRenderer();
            toolStrip1.ImageScalingSize = scaleManager.ScaleSize(toolStrip1.ImageScalingSize);

            // Sets SlipDataSource as the virtual data source, sorted by the hidden
            // createDateColumn, before any objects are assigned. UpdateData and the merge in
            // dataChanged both go through this source.
            var dataSource = new SlipDataSource(listView);
            dataSource.SortColumn = createDateColumn;
            listView.VirtualListDataSource = dataSource;

            SetupColumnNames();

            Properties.Settings settings = Properties.Settings.Default;
            // A saved font size of 8.25 is shown as 9 in both context menus. Any other size is
            // used as it is.
            contextMenuStrip.Font = new Font("Segoe UI", settings.SettingFontSize == 8.25f ? 9.0f : settings.SettingFontSize);
            approvalMenuStrip.Font = new Font("Segoe UI", settings.SettingFontSize == 8.25f ? 9.0f : settings.SettingFontSize);

            Location = settings.SlipListLocation;
            Size = scaleManager.ScaleSize(settings.SlipListSize);

            // A DateTimePicker throws when it is given a value outside its allowed range. A stored
            // date that it rejects falls back to today rather than stopping Load.
            try 
            {
                startDateTimePicker.Value = settings.SlipListStartDate;
            }
            catch
            {
                startDateTimePicker.Value = DateTime.Today;
            }
            try 
            {
                endDateTimePicker.Value = settings.SlipListEndDate;
            }
            catch
            {
                endDateTimePicker.Value = DateTime.Today;
            }

            // Setting the index raises SelectedIndexChanged, which updates the date panels.
            // Because startingUp is still true, it does not start the debounce timer. The radio
            // buttons below behave the same way: they only update the time column header.
            filterComboBox.SelectedIndex = settings.SlipListUseFilter;
            allRadioButton.Checked = (settings.SlipListSlipType == (int)SlipType.All);
            timeRadioButton.Checked = (settings.SlipListSlipType == (int)SlipType.Time);
            expenseRadioButton.Checked = (settings.SlipListSlipType == (int)SlipType.Expense);
            // The total option maps 0 to All, 1 to Billable and 2 to Unbillable. FormClosing
            // writes the same values back.
            totalAllRadioButton.Checked = (settings.SlipListTotalOption == 0);
            totalBillableRadioButton.Checked = (settings.SlipListTotalOption == 1);
            totalUnbillableRadioButton.Checked = (settings.SlipListTotalOption == 2);
            liveLinkMenuItem.Checked = settings.SlipListLiveLink;

            SetupColumnOrder();

            statusColumn.IsVisible = settings.SettingShowApproval;
            userColumn.IsVisible = settings.SlipListShowUserColumn;
            clientColumn.IsVisible = settings.SlipListShowClientColumn;
            // The Reference column shows only when the global Reference setting and the list's own
            // saved choice are both on.
            referenceColumn.IsVisible = settings.SettingShowReference && settings.SlipListShowReferenceColumn;
            activityColumn.IsVisible = settings.SlipListShowActivityColumn;
            descColumn.IsVisible = settings.SlipListShowDescColumn;
            billingStatusColumn.IsVisible = settings.SlipListShowBillingStatusColumn;
            valueColumn.IsVisible = settings.SlipListShowValueColumn;
            createDateColumn.IsVisible = false;
            // RebuildColumns applies the IsVisible changes above. The widths are restored after
            // it, and each is scaled from its stored unscaled value.
            listView.RebuildColumns();
            endDateColumn.Width = scaleManager.Scale(settings.SlipListDateColumnWidth);
            transIDColumn.Width = scaleManager.Scale(settings.SlipListIDColumnWidth);
            statusColumn.Width = scaleManager.Scale(settings.SlipListStatusColumnWidth);
            userColumn.Width = scaleManager.Scale(settings.SlipListUserColumnWidth);
            clientColumn.Width = scaleManager.Scale(settings.SlipListClientColumnWidth);
            referenceColumn.Width = scaleManager.Scale(settings.SlipListReferenceColumnWidth);
            activityColumn.Width = scaleManager.Scale(settings.SlipListActivityColumnWidth);
            descColumn.Width = scaleManager.Scale(settings.SlipListDescColumnWidth);
            billingStatusColumn.Width = scaleManager.Scale(settings.SlipListBillingStatusColumnWidth);
            // The time column width is not restored from settings. It is fixed by font size: 104
            // at 10 pt, 114 at 12 pt and 90 otherwise, before scaling. The minimum and maximum are
            // pinned to that width so the user cannot resize it.
            if (settings.SettingFontSize == 10) 
            {
                timeColumn.Width = scaleManager.Scale(104);
            }
            else if (settings.SettingFontSize == 12)
            {
                timeColumn.Width = scaleManager.Scale(114);
            }
            else
            {
                timeColumn.Width = scaleManager.Scale(90);
            }
            timeColumn.MinimumWidth = timeColumn.Width;
            timeColumn.MaximumWidth = timeColumn.Width;
            listView.Focus();

            // Does the first load with startup set to true, which also restores the saved column
            // filters and sort. Only after that does it clear startingUp, so that later control
            // changes reload data.
            UpdateData(true);

            startingUp = false;
        }
        /// <summary>
        /// Turns a column's chosen filter values into strings, because the user settings store them
        /// as a StringCollection. An unfiltered column gives an empty collection, which
        /// SetupColumnFilters then ignores on the next load.
        /// </summary>
        System.Collections.Specialized.StringCollection FillFilterSettings(OLVColumn column)
        {
            // Save current filtering
            var result = new System.Collections.Specialized.StringCollection();
            foreach (var value in column.ValuesChosenForFiltering)
            {
                result.Add(value.ToString());
            }
            return result;
        }
        private void SlipListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes and stops every timer before saving, so that a late database change or
            // timer tick does not reach a closing form.
            DatabaseManager.Instance.dataChanged -= dataChanged;
            timer.Stop();
            if (filterTimer != null)
            {
                filterTimer.Stop();
            }
            if (listViewFilterTimer != null)
            {
                listViewFilterTimer.Stop();
            }
            var scaleManager = ScaleManager.Manager;
            Properties.Settings settings = Properties.Settings.Default;
            settings.SlipListStartDate = startDateTimePicker.Value;
            settings.SlipListEndDate = endDateTimePicker.Value;
            settings.SlipListUseFilter = filterComboBox.SelectedIndex;
            if (expenseRadioButton.Checked)
            {
                settings.SlipListSlipType = (int)SlipType.Expense;
            }
            else if (timeRadioButton.Checked)
            {
                settings.SlipListSlipType = (int)SlipType.Time;
            }
            else
            {
                settings.SlipListSlipType = (int)SlipType.All;
            }
            if (totalUnbillableRadioButton.Checked)
            {
                settings.SlipListTotalOption = 2;
            }
            else if (totalBillableRadioButton.Checked)
            {
                settings.SlipListTotalOption = 1;
            }
            else
            {
                settings.SlipListTotalOption = 0;
            }
            settings.SlipListStatusFilter = FillFilterSettings(statusColumn);
            settings.SlipListUsersFilter = FillFilterSettings(userColumn);
            settings.SlipListClientsFilter = FillFilterSettings(clientColumn);
            settings.SlipListReferencesFilter = FillFilterSettings(referenceColumn);
            settings.SlipListActivitiesFilter = FillFilterSettings(activityColumn);
            settings.SlipListBillingStatusFilter = FillFilterSettings(billingStatusColumn);

            // The primary sort column is saved by its index in the list's columns. UpdateData
            // passes that index back to GetColumn on the next startup.
            if (listView.PrimarySortColumn != null)
            {
                settings.SlipListSortColumn = (byte)listView.PrimarySortColumn.Index;
                settings.SlipListSortAscending = listView.PrimarySortOrder == SortOrder.Ascending;
            }
            settings.SlipListShowUserColumn = userColumn.IsVisible;
            settings.SlipListShowClientColumn = clientColumn.IsVisible;
            // The list's own Reference choice is saved only while the Reference setting lets the
            // column show, so a column hidden by that setting comes back when it is turned on.
            if (settings.SettingShowReference)
            {
                settings.SlipListShowReferenceColumn = referenceColumn.IsVisible;
            }
            settings.SlipListShowActivityColumn = activityColumn.IsVisible;
            settings.SlipListShowValueColumn = valueColumn.IsVisible;
            settings.SlipListShowDescColumn = descColumn.IsVisible;
            settings.SlipListShowBillingStatusColumn = billingStatusColumn.IsVisible;

            settings.SlipListUserColumnOrder = userColumn.DisplayIndex;
            settings.SlipListDateColumnOrder = endDateColumn.DisplayIndex;
            settings.SlipListIDColumnOrder = transIDColumn.DisplayIndex;
            settings.SlipListStatusColumnOrder = statusColumn.DisplayIndex;
            settings.SlipListUserColumnOrder = userColumn.DisplayIndex;
            settings.SlipListClientColumnOrder = clientColumn.DisplayIndex;
            settings.SlipListReferenceColumnOrder = referenceColumn.DisplayIndex;
            settings.SlipListActivityColumnOrder = activityColumn.DisplayIndex;
            settings.SlipListTimeColumnOrder = timeColumn.DisplayIndex;
            settings.SlipListValueColumnOrder = valueColumn.DisplayIndex;
            settings.SlipListDescColumnOrder = descColumn.DisplayIndex;
            settings.SlipListBillingStatusColumnOrder = billingStatusColumn.DisplayIndex;

            // Widths are stored unscaled, so that Load can scale them for whatever scale factor is
            // current then. The time column width is not saved, because Load derives it from the
            // font size.
            settings.SlipListDateColumnWidth = scaleManager.Unscale(endDateColumn.Width);
            settings.SlipListIDColumnWidth = scaleManager.Unscale(transIDColumn.Width);
            settings.SlipListStatusColumnWidth = scaleManager.Unscale(statusColumn.Width);
            settings.SlipListUserColumnWidth = scaleManager.Unscale(userColumn.Width);
            settings.SlipListClientColumnWidth = scaleManager.Unscale(clientColumn.Width);
            settings.SlipListReferenceColumnWidth = scaleManager.Unscale(referenceColumn.Width);
            settings.SlipListActivityColumnWidth = scaleManager.Unscale(activityColumn.Width);
            settings.SlipListDescColumnWidth = scaleManager.Unscale(descColumn.Width);
            settings.SlipListBillingStatusColumnWidth = scaleManager.Unscale(billingStatusColumn.Width);

            settings.SlipListLocation = Location;
            // When the window is maximized or minimized, RestoreBounds gives its normal size, so
            // the stored size is never that of a maximized or minimized window.
            if (WindowState == FormWindowState.Normal)
            {
                settings.SlipListSize = scaleManager.UnscaleSize(Size);
            }
            else
            {
                settings.SlipListSize = scaleManager.UnscaleSize(RestoreBounds.Size);
            }
            settings.Save();
        }
        /// <summary>
        /// Names the time column by the slip type shown: time for time slips, quantity for expense
        /// slips, and both when All is checked.
        /// </summary>
        void UpdateHeaders()
        {
            if (allRadioButton.Checked)
            {
                timeColumn.Text = "Time/Quantity";
            }
            else if (timeRadioButton.Checked)
            {
                timeColumn.Text = "Time";
            }
            else
            {
                timeColumn.Text = "Quantity";
            }
        }

        /// <summary>
        /// Applies the column filters by hand to slips taken from listView.Objects, which the
        /// list's own filtering does not narrow. A column with no chosen values passes every slip.
        /// Otherwise the slip's display value must be in that column's chosen set, and the checks
        /// stop at the first failure. For example, with only "Smith" chosen for Client, a slip
        /// whose client nickname is "Jones" is excluded no matter what the other columns hold.
        /// </summary>
        private bool IncludeSlip(SlipDataClass slip)
        {
            var include = true;
            if (userColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = userColumn.ValuesChosenForFiltering.Contains(slip.UserNickName());
            }
            if (include && clientColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = clientColumn.ValuesChosenForFiltering.Contains(slip.ClientNickName());
            }
            if (include && referenceColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = referenceColumn.ValuesChosenForFiltering.Contains(slip.ReferenceNickName());
            }
            if (include && activityColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = activityColumn.ValuesChosenForFiltering.Contains(slip.ActivityNickName());
            }
            if (include && statusColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = statusColumn.ValuesChosenForFiltering.Contains(slip.StatusName());
            }
            if (include && billingStatusColumn.ValuesChosenForFiltering.Count > 0)
            {
                include = billingStatusColumn.ValuesChosenForFiltering.Contains(slip.BillingStatusName());
            }
            return include;
        }
        void UpdateTotalsValues()
        {
            // Returns without doing anything if any of the labels or buttons it reads is null.
            if (totalSlipsLabel == null || totalHoursLabel == null || totalChargesLabel == null || totalAllRadioButton == null || totalBillableRadioButton == null)
            {
                return;
            }
            try
            {
                // Each label is updated through Invoke, because this method is called from
                // RunWorkerCompleted and from the dataChanged merge as well as from UI events. The
                // radio buttons choose between the billable sum, the unbillable sum and both added
                // together. For example, 3 billable and 2 unbillable slips show 5 under All and 2
                // under Unbillable.
                totalSlipsLabel.Invoke((MethodInvoker)delegate
                {
                    if (totalAllRadioButton.Checked)
                    {
                        totalSlipsLabel.Text = (slipCountBillable + slipCountUnbillable).ToString();
                    }
                    else if (totalBillableRadioButton.Checked)
                    {
                        totalSlipsLabel.Text = slipCountBillable.ToString();
                    }
                    else
                    {
                        totalSlipsLabel.Text = slipCountUnbillable.ToString();
                    }
                });
                totalHoursLabel.Invoke((MethodInvoker)delegate
                {
                    if (totalAllRadioButton.Checked)
                    {
                        // The hour totals are seconds. They are converted by DecimalTimeFromSec
                        // and then formatted with "F", which gives two decimals under the current
                        // culture.
                        totalHoursLabel.Text = TimeDateClass.DecimalTimeFromSec(slipHoursBillable + slipHoursUnbillable).ToString("F");
                    }
                    else if (totalBillableRadioButton.Checked)
                    {
                        totalHoursLabel.Text = TimeDateClass.DecimalTimeFromSec(slipHoursBillable).ToString("F");
                    }
                    else
                    {
                        totalHoursLabel.Text = TimeDateClass.DecimalTimeFromSec(slipHoursUnbillable).ToString("F");
                    }
                });
                totalChargesLabel.Invoke((MethodInvoker)delegate
                {
                    // Users without SecuritySeeRates see a blank charges label whatever the totals
                    // are. Charges use the currency format of the current culture.
                    if (!Properties.Settings.Default.SecuritySeeRates)
                    {
                        totalChargesLabel.Text = "";
                    }
                    else
                    {
                        if (totalAllRadioButton.Checked)
                        {
                            totalChargesLabel.Text = (slipChargesBillable + slipChargesUnbillable).ToString("C");
                        }
                        else if (totalBillableRadioButton.Checked)
                        {
                            totalChargesLabel.Text = slipChargesBillable.ToString("C");
                        }
                        else
                        {
                            totalChargesLabel.Text = slipChargesUnbillable.ToString("C");
                        }
                    }
                });
            }
            catch { }
        }

        /// <summary>
        /// Starts a fresh tally of the totals over listView.FilteredObjects, which DoWork reads as
        /// an ArrayList.
        /// </summary>
        void UpdateTotals()
        {
            try
            {
                if (backgroundWorker == null)
                {
                    backgroundWorker = new AbortableBackgroundWorker();
                    backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
                    backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                }
                // When a tally is already running, the old worker's handlers are detached first,
                // so that its completion cannot overwrite the counters. It is then aborted and
                // dropped, the flag is cleared, and the method calls itself once. That second call
                // finds a null worker and starts a new run. Only one worker is kept at a time.
                if (backgroundWorker.IsBusy || updatingTotals)
                {
                    backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
                    backgroundWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                    backgroundWorker.Abort();
                    backgroundWorker.Dispose();
                    backgroundWorker = null;
                    updatingTotals = false;
                    UpdateTotals();
                    return;
                }
                // The worker here is either new or was idle when checked above, so this loop
                // normally exits at once and RunWorkerAsync is reached.
                while (backgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
                if (!backgroundWorker.IsBusy)
                {
                    backgroundWorker.RunWorkerAsync(listView.FilteredObjects);
                }
            }
            catch (Exception) { }
        }
        void UpdateTotalsOld()
        {
            slipCountBillable = 0;
            slipCountUnbillable = 0; 
            slipHoursBillable = 0;
            slipHoursUnbillable = 0; 
            slipChargesBillable = 0; 
            slipChargesUnbillable = 0;
            try
            {
                // Walks every loaded slip and keeps those that IncludeSlip accepts, splitting them
                // the same way AddSlipToTotals does. It always uses Value() for the charges, not
                // the cached _value.
                foreach (SlipDataClass slip in listView.Objects)
                {
                    if (IncludeSlip(slip))
                    {
                        if (slip.BillingStatus - 1 == (int)BillingStatusType.Billable || slip.BillingStatus - 1 == (int)BillingStatusType.Override)
                        {
                            slipCountBillable++;
                            if (!slip.IsExpense)
                            {
                                slipHoursBillable += slip.TimeWithRounding();
                                slipHoursBillable -= slip.UnbillableTime;
                                slipHoursUnbillable += slip.UnbillableTime;
                            }
                            slipChargesBillable += slip.Value();
                        }
                        else
                        {
                            slipCountUnbillable++;
                            if (!slip.IsExpense)
                            {
                                slipHoursUnbillable += slip.TimeWithRounding();
                            }
                            slipChargesUnbillable += slip.Value();
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the WHERE text for AllSlips from the type radio buttons and the date filter. For
        /// example, with Time checked and the date filter off it is "ISEXPENSE == 0". With Time
        /// checked and Today chosen, the DateRangeQuery text is appended after " AND ". With All
        /// checked and no date filter it stays null.
        /// </summary>
        List<SlipDataClass> GetData()
        {
            string whereQuery = null;
            if (!allRadioButton.Checked)
            {
                whereQuery = "ISEXPENSE == " + (expenseRadioButton.Checked ? "1" : "0");
            }
            var dateRangeQuery = DateRangeQuery();
            if (dateRangeQuery != null)
            {
                if (whereQuery == null)
                {
                    whereQuery = dateRangeQuery;
                }
                else
                {
                    whereQuery += " AND " + dateRangeQuery;
                }
            }
            return DatabaseManager.Instance.AllSlips(whereQuery);
        }
        void UpdateData(bool startup = false)
        {
            // SetUserSummaryData sets this flag while it changes several controls, so that each
            // change does not start its own reload. It then calls UpdateData once itself.
            if (settingUserSummary) return;
            // The whole reload runs on the UI thread through Invoke, because debounce timers and
            // dataChanged call this method from other threads.
            listView.Invoke((MethodInvoker)delegate
            {
                listView.BeginUpdate();
                updatingData = true;
                var slips = GetData();
                // The current selection is stored under the checked type only when the new result
                // has rows. An empty reload keeps the last index that was stored for that type.
                if (slips.Count > 0)
                {
                    if (allRadioButton.Checked)
                    {
                        selectedAllIndex = listView.SelectedIndex;
                    }
                    else if (timeRadioButton.Checked)
                    {
                        selectedTimeIndex = listView.SelectedIndex;
                    }
                    else
                    {
                        selectedExpenseIndex = listView.SelectedIndex;
                    }
                }
                listView.Objects = slips;
                listView.Update();
                // Restores the stored index only when it still falls within the new rows. For
                // example, a stored index of 12 is skipped when only 10 slips came back.
                if (allRadioButton.Checked)
                {
                    if (selectedAllIndex < slips.Count) listView.SelectedIndex = selectedAllIndex;
                }
                else if (timeRadioButton.Checked)
                {
                    if (selectedTimeIndex < slips.Count) listView.SelectedIndex = selectedTimeIndex;
                }
                else
                {
                    if (selectedExpenseIndex < slips.Count) listView.SelectedIndex = selectedExpenseIndex;
                }
                if (listView.SelectedObjects.Count > 0)
                {
                    listView.FocusedObject = listView.SelectedObjects[0];
                }
                // Starts the one-second refresh timer when any loaded slip has its timer running,
                // and stops it when none do. ActiveSlips also updates haveActiveSlips as a side
                // effect.
                if (ActiveSlips().Count > 0)
                {
                    if (!timer.Enabled)
                    {
                        timer.Start();
                    }
                }
                else
                {
                    if (timer.Enabled)
                    {
                        timer.Stop();
                    }
                }

                // Saved column filters and the sort are applied only on the first load, after the
                // objects exist. Each filter list is applied only if it is non-empty, and the list
                // is refiltered once if any were applied.
                if (startup)
                {
                    var settings = Properties.Settings.Default;
                    var setFilter = SetupColumnFilters(settings.SlipListUsersFilter, userColumn);
                    if (SetupColumnFilters(settings.SlipListClientsFilter, clientColumn))
                    {
                        setFilter = true;
                    }
                    if (SetupColumnFilters(settings.SlipListReferencesFilter, referenceColumn))
                    {
                        setFilter = true;
                    }
                    if (SetupColumnFilters(settings.SlipListActivitiesFilter, activityColumn))
                    {
                        setFilter = true;
                    }
                    if (SetupColumnFilters(settings.SlipListStatusFilter, statusColumn))
                    {
                        setFilter = true;
                    }
                    if (SetupColumnFilters(settings.SlipListBillingStatusFilter, billingStatusColumn))
                    {
                        setFilter = true;
                    }
                    if (setFilter)
                    {
                        listView.UpdateColumnFiltering();
                    }
                    var sortColumn = listView.GetColumn(settings.SlipListSortColumn);
                    listView.Sort(sortColumn, settings.SlipListSortAscending ? SortOrder.Ascending : SortOrder.Descending);
                }
                // After the update ends, the list is repainted and pending messages are pumped,
                // and then the totals are recalculated over the new filtered rows. updatingData is
                // cleared last, so live link stays off until that work has been done.
                listView.EndUpdate();
                listView.Invalidate();
                listView.Update();
                listView.Refresh();
                Application.DoEvents();
                UpdateTotals();
                updatingData = false;
            });
        }
        /// <summary>
        /// Turns the date filter choice into a start and end. Index 0 leaves both at
        /// DateTime.MinValue, which callers read as no filter. Index 1 uses the two pickers as they
        /// are, time of day included. Index 2 makes both today at midnight, and indexes 3 and 4 use
        /// this week's and this month's bounds. The combo box is read through Invoke, because
        /// DateRange can be called off the UI thread.
        /// </summary>
        Tuple<DateTime, DateTime> DateRange()
        {
            var start = DateTime.MinValue;
            var end = DateTime.MinValue;
            filterComboBox.Invoke((MethodInvoker)delegate
            {
                if (filterComboBox.SelectedIndex > 0)
                {
                    start = DateTime.Today;
                    end = DateTime.Today;
                    switch (filterComboBox.SelectedIndex)
                    {
                        case 1:
                            start = startDateTimePicker.Value;
                            end = endDateTimePicker.Value;
                            break;
                        case 2:
                            break;
                        case 3:
                            var oneWeek = TimeDateClass.thisWeek();
                            start = oneWeek.Item1;
                            end = oneWeek.Item2;
                            break;
                        case 4:
                            var oneMonth = TimeDateClass.thisMonth();
                            start = oneMonth.Item1;
                            end = oneMonth.Item2;
                            break;
                    }
                }
            });
            return new Tuple<DateTime, DateTime>(start, end);
        }
        string DateRangeQuery()
        {
            string result = null;
            var range = DateRange();
            // The clause matches _ENDDATE strictly between the bounds or equal to either of them,
            // comparing SQLite strftime('%s') epoch seconds. For Today, start and end are the same
            // midnight, so the strict part can never hold and only a slip whose end date is
            // exactly that midnight matches.
            if (range.Item1 != DateTime.MinValue && range.Item2 != DateTime.MinValue)
            {
                string startStr = range.Item1.ToString("yyyy-MM-dd HH:mm:ss");
                string endStr = range.Item2.ToString("yyyy-MM-dd HH:mm:ss");
                result = "((strftime('%s', _ENDDATE) > strftime('%s', '" + startStr + "') AND strftime('%s', _ENDDATE) < strftime('%s', '" + endStr + "')) OR ";
                result += "(strftime('%s', _ENDDATE) == strftime('%s', '" + startStr + "') OR strftime('%s', _ENDDATE) == strftime('%s', '" + endStr + "')))";
            }
            return result;
        }

        /// <summary>
        /// Collects every loaded slip with its timer on and resets its value, so the next redraw
        /// shows the value for the time that has run since. It records whether any were found in
        /// haveActiveSlips, and any exception results in an empty or partial list.
        /// </summary>
        List<SlipDataClass> ActiveSlips()
        {
            List<SlipDataClass> list = new List<SlipDataClass>();
            try
            {
                foreach (SlipDataClass slip in listView.Objects)
                {
                    if (slip.TimerOn)
                    {
                        slip.ResetValue();
                        list.Add(slip);
                    }
                }
                haveActiveSlips = list.Count > 0;
            }
            catch { }
            return list;
        }

        /// <summary>
        /// Shows one user's slips for the given type and date filter. Column filters are reset
        /// first, and the user column is then limited to the single nickname. settingUserSummary
        /// keeps the control change handlers from reloading until the explicit UpdateData. Column
        /// filtering is reapplied after the reload, so the new user filter takes effect on the new
        /// rows.
        /// </summary>
        public void SetUserSummaryData(string userNickname, int filterOption, DateTime startDate, DateTime endDate, int slipType)
        {
            settingUserSummary = true;
            listView.ResetColumnFiltering();
            var settingStrings = new System.Collections.Specialized.StringCollection();
            settingStrings.Add(userNickname);
            userColumn.ValuesChosenForFiltering = settingStrings;
            allRadioButton.Checked = (slipType == (int)SlipType.All);
            timeRadioButton.Checked = (slipType == (int)SlipType.Time);
            expenseRadioButton.Checked = (slipType == (int)SlipType.Expense);
            filterComboBox.SelectedIndex = filterOption;
            startDateTimePicker.Value = startDate;
            endDateTimePicker.Value = endDate;
            settingUserSummary = false;
            UpdateData();
            listView.UpdateColumnFiltering();
        }

        /// <summary>
        /// Reacts to database notifications by table name. ABBREVIATION changes are ignored. INFO
        /// renames the headers. SETTINGS reapplies the approval and reference visibility and the
        /// column order. SLIP merges changed rows into the list. Names without a matching branch,
        /// such as the TIMER name raised by StartStopTimer, cause nothing here. The UI work is
        /// marshalled through Invoke.
        /// </summary>
        public void dataChanged(string tableName, IEnumerable<BaseDataClass> changedRecords)
        {
            if (tableName == "ABBREVIATION")
            {
                return;
            }
            if (tableName == "INFO")
            {
                listView.Invoke((MethodInvoker)delegate
                {
                    SetupColumnNames();
                });
            }
            if (tableName == "SETTINGS")
            {
                listView.Invoke((MethodInvoker)delegate
                {
                    statusColumn.IsVisible = Properties.Settings.Default.SettingShowApproval;
                    referenceColumn.IsVisible = Properties.Settings.Default.SettingShowReference;
                    SetupColumnOrder();
                    listView.RebuildColumns();
                });
            }
            if (tableName == "SLIP")
            {
                // While the worker is tallying, the incremental counter changes below would clash
                // with its pass. A full reload is done instead, and the totals are recalculated as
                // part of it.
                if (updatingTotals) 
                {
                    UpdateData();
                    return;
                }
                finishedCalculatingTotals = false;
                List<SlipDataClass> changedList = changedRecords.Cast<SlipDataClass>().ToList();
                listView.Invoke((MethodInvoker)delegate
                {
                    listView.BeginUpdate();
                    var addToListView = new List<SlipDataClass>();
                    var deleteFromListView = new List<SlipDataClass>();
                    var updateListView = new List<SlipDataClass>();
                    var originalListView = new List<SlipDataClass>();
                    // Copies the current rows into a separate list, so that matching changes
                    // against it is not affected by the removals and additions made later.
                    foreach (SlipDataClass slip in listView.Objects) 
                    {
                        originalListView.Add(slip);
                    }
                    foreach (var slip in changedList)
                    {
                        // A changed slip matches an existing row by onlineId, or otherwise by
                        // addRecordId, and neither id matches when it is null. A change with no
                        // match is a new row when it passes the filters, and is ignored otherwise.
                        var originalSlip = originalListView.FirstOrDefault(x => (((x.onlineId != null) && (x.onlineId == slip.onlineId)) || ((x.addRecordId != null) && (x.addRecordId == slip.addRecordId))));
                        var existingSlip = originalSlip != null;
                        // A change is kept only if it passes every current filter: the column
                        // filters, a fresh database read, not deleted, the user restriction when
                        // SecurityHideSlips is on, the slip type, and the date range.
                        var include = IncludeSlip(slip);
                        if (include)
                        {
                            include = DatabaseManager.Instance.RefreshSlip(slip) != null;
                        }
                        if (slip.deleted || slip.remoteDeleted)
                        {
                            include = false;
                        }
                        if (include && Properties.Settings.Default.SecurityHideSlips && Properties.Settings.Default.SettingDefaultUser > 0)
                        {
                            include = slip.UserID == Properties.Settings.Default.SettingDefaultUser;
                        }
                        if (include && !allRadioButton.Checked)
                        {
                            include = slip.IsExpense == expenseRadioButton.Checked;
                        }
                        if (include)
                        {
                            var dateRange = DateRange();
                            if (dateRange.Item1 != DateTime.MinValue && dateRange.Item2 != DateTime.MinValue)
                            {
                                // The date test matches DateRangeQuery: the slip's date must be
                                // strictly between the bounds or equal to either of them, so both
                                // ends are included.
                                include = slip.Date() > dateRange.Item1 && slip.Date() < dateRange.Item2 || (slip.Date() == dateRange.Item1 || slip.Date() == dateRange.Item2);
                            }
                        }
                        // An existing row that still passes has its old contribution subtracted
                        // and the new one added. It is then updated in place with CopyFrom, so the
                        // list keeps the same object. A row that no longer passes has its
                        // contribution subtracted and is removed. A new slip that passes is added
                        // and counted.
                        if (existingSlip)
                        {
                            if (include)
                            {
                                if (slip.deleted || slip.remoteDeleted)
                                {
                                    SubtractSlipFromTotals(originalSlip);
                                    deleteFromListView.Add(originalSlip);
                                }
                                else
                                {
                                    SubtractSlipFromTotals(originalSlip);
                                    AddSlipToTotals(slip);
                                    originalSlip.CopyFrom(slip);
                                    originalSlip.ResetValue();
                                    updateListView.Add(originalSlip);
                                }
                            }
                            else
                            {
                                SubtractSlipFromTotals(originalSlip);
                                deleteFromListView.Add(originalSlip);
                            }
                        }
                        else
                        {
                            if (include)
                            {
                                addToListView.Add(slip);
                                AddSlipToTotals(slip);
                            }
                        }
                    }
                    // The batches are applied as removals, then updates, then additions, all
                    // within one BeginUpdate/EndUpdate. The totals labels are refreshed only after
                    // the list has settled.
                    if (deleteFromListView.Count > 0)
                    {
                        listView.RemoveObjects(deleteFromListView);
                    }
                    if (updateListView.Count > 0)
                    {
                        listView.UpdateObjects(updateListView);
                    }
                    if (addToListView.Count > 0)
                    {
                        listView.AddObjects(addToListView);
                    }
                    listView.EndUpdate();
                    UpdateTotalsValues();
                    finishedCalculatingTotals = true;
                });
            }
        }

        private void UpdateActiveSlips()
        {
            // Does nothing while UpdateData is rebuilding the list. Otherwise it pushes each
            // running slip's new value to the list, and running slips are the only rows it
            // redraws.
            if (updatingData) return;
            var activeSlips = ActiveSlips();
            if (activeSlips.Count > 0)
            {
                if (listView != null && listView.Objects != null)
                {
                    listView.UpdateObjects(activeSlips);
                    listView.RefreshObjects(activeSlips);
                }
            }
        }

        /// <summary>
        /// Approves every row in display order whose status is neither Incomplete nor Completed by
        /// setting it to Completed and saving it. It uploads only if at least one slip changed, and
        /// reports progress on a scale of totalCount.
        /// </summary>
        private void NewApproveAllSlips()
        {
            bool needToUpdate = false;
            int totalCount = listView.GetItemCount();
            var cnt = 0;
            while (cnt < totalCount)
            {
                if (statusForm != null)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        statusProgressUpdate("Approving...", totalCount, cnt + 1);
                    });
                }
                var slip = (SlipDataClass)listView.GetNthItemInDisplayOrder(cnt).RowObject;
                var status = (SlipStatusType)slip.Status;
                if (status != SlipStatusType.Incomplete && status != SlipStatusType.Completed)
                {
                    slip.Status = (int)SlipStatusType.Completed;
                    slip.timestamp = DateTime.Now.ToUniversalTime();
                    DatabaseManager.Instance.UpdateTable("SLIP", slip);
                    needToUpdate = true;
                }
                cnt++;
            }
            if (needToUpdate)
            {
                DataSyncManager.Instance.UploadSlipChanges();
            }
        }
        /// <summary>
        /// Runs on a background task while StatusForm is shown modally, so each progress report
        /// goes through Invoke. The scale has totalCount + 1 steps, and the last step is the cloud
        /// upload. For example, with 4 rows the reports are 1 to 3 of 5 "Approving...", then 4 of 5
        /// "Updating Cloud...", and after the upload 5 of 5.
        /// </summary>
        private void ApproveAllSlips()
        {
            bool needToUpdate = false;
            int totalCount = listView.GetItemCount();
            var cnt = 0;
            while (cnt < totalCount)
            {
                if (statusForm != null)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        statusProgressUpdate(cnt + 1 < totalCount ? "Approving..." : "Updating Cloud...", totalCount + 1, cnt + 1);
                    });
                }
                var slip = (SlipDataClass)listView.GetNthItemInDisplayOrder(cnt).RowObject;
                var status = (SlipStatusType)slip.Status;
                // Slips that are Incomplete or already Completed are left alone. Any other status
                // becomes Completed, gets a fresh UTC timestamp and is saved. Only then is an
                // upload needed.
                if (status != SlipStatusType.Incomplete && status != SlipStatusType.Completed)
                {
                    slip.Status = (int)SlipStatusType.Completed;
                    slip.timestamp = DateTime.Now.ToUniversalTime();
                    DatabaseManager.Instance.UpdateTable("SLIP", slip);
                    needToUpdate = true;
                }
                cnt++;
            }
            if (needToUpdate)
            {
                DataSyncManager.Instance.UploadSlipChanges(true, false);
            }
            if (statusForm != null)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    statusProgressUpdate("Updating Cloud...", totalCount + 1, totalCount + 1);
                });
            }
        }
        /// <summary>
        /// Called every second by the slip timer on a pool thread, and passes on to
        /// UpdateActiveSlips.
        /// </summary>
        public void slipTimerFired(Object source, ElapsedEventArgs e)
        {
            UpdateActiveSlips();
        }
        /// <summary>
        /// Fired once by a debounce timer. UpdateData marshals itself onto the UI thread.
        /// </summary>
        public void filterTimerFired(Object source, ElapsedEventArgs e)
        {
            UpdateData();
        }
        /// <summary>
        /// Recalculates the totals once the list filter has been stable for three seconds, but only
        /// when no tally is still running.
        /// </summary>
        public void listViewFilterUpdatedTimerFired(Object source, ElapsedEventArgs e)
        {
            if (finishedCalculatingTotals && !updatingTotals)
            {
                UpdateTotals();
            }
        }
        /// <summary>
        /// Enables and shows commands by selection and settings. Duplicate, edit, delete and timer
        /// need a selected row. The timer item is then disabled again for an expense slip. Approve
        /// All shows only for approvers when approval is turned on. Send Slip shows only when the
        /// selected slip's TID is 0.
        /// </summary>
        void SetCommandsLook()
        {
            var selObject = listView.SelectedObject != null;
            duplicateButton.Enabled = selObject;
            editButton.Enabled = selObject;
            deleteButton.Enabled = selObject;
            duplicateMenuItem.Enabled = selObject;
            editMenuItem.Enabled = selObject;
            deleteMenuItem.Enabled = selObject;
            timerOnOffMenuItem.Enabled = selObject;
            if (listView.SelectedItem != null)
            {
                var slip = ((SlipDataClass)listView.SelectedItem.RowObject);
                timerOnOffMenuItem.Enabled = !slip.IsExpense;
            }
            if (SecurityManager.CanApproveSlips && Properties.Settings.Default.SettingShowApproval)
            {
                approveAllSlipsMenuItem.Visible = true;
                approveAllSeparator.Visible = true;
            }
            else
            {
                approveAllSlipsMenuItem.Visible = false;
                approveAllSeparator.Visible = false;
            }
            toolStripTimerSeparator.Visible = Properties.Settings.Default.SettingUseTimer;
            timerOnOffMenuItem.Visible = Properties.Settings.Default.SettingUseTimer;
            var sendSlip = false;
            if (listView.SelectedItem != null)
            {
                sendSlip = ((SlipDataClass)listView.SelectedItem.RowObject).TID == 0;
            }
            toolStripSendSlipSeparator.Visible = sendSlip;
            sendSlipMenuItem.Visible = sendSlip;
        }
        /// <summary>
        /// Dispatches on the menu item's Tag, which is parsed as an integer. Every item wired to
        /// this handler carries a numeric tag, from 1 for New to 9 for Send Slip. A sender that is
        /// not a menu item leaves the tag at 0, which matches no case.
        /// </summary>
        private void popupMenu_Click(object sender, EventArgs e)
        {
            var tag = 0;
            var senderMenu = sender as ToolStripMenuItem;
            if (senderMenu != null)
            {
                tag = Int32.Parse(senderMenu.Tag.ToString());
            }
            switch (tag)
            {
                case 1:
                    {
                        AddSlip();
                        break;
                    }
                case 2:
                    {
                        DuplicateSlip();
                        break;
                    }
                case 3:
                    {
                        EditSlip();
                        break;
                    }
                case 4:
                    {
                        DeleteSlip();
                        break;
                    }
                case 5:
                    {
                        StartStopTimer();
                        break;
                    }
                case 6:
                    {
                        // CheckOnClick has already toggled the item, so Checked is the new state,
                        // and it is saved at once. Turning live link on also opens the selected
                        // slip in the entry form without taking focus.
                        Properties.Settings.Default.SlipListLiveLink = senderMenu.Checked;
                        Properties.Settings.Default.Save();
                        if (senderMenu.Checked)
                        {
                            EditSlip(true);
                        }
                        break;
                    }
                case 7:
                    {
                        ShowReport();
                        break;
                    }
                case 8:
                    {
                        // approve all
                        if (MessageBox.Show("Mark all slips currently on this list as Approved?", "Approve All Slip", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Online changes are paused while the approval task runs. The delegate
                            // is unsubscribed, and the pause lifted, only after the modal status
                            // dialog returns.
                            DataSyncManager.Instance.pauseOnlineChanges = true;
                            statusForm = new StatusForm();
                            statusProgressUpdate += new StatusForm.StatusProgressUpdate(statusForm.statusProgressUpdate);
                            System.Threading.Tasks.Task.Factory.StartNew(() => ApproveAllSlips());
                            statusForm.ShowDialog(this);
                            statusProgressUpdate -= new StatusForm.StatusProgressUpdate(statusForm.statusProgressUpdate);
                            DataSyncManager.Instance.pauseOnlineChanges = false;
                        }
                        break;
                    }
                case 9:
                    {
                        // Sends the selected slip to the server again. When the slip has no online
                        // id yet, onlineIdRequested is cleared first. The slip gets a new
                        // timestamp, is saved and the changes are uploaded.
                        if (listView.SelectedItem != null)
                        {
                            var slip = (SlipDataClass)listView.SelectedItem.RowObject;
                            slip.timestamp = DateTime.Now.ToUniversalTime();
                            if (slip.onlineId == null || slip.onlineId.Length == 0)
                            {
                                slip.onlineIdRequested = false;
                            }
                            DatabaseManager.Instance.UpdateTable("SLIP", slip);
                            DataSyncManager.Instance.UploadSlipChanges();
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// F5 toggles the selected slip's timer. Home and End go to the first or last row through
        /// Navigate. Other keys go on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                StartStopTimer();
                return true;
            }
            else if (Navigate(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Maps the approval menu item that was clicked to a status and applies it to the selected
        /// slip through changeSlipStatus. Items other than Pending and Rejected mean Approved,
        /// which is SlipStatusType.Completed.
        /// </summary>
        private void ApprovalMenu_Click(object sender, EventArgs e)
        {
            var slip = (SlipDataClass)listView.SelectedObject;
            if (sender == pendingMenuItem)
            {
                changeSlipStatus(slip, SlipStatusType.NeedsApproval);
            }
            else if (sender == rejectedMenuItem)
            {
                changeSlipStatus(slip, SlipStatusType.ApprovalRejected);
                slip.Status = (int)SlipStatusType.ApprovalRejected;
            }
            else
            {
                changeSlipStatus(slip, SlipStatusType.Completed);
            }
        }
        /// <summary>
        /// Requires the form to have an MDI parent. It reuses the first SlipEntryForm found among
        /// the parent's children. If that form has unsaved changes, it is saved and switched to the
        /// new slip only when ValidSlip passes; otherwise it keeps its current slip. In live mode
        /// it does not take focus, and when no entry form exists it opens none.
        /// </summary>
        private void OpenSlipEdit(SlipDataClass slip, bool liveConnect = false)
        {
            foreach (Form childForm in this.MdiParent.MdiChildren)
            {
                if (childForm is SlipEntryForm)
                {
                    if (childForm.WindowState == FormWindowState.Minimized)
                    {
                        childForm.WindowState = FormWindowState.Normal;
                    }
                    if (!liveConnect)
                    {
                        childForm.Focus();
                    }
                    var slipEntryForm = (SlipEntryForm)childForm;
                    if (slipEntryForm.recordChanged)
                    {
                        if (slipEntryForm.ValidSlip())
                        {
                            slipEntryForm.SaveSlip();
                            slipEntryForm.slip = slip;
                        }
                    }
                    else 
                    {
                        slipEntryForm.slip = slip;
                    }
                    return;
                }
            }
            if (!liveConnect)
            {
                var slipEntryForm = new SlipEntryForm { MdiParent = this.MdiParent };
                slipEntryForm.Show();
                slipEntryForm.slip = slip;
            }
        }
        /// <summary>
        /// A new slip is set up as an expense slip when the Expense filter is checked. Otherwise it
        /// is set up as a time slip.
        /// </summary>
        void AddSlip()
        {
            SlipDataClass slip = new SlipDataClass();
            slip.SetupNewRecord(SlipCreateType.Normal, null, expenseRadioButton.Checked);
            OpenSlipEdit(slip);
        }
        void DuplicateSlip()
        {
            if (listView.SelectedItem != null)
            {
                var slip = SlipDataClass.Duplicate((SlipDataClass)listView.SelectedItem.RowObject);
                OpenSlipEdit(slip);
            }
        }
        /// <summary>
        /// Passes a new SlipDataClass built from the row object rather than the row itself. The
        /// liveConnect flag carries through to OpenSlipEdit's no-focus and no-new-window behaviour.
        /// </summary>
        void EditSlip(bool liveConnect = false)
        {
            if (listView.SelectedItem != null)
            {
                var slip = (SlipDataClass)listView.SelectedItem.RowObject;
                OpenSlipEdit(new SlipDataClass(slip), liveConnect);
            }
        }
        void DeleteSlip()
        {
            if (listView.SelectedItem != null)
            {
                var slip = (SlipDataClass)listView.SelectedItem.RowObject;
                // Closed period: a slip dated on or before onlyAfterDate cannot be deleted. The
                // message names the first day that is still open, which is that date plus one day.
                if (DatabaseManager.Instance.onlyAfter() && slip.Date() <= DatabaseManager.Instance.onlyAfterDate())
                {
                    MessageBox.Show("You are no longer able to delete slips before " + DatabaseManager.Instance.onlyAfterDate().AddDays(1).ToString("MM/dd/yyyy") + ".", "Closed Period");
                    return;
                }

                if (MessageBox.Show("Are you sure you want to delete this slip?", "Delete Slip", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Any single quote in addRecordId is doubled, so the id stays inside the
                    // quoted literal of the WHERE text below.
                    var safeRecordId = (slip.addRecordId ?? "").Replace("'", "''");
                    // A synced slip with a local RECID is flagged remoteDeleted, saved and
                    // uploaded. A synced slip without a RECID needs the internet: it is dropped
                    // from the list through dataChanged, deleted on the server and locally, and
                    // the change is published. A slip never synced is only deleted locally.
                    if (slip.onlineId != null && slip.onlineId.Length > 0)
                    {
                        slip.remoteDeleted = true;
                        if (slip.RECID != 0)
                        {
                            slip.timestamp = DateTime.Now.ToUniversalTime();
                            slip.SetupAdditionalFields();
                            DatabaseManager.Instance.UpdateTable("SLIP", slip);
                            DataSyncManager.Instance.UploadSlipChanges();
                        }
                        else
                        {
                            if (DataSyncManager.Instance.internetAvailable)
                            {
                                List<SlipDataClass> list = new List<SlipDataClass>();
                                list.Add(slip);
                                DatabaseManager.Instance.dataChanged("SLIP", list);
                                quaraTorNetworkClient.Instance.DeleteSlip(slip);
                                DatabaseManager.Instance.DeleteFromTable("SLIP", "WHERE addRecordId == '" + safeRecordId + "'");
                                DataSyncManager.Instance.PublishTableChanged("S");
                            }
                            else
                            {
                                MessageBox.Show("The slip could not be deleted without internet access.\n\nPlease reconnect to the internet and try again.");
                                return;
                            }
                        }
                    }
                    else
                    {
                        DatabaseManager.Instance.DeleteFromTable("SLIP", "WHERE addRecordId == '" + safeRecordId + "'");
                    }
                    // The row is removed from the list on every path that gets this far, and the
                    // totals are tallied again without it.
                    listView.RemoveObject(slip);
                    UpdateTotals();
                }
            }
        }
        /// <summary>
        /// Saves the new status with a UTC timestamp, notifies subscribers, uploads and reloads the
        /// list. For a rejection it then opens the notes dialog with a new header. Notes confirmed
        /// with OK are saved, notified and uploaded the same way.
        /// </summary>
        void changeSlipStatus(SlipDataClass slip, SlipStatusType status)
        {
            slip.Status = (int)status;
            slip.timestamp = DateTime.Now.ToUniversalTime();
            DatabaseManager.Instance.UpdateTable("SLIP", slip);
            DatabaseManager.Instance.dataChanged?.Invoke("SLIP", new List<SlipDataClass>() { slip });
            DataSyncManager.Instance.UploadSlipChanges();
            UpdateData();
            if (status == SlipStatusType.ApprovalRejected)
            {
                var form = new NotesForm();
                form.notes = slip.notes;
                form.addNewHeader = true;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    slip.notes = form.notes;
                    slip.timestamp = DateTime.Now.ToUniversalTime();
                    DatabaseManager.Instance.UpdateTable("SLIP", slip);
                    DatabaseManager.Instance.dataChanged?.Invoke("SLIP", new List<SlipDataClass>() { slip });
                    DataSyncManager.Instance.UploadSlipChanges();
                }
            }
        }
        /// <summary>
        /// Index 0 hides both date panels. Index 1 shows the two pickers. The relative choices show
        /// a read-only label, which the switch below fills with the start and end dates in short
        /// date form.
        /// </summary>
        void SetDateFilterLook()
        {
            if (filterComboBox.SelectedIndex == 0)
            {
                dateRangePanel.Visible = false;
                relativeDatePanel.Visible = false;
            }
            else
            {
                var range = (filterComboBox.SelectedIndex == 1 || filterComboBox.SelectedIndex == 5);
                dateRangePanel.Visible = range;
                relativeDatePanel.Visible = !range;
            }
            switch (filterComboBox.SelectedIndex)
            {
                case 2:
                    var today = DateTime.Today.ToShortDateString();
                    relativeDateRangeLabel.Text = today + " - " + today;
                    break;
                case 3:
                    var oneWeek = TimeDateClass.thisWeek();
                    relativeDateRangeLabel.Text = oneWeek.Item1.ToShortDateString() + " - " + oneWeek.Item2.ToShortDateString();
                    break;
                case 4:
                    var oneMonth = TimeDateClass.thisMonth();
                    relativeDateRangeLabel.Text = oneMonth.Item1.ToShortDateString() + " - " + oneMonth.Item2.ToShortDateString();
                    break;
            }
        }
        private void newButton_Click(object sender, EventArgs e)
        {
            AddSlip();
        }
        private void duplicateButton_Click(object sender, EventArgs e)
        {
            DuplicateSlip();
        }
        private void editButton_Click(object sender, EventArgs e)
        {
            EditSlip();
        }
        private void deleteButton_Click(object sender, EventArgs e)
        {
            DeleteSlip();
        }
        /// <summary>
        /// Builds the report rows from the current list through GetReportData. If a
        /// ReportViewerForm titled "Slip Listing Report" is already open under the MDI parent, its
        /// rows are replaced and refreshed. Otherwise a new viewer is opened.
        /// </summary>
        void ShowReport()
        {
            var reportRows = new List<object>();
            var listingRows = GetReportData();
            foreach (var row in listingRows)
            {
                reportRows.Add(row);
            }
            foreach (Form childForm in this.MdiParent.MdiChildren)
            {
                if (childForm is ReportViewerForm)
                {
                    if (childForm.WindowState == FormWindowState.Minimized)
                    {
                        childForm.WindowState = FormWindowState.Normal;
                    }
                    if (childForm.Text == "Slip Listing Report")
                    {
                        childForm.Focus();
                        var reportViewerForm = (ReportViewerForm)childForm;
                        reportViewerForm.reportRows = reportRows;
                        reportViewerForm.RefreshReport();
                        return;
                    }
                }
            }
            var detailForm = new ReportViewerForm
            {
                reportTitle = "Slip Listing Report",
                reportDataSource = "SlipListingDataSet",
                reportResource = "quaviVio.Reporting.SlipListingReport.rdlc",
                MdiParent = this.MdiParent,
                reportRows = reportRows
            };
            detailForm.Show();
        }
        /// <summary>
        /// Every loaded slip that IncludeSlip accepts becomes one report row, in the order of
        /// listView.Objects, so the report follows the column filters rather than the on-screen
        /// sort.
        /// </summary>
        List<SlipListingDataClass> GetReportData()
        {
            var resultList = new List<SlipListingDataClass>();
            foreach (SlipDataClass slip in listView.Objects)
            {
                if (IncludeSlip(slip))
                {
                    var result = new SlipListingDataClass(slip);
                    resultList.Add(result);
                }
            }
            return resultList;
        }
        private void printButton_Click(object sender, EventArgs e)
        {
            ShowReport();
        }
        /// <summary>
        /// Switching type raises this handler twice: once for the button being unchecked and once
        /// for the one being checked. The call for the unchecked button stores the selection for
        /// the type being left. Only the call for the checked button reloads, so each switch
        /// reloads once.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // If the user checks on a slip type, remember the selected slip
            if (sender == allRadioButton)
            {
                if (!allRadioButton.Checked)
                {
                    // was true before change
                    selectedType = (int)SlipType.All;
                    selectedAllIndex = listView.SelectedIndex;
                }
            }
            else if (sender == timeRadioButton)
            {
                if (!timeRadioButton.Checked)
                {
                    // was true before change
                    selectedType = (int)SlipType.Time;
                    selectedTimeIndex = listView.SelectedIndex;
                }
            }
            else if (sender == expenseRadioButton)
            {
                if (!expenseRadioButton.Checked)
                {
                    // was true before change
                    selectedType = (int)SlipType.Expense;
                    selectedExpenseIndex = listView.SelectedIndex;
                }
            }
            UpdateHeaders();
            if (!startingUp && ((RadioButton)sender).Checked) 
            {
                UpdateData();
            }
        }
        private void totalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTotalsValues();
        }
        /// <summary>
        /// Acts only when the list has rows. Home scrolls to and selects the first row, End the
        /// last. It returns true to tell ProcessCmdKey that the key was used.
        /// </summary>
        public bool Navigate(System.Windows.Forms.Keys keys)
        {
            if (listView.Items.Count > 0)
            {
                if (keys == Keys.Home)
                {
                    listView.TopItemIndex = 0;
                    listView.SelectedIndex = 0;
                    return true;
                }
                else if (keys == Keys.End)
                {
                    listView.TopItemIndex = listView.Items.Count - 1;
                    listView.SelectedIndex = listView.Items.Count - 1;
                    return true;
                }
            }
            return false;
        }
        private void listView_SelectionChanged(object sender, EventArgs e)
        {
            SetCommandsLook();
            // Live link follows the selection into the entry form. It is skipped during
            // UpdateData, because the reload changes the selection itself.
            if (Properties.Settings.Default.SlipListLiveLink && !updatingData)
            {
                EditSlip(true);
            }
        }
        /// <summary>
        /// Toggles the selected time slip's timer. It does nothing for no selection, for an expense
        /// slip, or when timers are turned off in settings.
        /// </summary>
        void StartStopTimer()
        {
            var slip = (SlipDataClass)listView.SelectedObject;
            if (slip == null || slip.IsExpense || !Properties.Settings.Default.SettingUseTimer)
            {
                return;
            }
            // For users who need approval, an approved slip is locked unless editApproved() is set
            // or the current user can approve.
            if (slip.User() != null && slip.User().REQAPPROVAL == 1 && slip.Status == (int)SlipStatusType.Completed && !DatabaseManager.Instance.editApproved() && !SecurityManager.CanApproveSlips)
            {
                return;
            }
            // The closed period check is made only when starting a timer, so a running timer in a
            // closed period can still be stopped.
            if (!slip.TimerOn)
            {
                if (DatabaseManager.Instance.onlyAfter() && slip.Date() <= DatabaseManager.Instance.onlyAfterDate())
                {
                    MessageBox.Show("You are no longer able to edit slips before " + DatabaseManager.Instance.onlyAfterDate().AddDays(1).ToString("MM/dd/yyyy") + ".", "Closed Period");
                    return;
                }
                var activeSlips = ActiveSlips();
                // Unless multiple timers are allowed, every running slip is stopped and saved
                // before the selected one starts, so at most one timer runs after this call.
                if (activeSlips.Count > 0 && !Properties.Settings.Default.SettingAllowMultipleTimers)
                {
                    foreach (var activeSlip in activeSlips)
                    {
                        activeSlip.TurnOnOffTimer(false);
                        activeSlip.timestamp = DateTime.Now.ToUniversalTime();
                        DatabaseManager.Instance.UpdateTable("SLIP", activeSlip);
                    }
                    listView.UpdateObjects(activeSlips);
                }
                slip.TurnOnOffTimer(true);
            }
            else
            {
                slip.TurnOnOffTimer(false);
            }
            listView.UpdateObject(slip);
            slip.timestamp = DateTime.Now.ToUniversalTime();
            DatabaseManager.Instance.UpdateTable("SLIP", slip);
            DataSyncManager.Instance.UploadSlipChanges();
            // Starting a timer makes sure the one-second refresh is running. Stopping one
            // recalculates the totals with the final time.
            if (slip.TimerOn)
            {
                if (!timer.Enabled)
                {
                    timer.Start();
                }
            }
            else
            {
                UpdateTotals();
            }
            DatabaseManager.Instance.dataChanged?.Invoke("TIMER", new List<SlipDataClass>() { slip });
        }
        /// <summary>
        /// A click in the time column toggles the timer on the selected row. A click in the status
        /// column opens the approval menu, but only for approvers, for slips whose user needs
        /// approval, and for slips that are not Incomplete. The current status is shown checked and
        /// disabled.
        /// </summary>
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = listView.HitTest(e.X, e.Y);
            if (info.Item != null)
            {
                int colIndex = info.Item.SubItems.IndexOf(info.SubItem);
                if (colIndex == timeColumn.Index)
                {
                    StartStopTimer();
                }
                else if (colIndex == statusColumn.Index)
                {
                    if (SecurityManager.CanApproveSlips) 
                    {
                        var slip = (SlipDataClass)listView.SelectedObject;
                        var status = (SlipStatusType)slip.Status;
                        if (slip.User() != null && slip.User().REQAPPROVAL == 1 && status != SlipStatusType.Incomplete)
                        {
                            pendingMenuItem.Checked = (status == SlipStatusType.NeedsApproval);
                            pendingMenuItem.Enabled = !pendingMenuItem.Checked;
                            approvedMenuItem.Checked = (status == SlipStatusType.Completed);
                            approvedMenuItem.Enabled = !approvedMenuItem.Checked;
                            rejectedMenuItem.Checked = (status == SlipStatusType.ApprovalRejected);
                            rejectedMenuItem.Enabled = !rejectedMenuItem.Checked;
                            approvalMenuStrip.Show(listView, e.X, e.Y);
                        }
                    }
                }
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSlip();
        }

        /// <summary>
        /// Updates the panels at once but delays the reload for one second. Each change stops the
        /// previous one-shot timer and replaces it, so picking through several entries quickly
        /// reloads once.
        /// </summary>
        private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDateFilterLook();
            if (!startingUp)
            {
                filterTimer?.Stop();
                filterTimer = new Timer(1000);
                filterTimer.Elapsed += new ElapsedEventHandler(filterTimerFired);
                filterTimer.AutoReset = false;
                filterTimer.Start();
            }
        }

        /// <summary>
        /// In either picker, S copies the other picker's date and T sets today. Each change raises
        /// ValueChanged, which restarts the reload debounce.
        /// </summary>
        private void startDateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 's' || e.KeyChar == 'S')
            {
                startDateTimePicker.Value = endDateTimePicker.Value;
            }
            else if (e.KeyChar == 't' || e.KeyChar == 'T')
            {
                startDateTimePicker.Value = DateTime.Today;
            }
        }
        private void endDateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 's' || e.KeyChar == 'S')
            {
                endDateTimePicker.Value = startDateTimePicker.Value;
            }
            else if (e.KeyChar == 't' || e.KeyChar == 'T')
            {
                endDateTimePicker.Value = DateTime.Today;
            }
        }
        /// <summary>
        /// Date edits wait two seconds of quiet before reloading. For example, two changes 500 ms
        /// apart give a single reload about two seconds after the second one.
        /// </summary>
        private void filter_ValueChanged(object sender, EventArgs e)
        {
            if (!startingUp)
            {
                filterTimer?.Stop();
                filterTimer = new Timer(2000);
                filterTimer.Elapsed += new ElapsedEventHandler(filterTimerFired);
                filterTimer.AutoReset = false;
                filterTimer.Start();
            }
        }

        /// <summary>
        /// After a filter change, restarts a three-second one-shot timer whose tick recalculates
        /// the totals. This is skipped during startup, while slips are running, while a tally is
        /// still running, or during a sort.
        /// </summary>
        private void listView_Filter(object sender, FilterEventArgs e)
        {
            if (!startingUp && !haveActiveSlips && finishedCalculatingTotals && !sorting)
            {
                if (!finishedCalculatingTotals)
                {
                    finishedCalculatingTotals = true;
                    if (backgroundWorker != null)
                    {
                        backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
                        backgroundWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                        backgroundWorker.Abort();
                        backgroundWorker.Dispose();
                        backgroundWorker = null;
                    }
                    updatingTotals = false;
                }
                listViewFilterTimer?.Stop();
                listViewFilterTimer = new Timer(3000);
                listViewFilterTimer.Elapsed += new ElapsedEventHandler(listViewFilterUpdatedTimerFired);
                listViewFilterTimer.AutoReset = false;
                listViewFilterTimer.Start();
            }
        }

        private void listView_ColumnRightClick(object sender, ColumnClickEventArgs e)
        {
            rightClickingHeader = true;
        }

        private void listView_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            sorting = true;
        }

        private void listView_AfterSorting(object sender, AfterSortingEventArgs e)
        {
            sorting = false;
        }

        /// <summary>
        /// Client and activity cells of slips whose ClientID or ActivityID is 0 show "!!Missing!!"
        /// in white on red instead of the usual text.
        /// </summary>
        private void listView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == clientColumn.Index || e.ColumnIndex == activityColumn.Index)
            {
                var slip = (SlipDataClass)e.Model;
                var missingName = false;
                if (e.ColumnIndex == clientColumn.Index && slip.ClientID == 0 || e.ColumnIndex == activityColumn.Index && slip.ActivityID == 0)
                {
                    missingName = true;
                }
                if (missingName)
                {
                    e.SubItem.Text = "!!Missing!!";
                    e.SubItem.ForeColor = Color.White;
                    e.SubItem.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Adds one slip to the running totals. Billable and Override slips go to the billable
        /// side and everything else to the unbillable side. Hours come only from time slips;
        /// expense slips add to the count and charges only.
        /// </summary>
        void AddSlipToTotals(SlipDataClass slip)
        {
            // BillingStatus is compared one lower than the BillingStatusType values, so it counts
            // from 1 where the enum counts from 0. Any new billing status must keep that offset
            // here, in SubtractSlipFromTotals and in UpdateTotalsOld.
            if (slip.BillingStatus - 1 == (int)BillingStatusType.Billable || slip.BillingStatus - 1 == (int)BillingStatusType.Override)
            {
                slipCountBillable++;
                if (!slip.IsExpense)
                {
                    slipHoursBillable += slip.TimeWithRounding();
                    slipHoursBillable -= slip.UnbillableTime;
                    slipHoursUnbillable += slip.UnbillableTime;
                }
                // A non-zero cached _value is used as the charge as it stands. A zero value is
                // worked out through Value().
                if (slip._value == 0.0M)
                {
                    slipChargesBillable += slip.Value();
                }
                else
                {
                    slipChargesBillable += slip._value;
                }
            }
            else
            {
                slipCountUnbillable++;
                if (!slip.IsExpense)
                {
                    slipHoursUnbillable += slip.TimeWithRounding();
                }
                if (slip._value == 0.0M)
                {
                    slipChargesUnbillable += slip.Value();
                }
                else
                {
                    slipChargesUnbillable += slip._value;
                }
            }
        }
        /// <summary>
        /// Undoes AddSlipToTotals for one slip, using the same billing test. For example, a
        /// billable time slip of 3600 rounded seconds with 900 unbillable seconds takes 2700 from
        /// billable hours and 900 from unbillable hours. It always takes the charge from Value().
        /// </summary>
        void SubtractSlipFromTotals(SlipDataClass slip)
        {
            if (slip.BillingStatus - 1 == (int)BillingStatusType.Billable || slip.BillingStatus - 1 == (int)BillingStatusType.Override)
            {
                slipCountBillable--;
                if (!slip.IsExpense)
                {
                    slipHoursBillable -= slip.TimeWithRounding() - slip.UnbillableTime;
                    slipHoursUnbillable -= slip.UnbillableTime;
                }
                slipChargesBillable -= slip.Value();
            }
            else
            {
                slipCountUnbillable--;
                if (!slip.IsExpense)
                {
                    slipHoursUnbillable -= slip.TimeWithRounding();
                }
                slipChargesUnbillable -= slip.Value();
            }
        }

        /// <summary>
        /// Despite running as a worker, the tally is marshalled onto the UI thread through Invoke,
        /// with Application.DoEvents pumping between slips. The counters are zeroed first, so only
        /// this pass's slips count. Online changes stay paused until RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            updatingTotals = true;

            slipCountBillable = 0;
            slipCountUnbillable = 0;
            slipHoursBillable = 0;
            slipHoursUnbillable = 0;
            slipChargesBillable = 0;
            slipChargesUnbillable = 0;

            try
            {
                DataSyncManager.Instance.pauseOnlineChanges = true;
                finishedCalculatingTotals = false;
                totalCalculationErrored = false;
                var slips = e.Argument as ArrayList;
                Application.DoEvents();
                listView.Invoke((MethodInvoker)delegate
                {
                    listView.Invalidate();
                    listView.Update();
                    listView.Refresh();
                    Application.DoEvents();
                });
                countLabel.Invoke((MethodInvoker)delegate
                {
                    countLabel.Text = "Calculating...";
                });
                totalsProgressPanel.Invoke((MethodInvoker)delegate
                {
                    totalsProgressPanel.Visible = true;
                });
                totalsProgressBar.Invoke((MethodInvoker)delegate
                {
                    totalsProgressBar.Value = 0;
                    // The bar counts every slip in the filtered list, including those that
                    // IncludeSlip skips, so it reaches Maximum at the end.
                    totalsProgressBar.Maximum = slips.Count;
                    var progressValue = 0;
                    foreach (SlipDataClass slip in slips)
                    {
                        Application.DoEvents();
                        // Stops early if UpdateTotals has replaced or dropped this worker, or if
                        // cancellation was asked for. The counters then hold only a partial tally.
                        if (backgroundWorker != sender || backgroundWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        if (IncludeSlip(slip))
                        {
                            AddSlipToTotals(slip);
                        }
                        progressValue++;
                        if (progressValue <= totalsProgressBar.Maximum)
                        {
                            totalsProgressBar.Value = progressValue;
                        }
                        Application.DoEvents();
                    }
                });
            }
            catch (Exception) 
            {
                // Any exception marks the pass as failed. RunWorkerCompleted then starts another
                // tally.
                totalCalculationErrored = true;
            }
            finishedCalculatingTotals = true;
        }

        /// <summary>
        /// Puts back the "Count" caption, hides the progress panel and shows the values when the
        /// pass finished. The finally block always resumes online changes and clears
        /// updatingTotals, and a failed pass is then retried through UpdateTotals.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                countLabel.Invoke((MethodInvoker)delegate
                {
                    countLabel.Text = "Count";
                });
                totalsProgressPanel.Invoke((MethodInvoker)delegate
                {
                    totalsProgressPanel.Visible = false;
                });
                if (finishedCalculatingTotals)
                {
                    UpdateTotalsValues();
                }
            }
            catch (Exception) { }
            finally
            {
                DataSyncManager.Instance.pauseOnlineChanges = false;
                updatingTotals = false;
            }
            if (totalCalculationErrored)
            {
                UpdateTotals();
            }
        }
    }
}
