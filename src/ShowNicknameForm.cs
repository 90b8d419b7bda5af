using System;
using System.Windows.Forms;

using quaviVio.Database;

namespace quaviVio
{
    /// <summary>
    /// Chooses whether users, clients, references and activities show their first or second
    /// nickname. OK saves the settings and sends the SETTINGS notice, so open lists redraw.
    /// </summary>
    public partial class ShowNicknameForm : Form
    {
        private Properties.Settings settings = Properties.Settings.Default;

        public ShowNicknameForm()
        {
            InitializeComponent();
        }

        private void ShowNicknameForm_Load(object sender, EventArgs e)
        {
            userSwitch.Checked = settings.SettingNN2User;
            clientSwitch.Checked = settings.SettingNN2Client;
            referenceSwitch.Checked = settings.SettingNN2Reference;
            activitySwitch.Checked = settings.SettingNN2Activity;
        }

        // save the choices
        private void okButton_Click(object sender, EventArgs e)
        {
            settings.SettingNN2User = userSwitch.Checked;
            settings.SettingNN2Client = clientSwitch.Checked;
            settings.SettingNN2Reference = referenceSwitch.Checked;
            settings.SettingNN2Activity = activitySwitch.Checked;
            settings.Save();
            DatabaseManager.Instance.dataChanged?.Invoke("SETTINGS", null);
        }
    }
}
