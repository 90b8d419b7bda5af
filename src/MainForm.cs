using System;
using System.Windows.Forms;

using quaviVio.Managers;

namespace quaviVio
{
    /// <summary>
    /// The MDI main window. Scaling is set up here, before any other form loads, because every
    /// scaled size is 0 until then.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            ScaleManager.Manager.SetupScaling(this);
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Carries the keychain over from an earlier version once.
            KeychainManager.upgradeKeychain();
            // Signs in and syncs on a timer thread; without the service the program runs on
            // with internetAvailable false.
            DataSyncManager.Instance.Start();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Running timers are stopped and their time saved when the program closes.
            SlipTimerManager.Instance.StopAllTimers();
            DataSyncManager.Instance.Stop();
        }

        /// <summary>
        /// Opens the Slips List inside the main window, or brings the open one forward.
        /// </summary>
        private void slipsListMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is SlipListForm)
                {
                    childForm.Focus();
                    return;
                }
            }
            SlipListForm slipListForm = new SlipListForm { MdiParent = this };
            slipListForm.Show();
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm();
            settingsForm.ShowDialog(this);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
