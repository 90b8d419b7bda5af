namespace quaviVio
{
    partial class SlipEntryForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.userLabel = new System.Windows.Forms.Label();
            this.userComboBox = new System.Windows.Forms.ComboBox();
            this.clientLabel = new System.Windows.Forms.Label();
            this.clientComboBox = new System.Windows.Forms.ComboBox();
            this.referenceLabel = new System.Windows.Forms.Label();
            this.referenceComboBox = new System.Windows.Forms.ComboBox();
            this.activityLabel = new System.Windows.Forms.Label();
            this.activityComboBox = new System.Windows.Forms.ComboBox();
            this.descLabel = new System.Windows.Forms.Label();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.timePanel = new System.Windows.Forms.Panel();
            this.timeLabel = new System.Windows.Forms.Label();
            this.timeTextBox = new System.Windows.Forms.TextBox();
            this.rateLevelLabel = new System.Windows.Forms.Label();
            this.rateLevelComboBox = new System.Windows.Forms.ComboBox();
            this.expensePanel = new System.Windows.Forms.Panel();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityTextBox = new System.Windows.Forms.TextBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.priceTextBox = new System.Windows.Forms.TextBox();
            this.billingStatusLabel = new System.Windows.Forms.Label();
            this.billingStatusComboBox = new System.Windows.Forms.ComboBox();
            this.valueTitleLabel = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.errorLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.timePanel.SuspendLayout();
            this.expensePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(12, 15);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(90, 16);
            this.dateLabel.Text = "Date";
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(110, 12);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(110, 20);
            this.datePicker.TabIndex = 0;
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // userLabel
            // 
            this.userLabel.Location = new System.Drawing.Point(12, 43);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(90, 16);
            this.userLabel.Text = "User";
            // 
            // userComboBox
            // 
            this.userComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userComboBox.FormattingEnabled = true;
            this.userComboBox.Location = new System.Drawing.Point(110, 40);
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Size = new System.Drawing.Size(270, 21);
            this.userComboBox.TabIndex = 1;
            this.userComboBox.SelectedIndexChanged += new System.EventHandler(this.userComboBox_SelectedIndexChanged);
            // 
            // clientLabel
            // 
            this.clientLabel.Location = new System.Drawing.Point(12, 71);
            this.clientLabel.Name = "clientLabel";
            this.clientLabel.Size = new System.Drawing.Size(90, 16);
            this.clientLabel.Text = "Client";
            // 
            // clientComboBox
            // 
            this.clientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clientComboBox.FormattingEnabled = true;
            this.clientComboBox.Location = new System.Drawing.Point(110, 68);
            this.clientComboBox.Name = "clientComboBox";
            this.clientComboBox.Size = new System.Drawing.Size(270, 21);
            this.clientComboBox.TabIndex = 2;
            this.clientComboBox.SelectedIndexChanged += new System.EventHandler(this.clientComboBox_SelectedIndexChanged);
            // 
            // referenceLabel
            // 
            this.referenceLabel.Location = new System.Drawing.Point(12, 99);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(90, 16);
            this.referenceLabel.Text = "Reference";
            // 
            // referenceComboBox
            // 
            this.referenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.referenceComboBox.FormattingEnabled = true;
            this.referenceComboBox.Location = new System.Drawing.Point(110, 96);
            this.referenceComboBox.Name = "referenceComboBox";
            this.referenceComboBox.Size = new System.Drawing.Size(270, 21);
            this.referenceComboBox.TabIndex = 3;
            this.referenceComboBox.SelectedIndexChanged += new System.EventHandler(this.referenceComboBox_SelectedIndexChanged);
            // 
            // activityLabel
            // 
            this.activityLabel.Location = new System.Drawing.Point(12, 127);
            this.activityLabel.Name = "activityLabel";
            this.activityLabel.Size = new System.Drawing.Size(90, 16);
            this.activityLabel.Text = "Activity";
            // 
            // activityComboBox
            // 
            this.activityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.activityComboBox.FormattingEnabled = true;
            this.activityComboBox.Location = new System.Drawing.Point(110, 124);
            this.activityComboBox.Name = "activityComboBox";
            this.activityComboBox.Size = new System.Drawing.Size(270, 21);
            this.activityComboBox.TabIndex = 4;
            this.activityComboBox.SelectedIndexChanged += new System.EventHandler(this.activityComboBox_SelectedIndexChanged);
            // 
            // descLabel
            // 
            this.descLabel.Location = new System.Drawing.Point(12, 155);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(90, 16);
            this.descLabel.Text = "Description";
            // 
            // descTextBox
            // 
            this.descTextBox.Multiline = true;
            this.descTextBox.Location = new System.Drawing.Point(110, 152);
            this.descTextBox.Name = "descTextBox";
            this.descTextBox.Size = new System.Drawing.Size(270, 50);
            this.descTextBox.TabIndex = 5;
            this.descTextBox.TextChanged += new System.EventHandler(this.descTextBox_TextChanged);
            // 
            // timePanel
            // 
            this.timePanel.Controls.Add(this.timeLabel);
            this.timePanel.Controls.Add(this.timeTextBox);
            this.timePanel.Controls.Add(this.rateLevelLabel);
            this.timePanel.Controls.Add(this.rateLevelComboBox);
            this.timePanel.Location = new System.Drawing.Point(0, 208);
            this.timePanel.Name = "timePanel";
            this.timePanel.Size = new System.Drawing.Size(392, 28);
            // 
            // timeLabel
            // 
            this.timeLabel.Location = new System.Drawing.Point(12, 6);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(90, 16);
            this.timeLabel.Text = "Time";
            // 
            // timeTextBox
            // 
            this.timeTextBox.Location = new System.Drawing.Point(110, 3);
            this.timeTextBox.Name = "timeTextBox";
            this.timeTextBox.Size = new System.Drawing.Size(80, 20);
            this.timeTextBox.TabIndex = 6;
            this.timeTextBox.Validated += new System.EventHandler(this.timeTextBox_Validated);
            // 
            // rateLevelLabel
            // 
            this.rateLevelLabel.Location = new System.Drawing.Point(210, 6);
            this.rateLevelLabel.Name = "rateLevelLabel";
            this.rateLevelLabel.Size = new System.Drawing.Size(90, 16);
            this.rateLevelLabel.Text = "Rate level";
            // 
            // rateLevelComboBox
            // 
            this.rateLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rateLevelComboBox.FormattingEnabled = true;
            this.rateLevelComboBox.Location = new System.Drawing.Point(300, 3);
            this.rateLevelComboBox.Name = "rateLevelComboBox";
            this.rateLevelComboBox.Size = new System.Drawing.Size(80, 21);
            this.rateLevelComboBox.TabIndex = 7;
            this.rateLevelComboBox.SelectedIndexChanged += new System.EventHandler(this.rateLevelComboBox_SelectedIndexChanged);
            // 
            // expensePanel
            // 
            this.expensePanel.Controls.Add(this.quantityLabel);
            this.expensePanel.Controls.Add(this.quantityTextBox);
            this.expensePanel.Controls.Add(this.priceLabel);
            this.expensePanel.Controls.Add(this.priceTextBox);
            this.expensePanel.Location = new System.Drawing.Point(0, 208);
            this.expensePanel.Name = "expensePanel";
            this.expensePanel.Size = new System.Drawing.Size(392, 28);
            // 
            // quantityLabel
            // 
            this.quantityLabel.Location = new System.Drawing.Point(12, 6);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Size = new System.Drawing.Size(90, 16);
            this.quantityLabel.Text = "Quantity";
            // 
            // quantityTextBox
            // 
            this.quantityTextBox.Location = new System.Drawing.Point(110, 3);
            this.quantityTextBox.Name = "quantityTextBox";
            this.quantityTextBox.Size = new System.Drawing.Size(80, 20);
            this.quantityTextBox.TabIndex = 8;
            this.quantityTextBox.TextChanged += new System.EventHandler(this.quantityTextBox_TextChanged);
            // 
            // priceLabel
            // 
            this.priceLabel.Location = new System.Drawing.Point(210, 6);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(90, 16);
            this.priceLabel.Text = "Price";
            // 
            // priceTextBox
            // 
            this.priceTextBox.Location = new System.Drawing.Point(300, 3);
            this.priceTextBox.Name = "priceTextBox";
            this.priceTextBox.Size = new System.Drawing.Size(80, 20);
            this.priceTextBox.TabIndex = 9;
            this.priceTextBox.TextChanged += new System.EventHandler(this.priceTextBox_TextChanged);
            // 
            // billingStatusLabel
            // 
            this.billingStatusLabel.Location = new System.Drawing.Point(12, 245);
            this.billingStatusLabel.Name = "billingStatusLabel";
            this.billingStatusLabel.Size = new System.Drawing.Size(90, 16);
            this.billingStatusLabel.Text = "Billing status";
            // 
            // billingStatusComboBox
            // 
            this.billingStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.billingStatusComboBox.FormattingEnabled = true;
            this.billingStatusComboBox.Items.AddRange(new object[] {
            "Billable",
            "Do Not Bill",
            "No Charge",
            "Override"});
            this.billingStatusComboBox.Location = new System.Drawing.Point(110, 242);
            this.billingStatusComboBox.Name = "billingStatusComboBox";
            this.billingStatusComboBox.Size = new System.Drawing.Size(140, 21);
            this.billingStatusComboBox.TabIndex = 10;
            this.billingStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.billingStatusComboBox_SelectedIndexChanged);
            // 
            // valueTitleLabel
            // 
            this.valueTitleLabel.Location = new System.Drawing.Point(12, 273);
            this.valueTitleLabel.Name = "valueTitleLabel";
            this.valueTitleLabel.Size = new System.Drawing.Size(90, 16);
            this.valueTitleLabel.Text = "Value";
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(110, 273);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(140, 16);
            // 
            // errorLabel
            // 
            this.errorLabel.ForeColor = System.Drawing.Color.Yellow;
            this.errorLabel.Location = new System.Drawing.Point(12, 298);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(368, 30);
            // 
            // saveButton
            // 
            this.saveButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.saveButton.Location = new System.Drawing.Point(224, 334);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.TabIndex = 11;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelButton.Location = new System.Drawing.Point(305, 334);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SlipEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(35)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(392, 369);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userComboBox);
            this.Controls.Add(this.clientLabel);
            this.Controls.Add(this.clientComboBox);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.referenceComboBox);
            this.Controls.Add(this.activityLabel);
            this.Controls.Add(this.activityComboBox);
            this.Controls.Add(this.descLabel);
            this.Controls.Add(this.descTextBox);
            this.Controls.Add(this.timePanel);
            this.Controls.Add(this.expensePanel);
            this.Controls.Add(this.billingStatusLabel);
            this.Controls.Add(this.billingStatusComboBox);
            this.Controls.Add(this.valueTitleLabel);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SlipEntryForm";
            this.Text = "Slip";
            this.timePanel.ResumeLayout(false);
            this.timePanel.PerformLayout();
            this.expensePanel.ResumeLayout(false);
            this.expensePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.ComboBox userComboBox;
        private System.Windows.Forms.Label clientLabel;
        private System.Windows.Forms.ComboBox clientComboBox;
        private System.Windows.Forms.Label referenceLabel;
        private System.Windows.Forms.ComboBox referenceComboBox;
        private System.Windows.Forms.Label activityLabel;
        private System.Windows.Forms.ComboBox activityComboBox;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.TextBox descTextBox;
        private System.Windows.Forms.Panel timePanel;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.TextBox timeTextBox;
        private System.Windows.Forms.Label rateLevelLabel;
        private System.Windows.Forms.ComboBox rateLevelComboBox;
        private System.Windows.Forms.Panel expensePanel;
        private System.Windows.Forms.Label quantityLabel;
        private System.Windows.Forms.TextBox quantityTextBox;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.TextBox priceTextBox;
        private System.Windows.Forms.Label billingStatusLabel;
        private System.Windows.Forms.ComboBox billingStatusComboBox;
        private System.Windows.Forms.Label valueTitleLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
