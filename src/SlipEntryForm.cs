/*
 * Lets the user edit one slip in place. The constructor fills the pick lists, and setting slip
 * runs LoadFields, which writes every control while loading is true so that the change handlers
 * ignore those writes. Each handler then copies one control into _slip and calls Changed, which
 * either redraws all fields or only the shown value. Save runs ValidSlip, then SaveSlip, then acts
 * on SettingOnSlipSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using quaviVio.Database;
using quaviVio.DataModel;

namespace quaviVio
{
    /// <summary>
    /// Edits one slip inside the main window. Each edit goes straight into the slip through the
    /// slip's own rules, so client and activity defaults apply as they are chosen; nothing reaches
    /// the database until SaveSlip.
    /// </summary>
    public partial class SlipEntryForm : Form
    {
        /// <summary>
        /// The very object the caller assigned to slip, not a copy, so edits change the caller's
        /// slip even when they are never saved.
        /// </summary>
        private SlipDataClass _slip;
        /// <summary>
        /// True only inside LoadFields; every handler returns early while it is set, so shown
        /// values are not written back and recordChanged stays false.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Set by any edit, cleared when a slip is shown or saved.
        /// </summary>
        public bool recordChanged;

        public SlipEntryForm()
        {
            InitializeComponent();

            // The lists are filled here, so a slip can be shown before the form loads.
            DatabaseManager database = DatabaseManager.Instance;
            userComboBox.Items.AddRange(database.AllUsers(true).ToArray());
            // Clients and activities are sorted by nickname(); users keep the order AllUsers(true)
            // gives them.
            clientComboBox.Items.AddRange(database.Select<ClientDataClass>("CLIENT", "deleted == 0").OrderBy(c => c.nickname()).ToArray());
            activityComboBox.Items.AddRange(database.Select<ActivityDataClass>("ACTIVITY", "deleted == 0").OrderBy(a => a.nickname()).ToArray());
            userLabel.Text = database.termUser();
            clientLabel.Text = database.termClient();
            referenceLabel.Text = database.termReference();
            activityLabel.Text = database.termActivity();
        }

        /// <summary>
        /// The slip being edited; setting it shows its fields.
        /// </summary>
        public SlipDataClass slip
        {
            get { return _slip; }
            set
            {
                _slip = value;
                LoadFields();
            }
        }

        private void LoadFields()
        {
            loading = true;
            // A slip with no EndDate shows today, but its dates stay empty until the picker is
            // changed by hand, because this write happens while loading.
            datePicker.Value = _slip.EndDate != null ? _slip.Date() : DateTime.Today;
            SelectRecord(userComboBox, _slip.UserID);
            SelectRecord(clientComboBox, _slip.ClientID);
            referenceComboBox.Items.Clear();
            // References are narrowed to the slip's client by comparing text, e.g. ClientID 12
            // keeps only references whose CLTID is "12".
            referenceComboBox.Items.AddRange(DatabaseManager.Instance.Select<ReferenceDataClass>("REFERENCE", "deleted == 0").Where(r => r.CLTID == _slip.ClientID.ToString()).ToArray());
            SelectRecord(referenceComboBox, _slip.ReferenceID);
            SelectRecord(activityComboBox, _slip.ActivityID);
            descTextBox.Text = _slip.Desc;
            timeTextBox.Text = TimeDateClass.TimeAsString(_slip.Time);
            quantityTextBox.Text = _slip.Quantity.ToString();
            priceTextBox.Text = _slip.Price.ToString();
            rateLevelComboBox.Items.Clear();
            rateLevelComboBox.Items.AddRange(_slip.GetRates().ToArray());
            // RateLevel is used as an index into the rate list, e.g. with 3 rates a level of 3 or
            // more shows no selection.
            rateLevelComboBox.SelectedIndex = _slip.RateLevel < rateLevelComboBox.Items.Count ? _slip.RateLevel : -1;
            // Stored status 1..Count maps to index status-1, e.g. 2 selects the second entry; 0 or
            // a value past the list shows none.
            billingStatusComboBox.SelectedIndex = _slip.BillingStatus > 0 && _slip.BillingStatus <= billingStatusComboBox.Items.Count ? _slip.BillingStatus - 1 : -1;
            timePanel.Visible = !_slip.IsExpense;
            expensePanel.Visible = _slip.IsExpense;
            Text = _slip.IsExpense ? "Expense Slip " + _slip.TransID() : "Time Slip " + _slip.TransID();
            ShowValue();
            errorLabel.Text = "";
            recordChanged = false;
            loading = false;
        }

        /// <summary>
        /// The combo box is cleared first, so an id that is not listed shows blank instead of the
        /// previous choice. The loop does not stop at a match, so with duplicate RECIDs the last
        /// one wins.
        /// </summary>
        private static void SelectRecord(ComboBox comboBox, long recId)
        {
            comboBox.SelectedIndex = -1;
            for (int index = 0; index < comboBox.Items.Count; index++)
            {
                if (((BaseDataClass)comboBox.Items[index]).RECID == recId)
                {
                    comboBox.SelectedIndex = index;
                }
            }
        }

        private void ShowValue()
        {
            // The value is shown as currency only when SecuritySeeRates is set; otherwise the
            // label is blank.
            valueLabel.Text = Properties.Settings.Default.SecuritySeeRates ? _slip.Value().ToString("C") : "";
        }

        /// <summary>
        /// Marks the slip as changed; a choice that brings defaults with it shows them all again.
        /// </summary>
        private void Changed(bool reload)
        {
            // LoadFields clears recordChanged, which is why the flag is set only after this
            // branch.
            if (reload)
            {
                LoadFields();
            }
            else
            {
                ShowValue();
            }
            recordChanged = true;
        }

        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            if (loading) return;
            // Start and end get the same day count since 1900, stored as text, so a slip covers
            // one day.
            _slip.StartDate = _slip.EndDate = TimeDateClass.daysSince1900(datePicker.Value.Date).ToString();
            Changed(false);
        }

        private void userComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || userComboBox.SelectedItem == null) return;
            _slip.UserID = (int)((UserDataClass)userComboBox.SelectedItem).RECID;
            // ResetRecord runs after the new user id is stored; the reload then redraws every
            // field, the rate list included.
            _slip.ResetRecord();
            Changed(true);
        }

        private void clientComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || clientComboBox.SelectedItem == null) return;
            // SetClientID is used rather than assigning ClientID, and the reload refreshes the
            // reference list for the new client.
            _slip.SetClientID((int)((ClientDataClass)clientComboBox.SelectedItem).RECID);
            // A reference belongs to one client, so a new client clears it.
            _slip.ReferenceID = 0;
            _slip.ResetRecord();
            Changed(true);
        }

        private void referenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || referenceComboBox.SelectedItem == null) return;
            _slip.ReferenceID = (int)((ReferenceDataClass)referenceComboBox.SelectedItem).RECID;
            _slip.ResetRecord();
            Changed(false);
        }

        private void activityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || activityComboBox.SelectedItem == null) return;
            // Unlike the user, client and reference handlers, this one does not call ResetRecord.
            _slip.SetActivityID((int)((ActivityDataClass)activityComboBox.SelectedItem).RECID);
            Changed(true);
        }

        private void descTextBox_TextChanged(object sender, EventArgs e)
        {
            if (loading) return;
            _slip.Desc = descTextBox.Text;
            // As with each hand edit below, the matching Ch flag is set together with the value.
            _slip.ChDesc = true;
            Changed(false);
        }

        private void timeTextBox_Validated(object sender, EventArgs e)
        {
            if (loading) return;
            // The time is applied only when the box is left, not on each key. On success the text
            // is rewritten in the standard format; on failure the typed text stays and the slip
            // keeps its old time.
            if (ApplyTime())
            {
                timeTextBox.Text = TimeDateClass.TimeAsString(_slip.Time);
            }
            Changed(false);
        }

        /// <summary>
        /// Reads the time as decimal hours or h:mm:ss; a plain number is whole hours.
        /// </summary>
        private bool ApplyTime()
        {
            string text = timeTextBox.Text.Trim();
            // Text with neither '.' nor ':' gets a trailing ':', e.g. "3" becomes "3:", which is
            // read as 3 hours. Empty text is passed on unchanged.
            if (text.Length > 0 && text.IndexOfAny(new[] { '.', ':' }) < 0)
            {
                text += ":";
            }
            try
            {
                _slip.Time = (int)TimeDateClass.TimeStringToSeconds(text);
                return true;
            }
            catch (Exception)
            {
                // Any parse failure leaves _slip.Time as it was.
                return false;
            }
        }

        private void quantityTextBox_TextChanged(object sender, EventArgs e)
        {
            float quantity;
            // Text that does not parse as a float under the current culture is ignored without an
            // error, and the slip keeps its last quantity.
            if (loading || !float.TryParse(quantityTextBox.Text, out quantity)) return;
            _slip.Quantity = quantity;
            _slip.ChQuantity = true;
            Changed(false);
        }

        private void priceTextBox_TextChanged(object sender, EventArgs e)
        {
            float price;
            if (loading || !float.TryParse(priceTextBox.Text, out price)) return;
            _slip.Price = price;
            _slip.ChPrice = true;
            Changed(false);
        }

        private void rateLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || rateLevelComboBox.SelectedItem == null) return;
            // The level comes from the chosen rate's own level, not from its position in the list.
            _slip.RateLevel = (byte)((RateDataClass)rateLevelComboBox.SelectedItem).level;
            _slip.ChRateLevel = true;
            Changed(false);
        }

        private void billingStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || billingStatusComboBox.SelectedIndex < 0) return;
            // The stored billing status counts from 1.
            _slip.BillingStatus = (byte)(billingStatusComboBox.SelectedIndex + 1);
            Changed(false);
        }

        /// <summary>
        /// Shows what keeps the slip from being saved and returns false; the slip stays as it is.
        /// </summary>
        public bool ValidSlip()
        {
            DatabaseManager database = DatabaseManager.Instance;
            string problem = null;
            // The checks run in order and only the first problem is shown.
            if (_slip.UserID <= 0)
                problem = "Please choose a " + database.termUser() + ".";
            else if (_slip.ClientID <= 0)
                problem = "Please choose a " + database.termClient() + ".";
            else if (_slip.ActivityID <= 0)
                problem = "Please choose an " + database.termActivity() + ".";
            else if (!_slip.IsExpense && !ApplyTime())
                problem = "The time could not be read.";
            else if (database.onlyAfter() && _slip.Date() <= database.onlyAfterDate())
                problem = "You are no longer able to edit slips before " + database.onlyAfterDate().AddDays(1).ToString("MM/dd/yyyy") + ".";
            errorLabel.Text = problem ?? "";
            return problem == null;
        }

        /// <summary>
        /// Saves the slip, tells the open windows, uploads it and remembers what the next new slip
        /// copies.
        /// </summary>
        public void SaveSlip()
        {
            // The stamp is taken in UTC just before the database write.
            _slip.timestamp = DateTime.Now.ToUniversalTime();
            DatabaseManager.Instance.UpdateTable("SLIP", _slip);
            // The list gets its own copy, so further edits here don't change its row.
            DatabaseManager.Instance.dataChanged?.Invoke("SLIP", new List<SlipDataClass> { new SlipDataClass(_slip) });
            // The upload comes after the database write, so it sees the saved slip.
            DataSyncManager.Instance.UploadSlipChanges();

            Properties.Settings settings = Properties.Settings.Default;
            // These settings hold what the next new slip copies. The activity goes to the expense
            // or the time setting depending on the slip's kind.
            settings.SettingCopyClientID = _slip.ClientID;
            settings.SettingCopyReferenceID = _slip.ReferenceID;
            if (_slip.IsExpense)
                settings.SettingCopyExpenseID = _slip.ActivityID;
            else
                settings.SettingCopyTimeID = _slip.ActivityID;
            settings.SettingCopyStartDate = _slip.StartDate;
            settings.SettingCopyEndDate = _slip.EndDate;
            settings.Save();

            recordChanged = false;
        }

        /// <summary>
        /// Saves, then closes, stays or starts a new slip as SettingOnSlipSave says.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!ValidSlip()) return;
            SaveSlip();
            // 0 closes, 1 stays on the saved slip, 2 starts a new slip of the same kind.
            switch (Properties.Settings.Default.SettingOnSlipSave)
            {
                case 0:
                    Close();
                    break;
                case 1:
                    // Redraws the saved slip; recordChanged is already false.
                    LoadFields();
                    break;
                case 2:
                    // The new slip is set through the slip property, so its fields are shown at
                    // once.
                    SlipDataClass newSlip = new SlipDataClass();
                    newSlip.SetupNewRecord(SlipCreateType.Normal, null, _slip.IsExpense);
                    slip = newSlip;
                    break;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing saves nothing, but edits already made are still in the slip object the
            // caller gave.
            Close();
        }
    }
}
