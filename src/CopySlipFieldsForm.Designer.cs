namespace quaviVio
{
    partial class CopySlipFieldsForm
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
            this.fieldsGroupBox = new System.Windows.Forms.GroupBox();
            this.clientLabel = new System.Windows.Forms.Label();
            this.clientSwitch = new quaviVio.SwitchControl();
            this.activityLabel = new System.Windows.Forms.Label();
            this.activitySwitch = new quaviVio.SwitchControl();
            this.datesLabel = new System.Windows.Forms.Label();
            this.datesSwitch = new quaviVio.SwitchControl();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.fieldsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldsGroupBox
            // 
            this.fieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsGroupBox.Controls.Add(this.clientSwitch);
            this.fieldsGroupBox.Controls.Add(this.clientLabel);
            this.fieldsGroupBox.Controls.Add(this.activitySwitch);
            this.fieldsGroupBox.Controls.Add(this.activityLabel);
            this.fieldsGroupBox.Controls.Add(this.datesSwitch);
            this.fieldsGroupBox.Controls.Add(this.datesLabel);
            this.fieldsGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.fieldsGroupBox.Location = new System.Drawing.Point(13, 13);
            this.fieldsGroupBox.Name = "fieldsGroupBox";
            this.fieldsGroupBox.Size = new System.Drawing.Size(235, 102);
            this.fieldsGroupBox.TabIndex = 0;
            this.fieldsGroupBox.TabStop = false;
            this.fieldsGroupBox.Text = "Copy from the last slip";
            // 
            // clientLabel
            // 
            this.clientLabel.Location = new System.Drawing.Point(10, 24);
            this.clientLabel.Name = "clientLabel";
            this.clientLabel.Size = new System.Drawing.Size(150, 16);
            this.clientLabel.TabIndex = 0;
            this.clientLabel.Text = "Client and reference";
            // 
            // clientSwitch
            // 
            this.clientSwitch.Location = new System.Drawing.Point(181, 22);
            this.clientSwitch.Name = "clientSwitch";
            this.clientSwitch.Size = new System.Drawing.Size(40, 20);
            this.clientSwitch.TabIndex = 1;
            this.clientSwitch.UseVisualStyleBackColor = true;
            // 
            // activityLabel
            // 
            this.activityLabel.Location = new System.Drawing.Point(10, 50);
            this.activityLabel.Name = "activityLabel";
            this.activityLabel.Size = new System.Drawing.Size(150, 16);
            this.activityLabel.TabIndex = 2;
            this.activityLabel.Text = "Activity";
            // 
            // activitySwitch
            // 
            this.activitySwitch.Location = new System.Drawing.Point(181, 48);
            this.activitySwitch.Name = "activitySwitch";
            this.activitySwitch.Size = new System.Drawing.Size(40, 20);
            this.activitySwitch.TabIndex = 3;
            this.activitySwitch.UseVisualStyleBackColor = true;
            // 
            // datesLabel
            // 
            this.datesLabel.Location = new System.Drawing.Point(10, 76);
            this.datesLabel.Name = "datesLabel";
            this.datesLabel.Size = new System.Drawing.Size(150, 16);
            this.datesLabel.TabIndex = 4;
            this.datesLabel.Text = "Dates";
            // 
            // datesSwitch
            // 
            this.datesSwitch.Location = new System.Drawing.Point(181, 74);
            this.datesSwitch.Name = "datesSwitch";
            this.datesSwitch.Size = new System.Drawing.Size(40, 20);
            this.datesSwitch.TabIndex = 5;
            this.datesSwitch.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(173, 128);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.Location = new System.Drawing.Point(92, 128);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // CopySlipFieldsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(35)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(261, 160);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fieldsGroupBox);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopySlipFieldsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Slip Fields";
            this.Load += new System.EventHandler(this.CopySlipFieldsForm_Load);
            this.fieldsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox fieldsGroupBox;
        private System.Windows.Forms.Label clientLabel;
        private quaviVio.SwitchControl clientSwitch;
        private System.Windows.Forms.Label activityLabel;
        private quaviVio.SwitchControl activitySwitch;
        private System.Windows.Forms.Label datesLabel;
        private quaviVio.SwitchControl datesSwitch;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }
}
