namespace quaviVio
{
    partial class SettingsForm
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
            this.slipGroupBox = new System.Windows.Forms.GroupBox();
            this.decimalTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.includeOnBillCheckbox = new System.Windows.Forms.CheckBox();
            this.onSlipSaveComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fieldsGroupBox = new System.Windows.Forms.GroupBox();
            this.orderFieldsButton = new System.Windows.Forms.Button();
            this.showFieldsButton = new System.Windows.Forms.Button();
            this.copyFieldsButton = new System.Windows.Forms.Button();
            this.timeIncrementComboBox = new System.Windows.Forms.ComboBox();
            this.timeIncrementLabel = new System.Windows.Forms.Label();
            this.multiTimerCheckBox = new System.Windows.Forms.CheckBox();
            this.userComboBox = new System.Windows.Forms.ComboBox();
            this.defaultUserLabel = new System.Windows.Forms.Label();
            this.miscGroupBox = new System.Windows.Forms.GroupBox();
            this.reopenCheckBox = new System.Windows.Forms.CheckBox();
            this.fontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.companyLocationButton = new System.Windows.Forms.Button();
            this.showNicknamesButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.onStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.slipGroupBox.SuspendLayout();
            this.fieldsGroupBox.SuspendLayout();
            this.miscGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // slipGroupBox
            // 
            this.slipGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slipGroupBox.Controls.Add(this.decimalTimeCheckBox);
            this.slipGroupBox.Controls.Add(this.includeOnBillCheckbox);
            this.slipGroupBox.Controls.Add(this.onSlipSaveComboBox);
            this.slipGroupBox.Controls.Add(this.label1);
            this.slipGroupBox.Controls.Add(this.fieldsGroupBox);
            this.slipGroupBox.Controls.Add(this.timeIncrementComboBox);
            this.slipGroupBox.Controls.Add(this.timeIncrementLabel);
            this.slipGroupBox.Controls.Add(this.multiTimerCheckBox);
            this.slipGroupBox.Controls.Add(this.userComboBox);
            this.slipGroupBox.Controls.Add(this.defaultUserLabel);
            this.slipGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.slipGroupBox.Location = new System.Drawing.Point(13, 13);
            this.slipGroupBox.Name = "slipGroupBox";
            this.slipGroupBox.Size = new System.Drawing.Size(321, 239);
            this.slipGroupBox.TabIndex = 0;
            this.slipGroupBox.TabStop = false;
            this.slipGroupBox.Text = "Slips";
            // 
            // decimalTimeCheckBox
            // 
            this.decimalTimeCheckBox.AutoSize = true;
            this.decimalTimeCheckBox.Location = new System.Drawing.Point(13, 104);
            this.decimalTimeCheckBox.Name = "decimalTimeCheckBox";
            this.decimalTimeCheckBox.Size = new System.Drawing.Size(106, 17);
            this.decimalTimeCheckBox.TabIndex = 6;
            this.decimalTimeCheckBox.Text = "Use decimal time";
            this.decimalTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeOnBillCheckbox
            // 
            this.includeOnBillCheckbox.AutoSize = true;
            this.includeOnBillCheckbox.Location = new System.Drawing.Point(13, 152);
            this.includeOnBillCheckbox.Name = "includeOnBillCheckbox";
            this.includeOnBillCheckbox.Size = new System.Drawing.Size(147, 17);
            this.includeOnBillCheckbox.TabIndex = 8;
            this.includeOnBillCheckbox.Text = "Include attachment on bill";
            this.includeOnBillCheckbox.UseVisualStyleBackColor = true;
            // 
            // onSlipSaveComboBox
            // 
            this.onSlipSaveComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.onSlipSaveComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.onSlipSaveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.onSlipSaveComboBox.FormattingEnabled = true;
            this.onSlipSaveComboBox.Items.AddRange(new object[] {
            "close the slip entry screen",
            "stay on the current slip",
            "create a new slip"});
            this.onSlipSaveComboBox.Location = new System.Drawing.Point(132, 75);
            this.onSlipSaveComboBox.Name = "onSlipSaveComboBox";
            this.onSlipSaveComboBox.Size = new System.Drawing.Size(177, 21);
            this.onSlipSaveComboBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "When saving slips";
            // 
            // fieldsGroupBox
            // 
            this.fieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsGroupBox.Controls.Add(this.orderFieldsButton);
            this.fieldsGroupBox.Controls.Add(this.showFieldsButton);
            this.fieldsGroupBox.Controls.Add(this.copyFieldsButton);
            this.fieldsGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.fieldsGroupBox.Location = new System.Drawing.Point(13, 177);
            this.fieldsGroupBox.Name = "fieldsGroupBox";
            this.fieldsGroupBox.Size = new System.Drawing.Size(296, 49);
            this.fieldsGroupBox.TabIndex = 9;
            this.fieldsGroupBox.TabStop = false;
            this.fieldsGroupBox.Text = "Fields";
            // 
            // orderFieldsButton
            // 
            this.orderFieldsButton.ForeColor = System.Drawing.Color.Black;
            this.orderFieldsButton.Location = new System.Drawing.Point(170, 17);
            this.orderFieldsButton.Name = "orderFieldsButton";
            this.orderFieldsButton.Size = new System.Drawing.Size(75, 23);
            this.orderFieldsButton.TabIndex = 2;
            this.orderFieldsButton.Text = "Order...";
            this.orderFieldsButton.UseVisualStyleBackColor = true;
            this.orderFieldsButton.Click += new System.EventHandler(this.orderFieldsButton_Click);
            // 
            // showFieldsButton
            // 
            this.showFieldsButton.ForeColor = System.Drawing.Color.Black;
            this.showFieldsButton.Location = new System.Drawing.Point(90, 17);
            this.showFieldsButton.Name = "showFieldsButton";
            this.showFieldsButton.Size = new System.Drawing.Size(75, 23);
            this.showFieldsButton.TabIndex = 1;
            this.showFieldsButton.Text = "Show...";
            this.showFieldsButton.UseVisualStyleBackColor = true;
            this.showFieldsButton.Click += new System.EventHandler(this.showFieldsButton_Click);
            // 
            // copyFieldsButton
            // 
            this.copyFieldsButton.ForeColor = System.Drawing.Color.Black;
            this.copyFieldsButton.Location = new System.Drawing.Point(9, 17);
            this.copyFieldsButton.Name = "copyFieldsButton";
            this.copyFieldsButton.Size = new System.Drawing.Size(75, 23);
            this.copyFieldsButton.TabIndex = 0;
            this.copyFieldsButton.Text = "Copy...";
            this.copyFieldsButton.UseVisualStyleBackColor = true;
            this.copyFieldsButton.Click += new System.EventHandler(this.copyFieldsButton_Click);
            // 
            // timeIncrementComboBox
            // 
            this.timeIncrementComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.timeIncrementComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.timeIncrementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeIncrementComboBox.FormattingEnabled = true;
            this.timeIncrementComboBox.Items.AddRange(new object[] {
            "1 second",
            "1 minute",
            "5 minutes",
            "6 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes"});
            this.timeIncrementComboBox.Location = new System.Drawing.Point(132, 46);
            this.timeIncrementComboBox.Name = "timeIncrementComboBox";
            this.timeIncrementComboBox.Size = new System.Drawing.Size(177, 21);
            this.timeIncrementComboBox.TabIndex = 3;
            // 
            // timeIncrementLabel
            // 
            this.timeIncrementLabel.Location = new System.Drawing.Point(10, 49);
            this.timeIncrementLabel.Name = "timeIncrementLabel";
            this.timeIncrementLabel.Size = new System.Drawing.Size(122, 16);
            this.timeIncrementLabel.TabIndex = 2;
            this.timeIncrementLabel.Text = "Time increment";
            // 
            // multiTimerCheckBox
            // 
            this.multiTimerCheckBox.AutoSize = true;
            this.multiTimerCheckBox.Location = new System.Drawing.Point(13, 128);
            this.multiTimerCheckBox.Name = "multiTimerCheckBox";
            this.multiTimerCheckBox.Size = new System.Drawing.Size(119, 17);
            this.multiTimerCheckBox.TabIndex = 7;
            this.multiTimerCheckBox.Text = "Allow multiple timers";
            this.multiTimerCheckBox.UseVisualStyleBackColor = true;
            // 
            // userComboBox
            // 
            this.userComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.userComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.userComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userComboBox.FormattingEnabled = true;
            this.userComboBox.Location = new System.Drawing.Point(132, 17);
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Size = new System.Drawing.Size(177, 21);
            this.userComboBox.TabIndex = 1;
            // 
            // defaultUserLabel
            // 
            this.defaultUserLabel.Location = new System.Drawing.Point(10, 20);
            this.defaultUserLabel.Name = "defaultUserLabel";
            this.defaultUserLabel.Size = new System.Drawing.Size(122, 16);
            this.defaultUserLabel.TabIndex = 0;
            this.defaultUserLabel.Text = "Default Timekeeper";
            // 
            // miscGroupBox
            // 
            this.miscGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.miscGroupBox.Controls.Add(this.onStartupCheckBox);
            this.miscGroupBox.Controls.Add(this.reopenCheckBox);
            this.miscGroupBox.Controls.Add(this.fontSizeComboBox);
            this.miscGroupBox.Controls.Add(this.label2);
            this.miscGroupBox.Controls.Add(this.companyLocationButton);
            this.miscGroupBox.Controls.Add(this.showNicknamesButton);
            this.miscGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.miscGroupBox.Location = new System.Drawing.Point(13, 258);
            this.miscGroupBox.Name = "miscGroupBox";
            this.miscGroupBox.Size = new System.Drawing.Size(321, 131);
            this.miscGroupBox.TabIndex = 1;
            this.miscGroupBox.TabStop = false;
            this.miscGroupBox.Text = "Miscellaneous";
            // 
            // reopenCheckBox
            // 
            this.reopenCheckBox.AutoSize = true;
            this.reopenCheckBox.Location = new System.Drawing.Point(14, 77);
            this.reopenCheckBox.Name = "reopenCheckBox";
            this.reopenCheckBox.Size = new System.Drawing.Size(161, 17);
            this.reopenCheckBox.TabIndex = 4;
            this.reopenCheckBox.Text = "Reopen windows on start up";
            this.reopenCheckBox.UseVisualStyleBackColor = true;
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.fontSizeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.fontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontSizeComboBox.FormattingEnabled = true;
            this.fontSizeComboBox.Items.AddRange(new object[] {
            "Standard",
            "Medium",
            "Large"});
            this.fontSizeComboBox.Location = new System.Drawing.Point(138, 49);
            this.fontSizeComboBox.Name = "fontSizeComboBox";
            this.fontSizeComboBox.Size = new System.Drawing.Size(117, 21);
            this.fontSizeComboBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Font size";
            // 
            // companyLocationButton
            // 
            this.companyLocationButton.ForeColor = System.Drawing.Color.Black;
            this.companyLocationButton.Location = new System.Drawing.Point(137, 19);
            this.companyLocationButton.Name = "companyLocationButton";
            this.companyLocationButton.Size = new System.Drawing.Size(119, 23);
            this.companyLocationButton.TabIndex = 1;
            this.companyLocationButton.Text = "Company Location...";
            this.companyLocationButton.UseVisualStyleBackColor = true;
            this.companyLocationButton.Click += new System.EventHandler(this.companyLocationButton_Click);
            // 
            // showNicknamesButton
            // 
            this.showNicknamesButton.ForeColor = System.Drawing.Color.Black;
            this.showNicknamesButton.Location = new System.Drawing.Point(12, 19);
            this.showNicknamesButton.Name = "showNicknamesButton";
            this.showNicknamesButton.Size = new System.Drawing.Size(119, 23);
            this.showNicknamesButton.TabIndex = 0;
            this.showNicknamesButton.Text = "Show Nicknames...";
            this.showNicknamesButton.UseVisualStyleBackColor = true;
            this.showNicknamesButton.Click += new System.EventHandler(this.showNicknamesButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(260, 402);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.Location = new System.Drawing.Point(179, 402);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Save";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // resetButton
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resetButton.ForeColor = System.Drawing.Color.Black;
            this.resetButton.Location = new System.Drawing.Point(13, 402);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(97, 23);
            this.resetButton.TabIndex = 4;
            this.resetButton.Text = "Reset Settings";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // onStartupCheckBox
            // 
            this.onStartupCheckBox.AutoSize = true;
            this.onStartupCheckBox.Location = new System.Drawing.Point(14, 102);
            this.onStartupCheckBox.Name = "onStartupCheckBox";
            this.onStartupCheckBox.Size = new System.Drawing.Size(219, 17);
            this.onStartupCheckBox.TabIndex = 5;
            this.onStartupCheckBox.Text = "Launch quaraTor Online on Windows startup";
            this.onStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(35)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(347, 434);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.miscGroupBox);
            this.Controls.Add(this.slipGroupBox);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.slipGroupBox.ResumeLayout(false);
            this.slipGroupBox.PerformLayout();
            this.fieldsGroupBox.ResumeLayout(false);
            this.miscGroupBox.ResumeLayout(false);
            this.miscGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox slipGroupBox;
        private System.Windows.Forms.Label defaultUserLabel;
        private System.Windows.Forms.GroupBox fieldsGroupBox;
        private System.Windows.Forms.Button showFieldsButton;
        private System.Windows.Forms.Button copyFieldsButton;
        private System.Windows.Forms.CheckBox multiTimerCheckBox;
        private System.Windows.Forms.ComboBox userComboBox;
        private System.Windows.Forms.GroupBox miscGroupBox;
        private System.Windows.Forms.Button showNicknamesButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.ComboBox onSlipSaveComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox timeIncrementComboBox;
        private System.Windows.Forms.Label timeIncrementLabel;
        private System.Windows.Forms.Button orderFieldsButton;
        private System.Windows.Forms.Button companyLocationButton;
        private System.Windows.Forms.CheckBox includeOnBillCheckbox;
        private System.Windows.Forms.CheckBox decimalTimeCheckBox;
        private System.Windows.Forms.ComboBox fontSizeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox reopenCheckBox;
        private System.Windows.Forms.CheckBox onStartupCheckBox;
    }
}
