using System;
using System.Collections.Generic;
using System.Windows.Forms;

using quaviVio.DataModel;
using quaviVio.Database;
using quaviVio.Managers;

namespace quaviVio
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// This is the shared Default instance. Values assigned here are visible to the rest of the
        /// app before Save().
        /// </summary>
        private Properties.Settings settings = Properties.Settings.Default;
        
        public SettingsForm()
        {
            InitializeComponent();
        }
        
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // populate the users
            SetupFields();

            // listen to the database for changes
            DatabaseManager.Instance.dataChanged += dataChanged;
        }

        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing stops the event from keeping this closed form alive and from calling
            // Invoke on disposed controls.
            DatabaseManager.Instance.dataChanged -= dataChanged;
        }

        private void SetupUsers()
        {
            // Invoke runs the refill on the combo box's UI thread, so this works when dataChanged
            // is raised from another thread. Invoke needs the window handle, which exists once
            // Load runs.
            userComboBox.Invoke((MethodInvoker)delegate {
                // Clearing drops the selection. If the saved default user is not in the new list,
                // nothing is selected and Save stores -1.
                userComboBox.Items.Clear();
                
                // populate the users
                List<UserDataClass> users = DatabaseManager.Instance.AllUsers(true);
                
                // create an int for looping
                int arrayPosition = 0;
                
                // default user in the settings
                var defaultUser = settings.SettingDefaultUser;
                
                // loop the users populating the combobox
                foreach (var user in users)
                {
                    // add user
                    userComboBox.Items.Add(user);
                    
                    // set as selected item if found
                    if (user.RECID == defaultUser)
                        userComboBox.SelectedIndex = arrayPosition;
                    
                    // increment the array position
                    arrayPosition++;
                }

                // if you are hiding slips from users, lock the selection here so they can't change it
                userComboBox.Enabled = (settings.SecurityHideSlips == false);
            });
        }

        private void SetupFields()
        {
            SetupUsers();
            
            // slip details
            timeIncrementComboBox.SelectedIndex = settings.SettingRounding;
            // The setting is used directly as an index. A value outside 0 to 2 throws
            // ArgumentOutOfRangeException when the dialog loads.
            onSlipSaveComboBox.SelectedIndex = settings.SettingOnSlipSave;
            decimalTimeCheckBox.Checked = settings.SettingDecimalTime;
            multiTimerCheckBox.Checked = settings.SettingAllowMultipleTimers;
            includeOnBillCheckbox.Checked = settings.SettingIncludeOnBill;
            
            // miscellaneous
            if (settings.SettingFontSize == 10)
                fontSizeComboBox.SelectedIndex = 1;
            else if (settings.SettingFontSize == 12)
                fontSizeComboBox.SelectedIndex = 2;
            else
                fontSizeComboBox.SelectedIndex = 0;
            reopenCheckBox.Checked = settings.SettingRestoreWindows;
            onStartupCheckBox.Checked = settings.SettingRunOnStartup;
        }

        // update the lists if employees change
        public void dataChanged(string tableName, IEnumerable<BaseDataClass> changedRecords)
        {
            // Both tables can change the user list, so either one triggers a refill.
            if (tableName == "CUSTOMER" || tableName == "USER")
            {
                SetupUsers();
            }
        }

        // copy the slip fields
        private void copyFieldsButton_Click(object sender, EventArgs e)
        {
            CopySlipFieldsForm csff = new CopySlipFieldsForm();
            csff.ShowDialog(this);
        }

        // show the fields dialog to hide columns
        private void showFieldsButton_Click(object sender, EventArgs e)
        {
            ShowSlipFieldsForm shf = new ShowSlipFieldsForm();
            shf.ShowDialog(this);
        }

        // field order dialog
        private void orderFieldsButton_Click(object sender, EventArgs e)
        {
            SlipFieldsOrderForm sfo = new SlipFieldsOrderForm();
            sfo.ShowDialog(this);
        }

        // show nicknames dialog
        private void showNicknamesButton_Click(object sender, EventArgs e)
        {
            ShowNicknameForm snf = new ShowNicknameForm();
            snf.ShowDialog(this);
        }

        // company location button clicked
        private void companyLocationButton_Click(object sender, EventArgs e)
        {
            CompanyLocationForm clf = new CompanyLocationForm();
            clf.ShowDialog(this);
        }

        // reset the settings
        private void resetButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Doing a reset of the settings will also revert back all the dialogs to their default settings.\n\nReset settings?", "Reset Settings", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // reset some settings that won't be set when the database is reset
                timeIncrementComboBox.SelectedIndex = 0; // 1 second
                // Only these two controls are changed on screen. The others keep their pre-reset
                // values, and a later Save writes whatever the controls show.
                multiTimerCheckBox.Checked = false;
                
                // close opened forms but not the main window
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    // The loop walks backwards because closing a form removes it from OpenForms
                    // and shifts later indexes. Forms are matched by Name, so the main window and
                    // this dialog stay open.
                    if (Application.OpenForms[i].Name != "MainForm" && Application.OpenForms[i].Name != "SettingsForm")
                        Application.OpenForms[i].Close();
                }
                
                // subscription validation
                DateTime subscriptionTimestamp = settings.SubscriptionLastValidated;

                // security settings
                long defaultUserSetting = settings.SettingDefaultUser;
                // Copies are taken before Reset() because Reset() reverts every setting, including
                // the subscription timestamp, default user and security flags.
                bool hideSlips = settings.SecurityHideSlips;
                bool setRates = settings.SecuritySetRates;
                bool seeRates = settings.SecuritySeeRates;
                bool addEditClients = settings.SecurityAddEditClients;
                bool addCustomer = settings.CustomerAdmin;
                
                // reset settings to default
                settings.Reset();
                
                // set back the kept values
                settings.SubscriptionLastValidated = subscriptionTimestamp;
                // The kept values are written back after Reset(), so the following Save() persists
                // them rather than the defaults.
                settings.SettingDefaultUser = defaultUserSetting;
                settings.SecurityHideSlips = hideSlips;
                settings.SecuritySetRates = setRates;
                settings.SecuritySeeRates = seeRates;
                settings.SecurityAddEditClients = addEditClients;
                settings.CustomerAdmin = addCustomer;

                // save
                settings.Save();
            }
        }

        // save our settings
        private void okButton_Click(object sender, EventArgs e)
        {
            // default user
            if (userComboBox.SelectedIndex >= 0)
            {
                // The cast holds because SetupUsers adds only UserDataClass items.
                var selectedUser = (UserDataClass)userComboBox.SelectedItem;
                settings.SettingDefaultUser = selectedUser.RECID;
            }
            else
            {
                // -1 marks that no default timekeeper is set.
                settings.SettingDefaultUser = -1;
            }
            
            // slips
            settings.SettingRounding = (byte)timeIncrementComboBox.SelectedIndex;
            // The stored number is the item index: 0 close, 1 stay, 2 new slip. Reordering the
            // items changes what saved values mean.
            settings.SettingOnSlipSave = onSlipSaveComboBox.SelectedIndex;
            settings.SettingDecimalTime = decimalTimeCheckBox.Checked;
            settings.SettingAllowMultipleTimers = multiTimerCheckBox.Checked;
            settings.SettingIncludeOnBill = includeOnBillCheckbox.Checked;
            
            // not slips
            if (fontSizeComboBox.SelectedIndex == 1)
                settings.SettingFontSize = 10;
            else if (fontSizeComboBox.SelectedIndex == 2)
                settings.SettingFontSize = 12;
            else
                settings.SettingFontSize = 8.25f;
            settings.SettingRestoreWindows = reopenCheckBox.Checked;
            
            // startup
            settings.SettingRunOnStartup = onStartupCheckBox.Checked;
            
            // save
            settings.Save();

            // update the startup value
            StartupManager.UpdateStartup();
            
            // update the settings in the cloud
            DataSyncManager.Instance.UpdateCurrentCustomerAsync();
            
            // send a notice that the settings were saved, so the other windows update
            DatabaseManager.Instance.dataChanged?.Invoke("SETTINGS", null);
            
            // close the form
            Close();
        }

        // close the settings screen without saving
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Control edits are discarded. A Reset done earlier in this dialog has already been
            // saved.
            Close();
        }
    }
}
