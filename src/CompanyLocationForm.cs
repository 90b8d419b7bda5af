using System;
using System.Windows.Forms;

using Newtonsoft.Json;

using quaviVio.DataModel;

namespace quaviVio
{
    /// <summary>
    /// Edits the company's name and address, kept as a LocationDataClass in JSON in the
    /// CompanyLocation setting; the date is when it was last saved.
    /// </summary>
    public partial class CompanyLocationForm : Form
    {
        private Properties.Settings settings = Properties.Settings.Default;

        public CompanyLocationForm()
        {
            InitializeComponent();
        }

        private void CompanyLocationForm_Load(object sender, EventArgs e)
        {
            // An empty setting deserializes to null, so the fields start empty.
            LocationDataClass location = JsonConvert.DeserializeObject<LocationDataClass>(settings.CompanyLocation) ?? new LocationDataClass();
            nameTextBox.Text = location.name;
            addressTextBox.Text = location.address;
        }

        // save the location
        private void okButton_Click(object sender, EventArgs e)
        {
            LocationDataClass location = new LocationDataClass { name = nameTextBox.Text, address = addressTextBox.Text, date = DateTime.Now };
            settings.CompanyLocation = JsonConvert.SerializeObject(location);
            settings.Save();
        }
    }
}
