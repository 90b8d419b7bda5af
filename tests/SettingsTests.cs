/*
 * Checks that the settings dialog and the dialogs it opens fill their controls from the stored
 * settings and write changes back on OK, but not on Cancel. Saving is expected to raise a
 * "SETTINGS" data change. Each test opens a form with Open, finds controls by name anywhere in the
 * form with Find, and clicks buttons with Press. It then calls settings.Reload so the asserts read
 * what was stored rather than what is still in memory. The database, settings and AddUser members
 * are not declared here and come from TestDatabase.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using quaviVio.Database;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    /// <summary>
    /// The Settings dialog and the dialogs it opens, shown without a modal loop and driven
    /// through their own controls and buttons.
    /// </summary>
    public class SettingsTests : TestDatabase
    {
        /// <summary>
        /// Show returns at once, unlike ShowDialog, so the test keeps running on the same thread.
        /// Showing raises the form's Load, which fills the controls before the test reads them.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            return form;
        }

        static C Find<C>(Form form, string name) where C : Control
        {
            // The recursive search also looks inside panels and group boxes. Single throws if no
            // control, or more than one, has the name, so a renamed or duplicated control fails
            // the test at once.
            return (C)form.Controls.Find(name, true).Single();
        }

        static void Press(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void SettingsDialogShowsAndSavesItsSettings()
        {
            // The users and settings are stored before the form opens, because the form reads them
            // when it loads.
            AddUser(3, "Ann");
            AddUser(4, "Bob");
            settings.SettingDefaultUser = 3;
            settings.SettingFontSize = 12;
            string notice = null;
            DatabaseManager.DataChanged listener = (table, records) => notice = table;

            var form = Open<SettingsForm>();
            var users = Find<ComboBox>(form, "userComboBox");
            Assert.Equal("Ann", users.Text);
            // A stored font size of 12 is expected at index 2 of the list. The save further down
            // shows that index 0 stands for 8.25.
            Assert.Equal(2, Find<ComboBox>(form, "fontSizeComboBox").SelectedIndex);

            AddUser(5, "Cat");
            // A USER change with null records makes the open form refill its user list. The next
            // asserts check that the added user appears in order and that the current choice
            // survives the refill.
            database.dataChanged("USER", null);
            Assert.Equal(new[] { "Ann", "Bob", "Cat" }, users.Items.Cast<object>().Select(u => u.ToString()));
            Assert.Equal("Ann", users.Text);

            // Index 1 is the second user added, id 4. The saved default user and the new slip
            // below are checked against this id.
            users.SelectedIndex = 1;
            // Index 5 of the increment list is expected to save as Increment.Min15.
            Find<ComboBox>(form, "timeIncrementComboBox").SelectedIndex = 5;
            Find<CheckBox>(form, "decimalTimeCheckBox").Checked = true;
            Find<ComboBox>(form, "fontSizeComboBox").SelectedIndex = 0;
            // The listener is attached only around the OK press, so the notice it records can only
            // come from the save.
            database.dataChanged += listener;
            Press(form, "okButton");
            database.dataChanged -= listener;
            settings.Reload();

            Assert.Equal("SETTINGS", notice);
            Assert.Equal(4, settings.SettingDefaultUser);
            Assert.Equal((byte)Increment.Min15, settings.SettingRounding);
            Assert.True(settings.SettingDecimalTime);
            Assert.Equal(8.25f, settings.SettingFontSize);
            // A slip set up after the save takes the saved default user, so SetupNewRecord reads
            // the stored setting.
            var slip = new SlipDataClass();
            slip.SetupNewRecord(SlipCreateType.Normal, null, false);
            Assert.Equal(4, slip.UserID);

            // In the second round, the test changes values and then cancels. An index of -1 clears
            // the user choice. The stored values must stay as the first save left them.
            form = Open<SettingsForm>();
            Find<CheckBox>(form, "decimalTimeCheckBox").Checked = false;
            Find<ComboBox>(form, "userComboBox").SelectedIndex = -1;
            Press(form, "cancelButton");
            settings.Reload();
            Assert.True(settings.SettingDecimalTime);
            Assert.Equal(4, settings.SettingDefaultUser);
        }

        [Fact]
        public void ResetKeepsTheSubscriptionDefaultUserAndSecurity()
        {
            settings.SubscriptionLastValidated = new DateTime(2024, 5, 1);
            settings.SettingDefaultUser = 4;
            settings.SecurityHideSlips = true;
            settings.SecuritySetRates = false;
            settings.SecuritySeeRates = false;
            settings.SecurityAddEditClients = false;
            settings.CustomerAdmin = true;
            settings.SettingNN2User = true;
            settings.SettingAllowMultipleTimers = true;
            // This unrelated open form lets the test check that a reset disposes other windows but
            // keeps the settings form.
            var other = Open<Form>();
            var form = Open<SettingsForm>();

            // The confirmation is a modal message box; a timer on its loop answers Yes.
            var answer = new Timer { Interval = 100 };
            // The handler stops the timer before answering, so it acts on the first modal form
            // only. It does nothing on ticks that find no modal form.
            answer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
                if (box != null)
                {
                    answer.Stop();
                    box.DialogResult = DialogResult.Yes;
                }
            };
            answer.Start();
            Press(form, "resetButton");
            settings.Reload();

            Assert.Equal(new DateTime(2024, 5, 1), settings.SubscriptionLastValidated);
            Assert.Equal(4, settings.SettingDefaultUser);
            Assert.True(settings.SecurityHideSlips);
            Assert.False(settings.SecuritySetRates);
            Assert.False(settings.SecuritySeeRates);
            Assert.False(settings.SecurityAddEditClients);
            Assert.True(settings.CustomerAdmin);
            // These two settings are reset to false, while the subscription, default user,
            // security and customer admin values keep what was set above.
            Assert.False(settings.SettingNN2User);
            Assert.False(settings.SettingAllowMultipleTimers);
            // The open settings form reflects the reset in its own checkbox.
            Assert.False(Find<CheckBox>(form, "multiTimerCheckBox").Checked);
            Assert.True(other.IsDisposed);
            Assert.False(form.IsDisposed);
            form.Close();
        }

        [Fact]
        public void SwitchDialogsSaveTheSettingsTheyShow()
        {
            AddUser(3, "Ann");

            // Each switch dialog saves only the switch it shows when OK is pressed. Reopening one
            // must show the saved state again.
            var copy = Open<CopySlipFieldsForm>();
            Assert.False(Find<CheckBox>(copy, "datesSwitch").Checked);
            Find<CheckBox>(copy, "datesSwitch").Checked = true;
            Press(copy, "okButton");
            var show = Open<ShowSlipFieldsForm>();
            Find<CheckBox>(show, "referenceSwitch").Checked = false;
            Press(show, "okButton");
            var nickname = Open<ShowNicknameForm>();
            Find<CheckBox>(nickname, "userSwitch").Checked = true;
            Press(nickname, "okButton");
            settings.Reload();

            Assert.True(settings.SettingCopyDates);
            Assert.False(settings.SettingShowReference);
            // Once the user switch is saved, nickname() of an existing user returns a different
            // text than the name given to AddUser.
            Assert.Equal("Ann2", database.UserByRecID(3).nickname());
            Assert.True(Find<CheckBox>(Open<CopySlipFieldsForm>(), "datesSwitch").Checked);
        }

        [Fact]
        public void OrderDialogMovesAColumnAndAnnouncesTheOrder()
        {
            string notice = null;
            DatabaseManager.DataChanged listener = (table, records) => notice = table;
            var form = Open<SlipFieldsOrderForm>();
            var fields = Find<ListBox>(form, "fieldsListBox");

            // Pressing Up at the top of the list leaves the selection at index 0 and does not
            // throw.
            Press(form, "upButton");
            Assert.Equal(0, fields.SelectedIndex);
            // Two presses of Up move Reference from index 5 to index 3. The two entries it passes
            // each move down one place, to 4 and 5, and the entry at index 2 stays where it is.
            fields.SelectedIndex = 5;
            Assert.Equal("Reference", fields.Text);
            Press(form, "upButton");
            Press(form, "upButton");
            database.dataChanged += listener;
            Press(form, "okButton");
            database.dataChanged -= listener;
            settings.Reload();

            Assert.Equal("SETTINGS", notice);
            Assert.Equal(3, settings.SlipListReferenceColumnOrder);
            Assert.Equal(4, settings.SlipListUserColumnOrder);
            Assert.Equal(5, settings.SlipListClientColumnOrder);
            Assert.Equal(2, settings.SlipListStatusColumnOrder);
            // A freshly opened order dialog lists the fields in the saved order.
            fields = Find<ListBox>(Open<SlipFieldsOrderForm>(), "fieldsListBox");
            fields.SelectedIndex = 3;
            Assert.Equal("Reference", fields.Text);
        }

        [Fact]
        public void CompanyLocationShowsAgainWhenReopened()
        {
            // The name box starts empty before anything is saved. The values typed after that must
            // come back in a form opened later.
            var form = Open<CompanyLocationForm>();
            Assert.Equal("", Find<TextBox>(form, "nameTextBox").Text);
            Find<TextBox>(form, "nameTextBox").Text = "Acme Legal";
            Find<TextBox>(form, "addressTextBox").Text = "12 High Street";
            Press(form, "okButton");
            settings.Reload();

            form = Open<CompanyLocationForm>();
            Assert.Equal("Acme Legal", Find<TextBox>(form, "nameTextBox").Text);
            Assert.Equal("12 High Street", Find<TextBox>(form, "addressTextBox").Text);
        }
    }
}
