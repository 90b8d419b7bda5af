using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using quaviVio.Database;

namespace quaviVio
{
    /// <summary>
    /// Orders the slip list's columns. Each column's place is kept in its SlipList...ColumnOrder
    /// setting, which SlipListForm reads into DisplayIndex. OK saves the order and sends the
    /// SETTINGS notice, so an open slip list takes the order and does not save its old one when
    /// it closes.
    /// </summary>
    public partial class SlipFieldsOrderForm : Form
    {
        private Properties.Settings settings = Properties.Settings.Default;

        /// <summary>
        /// The column part of each SlipList...ColumnOrder setting name.
        /// </summary>
        private readonly string[] columns = { "Date", "ID", "Status", "User", "Client", "Reference", "Activity", "Desc", "BillingStatus", "Time", "Value" };

        public SlipFieldsOrderForm()
        {
            InitializeComponent();
        }

        // list the columns in their saved order, named as the slip list names them
        private void SlipFieldsOrderForm_Load(object sender, EventArgs e)
        {
            DatabaseManager database = DatabaseManager.Instance;
            string[] headers = { "Date", "ID", "Status", database.termUser(), database.termClient(), database.termReference(), database.termActivity(), "Description", "Billing Status", "Time/Quantity", "Value" };
            foreach (int i in Enumerable.Range(0, columns.Length).OrderBy(i => (int)settings["SlipList" + columns[i] + "ColumnOrder"]))
                fieldsListBox.Items.Add(new KeyValuePair<string, string>(columns[i], headers[i]));
            fieldsListBox.SelectedIndex = 0;
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        // move the selected column one place, staying inside the list
        private void MoveSelected(int step)
        {
            int index = fieldsListBox.SelectedIndex;
            if (index < 0 || index + step < 0 || index + step >= fieldsListBox.Items.Count)
                return;
            object item = fieldsListBox.Items[index];
            fieldsListBox.Items.RemoveAt(index);
            fieldsListBox.Items.Insert(index + step, item);
            fieldsListBox.SelectedIndex = index + step;
        }

        // save each column's place in the list
        private void okButton_Click(object sender, EventArgs e)
        {
            for (int position = 0; position < fieldsListBox.Items.Count; position++)
                settings["SlipList" + ((KeyValuePair<string, string>)fieldsListBox.Items[position]).Key + "ColumnOrder"] = position;
            settings.Save();
            DatabaseManager.Instance.dataChanged?.Invoke("SETTINGS", null);
        }
    }
}
