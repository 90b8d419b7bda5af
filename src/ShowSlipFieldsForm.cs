using System;
using System.Windows.Forms;

using quaviVio.Database;

namespace quaviVio
{
    /// <summary>
    /// Shows or hides the slip list's Reference and approval columns and its timers. OK saves the
    /// settings and sends the SETTINGS notice, so an open slip list shows the change at once.
    /// </summary>
    public partial class ShowSlipFieldsForm : Form
    {
        private Properties.Settings settings = Properties.Settings.Default;

        public ShowSlipFieldsForm()
        {
            InitializeComponent();
        }

        private void ShowSlipFieldsForm_Load(object sender, EventArgs e)
        {
            referenceSwitch.Checked = settings.SettingShowReference;
            approvalSwitch.Checked = settings.SettingShowApproval;
            timerSwitch.Checked = settings.SettingUseTimer;
        }

        // save the choices
        private void okButton_Click(object sender, EventArgs e)
        {
            settings.SettingShowReference = referenceSwitch.Checked;
            settings.SettingShowApproval = approvalSwitch.Checked;
            settings.SettingUseTimer = timerSwitch.Checked;
            settings.Save();
            DatabaseManager.Instance.dataChanged?.Invoke("SETTINGS", null);
        }
    }
}
