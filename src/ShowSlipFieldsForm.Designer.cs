namespace quaviVio
{
    partial class ShowSlipFieldsForm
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
            this.referenceLabel = new System.Windows.Forms.Label();
            this.referenceSwitch = new quaviVio.SwitchControl();
            this.approvalLabel = new System.Windows.Forms.Label();
            this.approvalSwitch = new quaviVio.SwitchControl();
            this.timerLabel = new System.Windows.Forms.Label();
            this.timerSwitch = new quaviVio.SwitchControl();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.fieldsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldsGroupBox
            // 
            this.fieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsGroupBox.Controls.Add(this.referenceSwitch);
            this.fieldsGroupBox.Controls.Add(this.referenceLabel);
            this.fieldsGroupBox.Controls.Add(this.approvalSwitch);
            this.fieldsGroupBox.Controls.Add(this.approvalLabel);
            this.fieldsGroupBox.Controls.Add(this.timerSwitch);
            this.fieldsGroupBox.Controls.Add(this.timerLabel);
            this.fieldsGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(217)))));
            this.fieldsGroupBox.Location = new System.Drawing.Point(13, 13);
            this.fieldsGroupBox.Name = "fieldsGroupBox";
            this.fieldsGroupBox.Size = new System.Drawing.Size(235, 102);
            this.fieldsGroupBox.TabIndex = 0;
            this.fieldsGroupBox.TabStop = false;
            this.fieldsGroupBox.Text = "Show";
            // 
            // referenceLabel
            // 
            this.referenceLabel.Location = new System.Drawing.Point(10, 24);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(150, 16);
            this.referenceLabel.TabIndex = 0;
            this.referenceLabel.Text = "Reference column";
            // 
            // referenceSwitch
            // 
            this.referenceSwitch.Location = new System.Drawing.Point(181, 22);
            this.referenceSwitch.Name = "referenceSwitch";
            this.referenceSwitch.Size = new System.Drawing.Size(40, 20);
            this.referenceSwitch.TabIndex = 1;
            this.referenceSwitch.UseVisualStyleBackColor = true;
            // 
            // approvalLabel
            // 
            this.approvalLabel.Location = new System.Drawing.Point(10, 50);
            this.approvalLabel.Name = "approvalLabel";
            this.approvalLabel.Size = new System.Drawing.Size(150, 16);
            this.approvalLabel.TabIndex = 2;
            this.approvalLabel.Text = "Approval status column";
            // 
            // approvalSwitch
            // 
            this.approvalSwitch.Location = new System.Drawing.Point(181, 48);
            this.approvalSwitch.Name = "approvalSwitch";
            this.approvalSwitch.Size = new System.Drawing.Size(40, 20);
            this.approvalSwitch.TabIndex = 3;
            this.approvalSwitch.UseVisualStyleBackColor = true;
            // 
            // timerLabel
            // 
            this.timerLabel.Location = new System.Drawing.Point(10, 76);
            this.timerLabel.Name = "timerLabel";
            this.timerLabel.Size = new System.Drawing.Size(150, 16);
            this.timerLabel.TabIndex = 4;
            this.timerLabel.Text = "Timers";
            // 
            // timerSwitch
            // 
            this.timerSwitch.Location = new System.Drawing.Point(181, 74);
            this.timerSwitch.Name = "timerSwitch";
            this.timerSwitch.Size = new System.Drawing.Size(40, 20);
            this.timerSwitch.TabIndex = 5;
            this.timerSwitch.UseVisualStyleBackColor = true;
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
            // ShowSlipFieldsForm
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
            this.Name = "ShowSlipFieldsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show Slip Fields";
            this.Load += new System.EventHandler(this.ShowSlipFieldsForm_Load);
            this.fieldsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox fieldsGroupBox;
        private System.Windows.Forms.Label referenceLabel;
        private quaviVio.SwitchControl referenceSwitch;
        private System.Windows.Forms.Label approvalLabel;
        private quaviVio.SwitchControl approvalSwitch;
        private System.Windows.Forms.Label timerLabel;
        private quaviVio.SwitchControl timerSwitch;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }
}
