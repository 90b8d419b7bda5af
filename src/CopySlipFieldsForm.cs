using System;
using System.Windows.Forms;

namespace quaviVio
{
    /// <summary>
    /// Chooses what a new slip copies from the last one: SlipDataClass.SetupNewRecord reads these
    /// settings. OK saves them at once, so a later Cancel in the Settings dialog keeps them.
    /// </summary>
    public partial class CopySlipFieldsForm : Form
    {
        private Properties.Settings settings = Properties.Settings.Default;

        public CopySlipFieldsForm()
        {
            InitializeComponent();
        }

        private void CopySlipFieldsForm_Load(object sender, EventArgs e)
        {
            clientSwitch.Checked = settings.SettingCopyClient;
            activitySwitch.Checked = settings.SettingCopyActivity;
            datesSwitch.Checked = settings.SettingCopyDates;
        }

        // save the choices
        private void okButton_Click(object sender, EventArgs e)
        {
            settings.SettingCopyClient = clientSwitch.Checked;
            settings.SettingCopyActivity = activitySwitch.Checked;
            settings.SettingCopyDates = datesSwitch.Checked;
            settings.Save();
        }
    }
}
