namespace quaviVio
{
    partial class SlipListForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipListForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.totalsProgressPanel = new System.Windows.Forms.Panel();
            this.totalsProgressBar = new System.Windows.Forms.ProgressBar();
            this.totalsLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.totalChargesLabel = new System.Windows.Forms.Label();
            this.totalHoursLabel = new System.Windows.Forms.Label();
            this.totalSlipsLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.totalAllRadioButton = new System.Windows.Forms.RadioButton();
            this.totalBillableRadioButton = new System.Windows.Forms.RadioButton();
            this.totalUnbillableRadioButton = new System.Windows.Forms.RadioButton();
            this.relativeDatePanel = new System.Windows.Forms.Panel();
            this.relativeDateRangeLabel = new System.Windows.Forms.Label();
            this.listView = new BrightIdeasSoftware.FastObjectListView();
            this.endDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.transIDColumn = new BrightIdeasSoftware.OLVColumn();
            this.statusColumn = new BrightIdeasSoftware.OLVColumn();
            this.userColumn = new BrightIdeasSoftware.OLVColumn();
            this.clientColumn = new BrightIdeasSoftware.OLVColumn();
            this.referenceColumn = new BrightIdeasSoftware.OLVColumn();
            this.activityColumn = new BrightIdeasSoftware.OLVColumn();
            this.descColumn = new BrightIdeasSoftware.OLVColumn();
            this.billingStatusColumn = new BrightIdeasSoftware.OLVColumn();
            this.timeColumn = new BrightIdeasSoftware.OLVColumn();
            this.valueColumn = new BrightIdeasSoftware.OLVColumn();
            this.createDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.panel9 = new System.Windows.Forms.Panel();
            this.dateRangePanel = new System.Windows.Forms.Panel();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.timeRadioButton = new System.Windows.Forms.RadioButton();
            this.expenseRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newButton = new System.Windows.Forms.ToolStripButton();
            this.duplicateButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTimerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timerOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.liveLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approveAllSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.approveAllSlipsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSendSlipSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sendSlipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.approvalMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approvedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.totalsProgressPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.relativeDatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView)).BeginInit();
            this.panel9.SuspendLayout();
            this.dateRangePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.approvalMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.totalsProgressPanel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.totalsLabel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label7);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.countLabel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label6);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.totalChargesLabel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.totalHoursLabel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.totalSlipsLabel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.relativeDatePanel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.listView);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel9);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.ContentPanel.ForeColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(674, 566);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(674, 566);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // totalsProgressPanel
            // 
            this.totalsProgressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalsProgressPanel.Controls.Add(this.totalsProgressBar);
            this.totalsProgressPanel.Location = new System.Drawing.Point(339, 533);
            this.totalsProgressPanel.Name = "totalsProgressPanel";
            this.totalsProgressPanel.Size = new System.Drawing.Size(300, 30);
            this.totalsProgressPanel.TabIndex = 28;
            // 
            // totalsProgressBar
            // 
            this.totalsProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.totalsProgressBar.Location = new System.Drawing.Point(7, 9);
            this.totalsProgressBar.Name = "totalsProgressBar";
            this.totalsProgressBar.Size = new System.Drawing.Size(286, 13);
            this.totalsProgressBar.TabIndex = 27;
            // 
            // totalsLabel
            // 
            this.totalsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.totalsLabel.Location = new System.Drawing.Point(5, 535);
            this.totalsLabel.Name = "totalsLabel";
            this.totalsLabel.Size = new System.Drawing.Size(40, 26);
            this.totalsLabel.TabIndex = 26;
            this.totalsLabel.Text = "Totals";
            this.totalsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(401, 535);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 26);
            this.label7.TabIndex = 25;
            this.label7.Text = "Hours";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.Location = new System.Drawing.Point(255, 535);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(82, 26);
            this.countLabel.TabIndex = 24;
            this.countLabel.Text = "Count";
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(501, 535);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 26);
            this.label6.TabIndex = 23;
            this.label6.Text = "Charges";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalChargesLabel
            // 
            this.totalChargesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalChargesLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalChargesLabel.ForeColor = System.Drawing.Color.White;
            this.totalChargesLabel.Location = new System.Drawing.Point(559, 535);
            this.totalChargesLabel.Name = "totalChargesLabel";
            this.totalChargesLabel.Size = new System.Drawing.Size(80, 26);
            this.totalChargesLabel.TabIndex = 22;
            this.totalChargesLabel.Text = "$1,000,000.00";
            this.totalChargesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalHoursLabel
            // 
            this.totalHoursLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalHoursLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalHoursLabel.ForeColor = System.Drawing.Color.White;
            this.totalHoursLabel.Location = new System.Drawing.Point(444, 535);
            this.totalHoursLabel.Name = "totalHoursLabel";
            this.totalHoursLabel.Size = new System.Drawing.Size(54, 26);
            this.totalHoursLabel.TabIndex = 21;
            this.totalHoursLabel.Text = "100.25";
            this.totalHoursLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalSlipsLabel
            // 
            this.totalSlipsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalSlipsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSlipsLabel.ForeColor = System.Drawing.Color.White;
            this.totalSlipsLabel.Location = new System.Drawing.Point(340, 535);
            this.totalSlipsLabel.Name = "totalSlipsLabel";
            this.totalSlipsLabel.Size = new System.Drawing.Size(54, 26);
            this.totalSlipsLabel.TabIndex = 20;
            this.totalSlipsLabel.Text = "10000";
            this.totalSlipsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.totalAllRadioButton);
            this.panel2.Controls.Add(this.totalBillableRadioButton);
            this.panel2.Controls.Add(this.totalUnbillableRadioButton);
            this.panel2.Location = new System.Drawing.Point(49, 535);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 26);
            this.panel2.TabIndex = 19;
            // 
            // totalAllRadioButton
            // 
            this.totalAllRadioButton.AutoSize = true;
            this.totalAllRadioButton.Location = new System.Drawing.Point(6, 4);
            this.totalAllRadioButton.Name = "totalAllRadioButton";
            this.totalAllRadioButton.Size = new System.Drawing.Size(36, 17);
            this.totalAllRadioButton.TabIndex = 14;
            this.totalAllRadioButton.TabStop = true;
            this.totalAllRadioButton.Text = "All";
            this.totalAllRadioButton.UseVisualStyleBackColor = true;
            this.totalAllRadioButton.CheckedChanged += new System.EventHandler(this.totalRadioButton_CheckedChanged);
            // 
            // totalBillableRadioButton
            // 
            this.totalBillableRadioButton.AutoSize = true;
            this.totalBillableRadioButton.Location = new System.Drawing.Point(62, 4);
            this.totalBillableRadioButton.Name = "totalBillableRadioButton";
            this.totalBillableRadioButton.Size = new System.Drawing.Size(58, 17);
            this.totalBillableRadioButton.TabIndex = 13;
            this.totalBillableRadioButton.TabStop = true;
            this.totalBillableRadioButton.Text = "Billable";
            this.totalBillableRadioButton.UseVisualStyleBackColor = true;
            this.totalBillableRadioButton.CheckedChanged += new System.EventHandler(this.totalRadioButton_CheckedChanged);
            // 
            // totalUnbillableRadioButton
            // 
            this.totalUnbillableRadioButton.AutoSize = true;
            this.totalUnbillableRadioButton.Location = new System.Drawing.Point(123, 4);
            this.totalUnbillableRadioButton.Name = "totalUnbillableRadioButton";
            this.totalUnbillableRadioButton.Size = new System.Drawing.Size(71, 17);
            this.totalUnbillableRadioButton.TabIndex = 12;
            this.totalUnbillableRadioButton.TabStop = true;
            this.totalUnbillableRadioButton.Text = "Unbillable";
            this.totalUnbillableRadioButton.UseVisualStyleBackColor = true;
            this.totalUnbillableRadioButton.CheckedChanged += new System.EventHandler(this.totalRadioButton_CheckedChanged);
            // 
            // relativeDatePanel
            // 
            this.relativeDatePanel.Controls.Add(this.relativeDateRangeLabel);
            this.relativeDatePanel.Location = new System.Drawing.Point(112, 8);
            this.relativeDatePanel.Name = "relativeDatePanel";
            this.relativeDatePanel.Size = new System.Drawing.Size(215, 27);
            this.relativeDatePanel.TabIndex = 17;
            this.relativeDatePanel.Visible = false;
            // 
            // relativeDateRangeLabel
            // 
            this.relativeDateRangeLabel.Location = new System.Drawing.Point(7, 6);
            this.relativeDateRangeLabel.Name = "relativeDateRangeLabel";
            this.relativeDateRangeLabel.Size = new System.Drawing.Size(193, 14);
            this.relativeDateRangeLabel.TabIndex = 13;
            this.relativeDateRangeLabel.Text = "12/12/19 - 12/12/19";
            // 
            // listView
            // 
            this.listView.AllColumns.Add(this.endDateColumn);
            this.listView.AllColumns.Add(this.transIDColumn);
            this.listView.AllColumns.Add(this.statusColumn);
            this.listView.AllColumns.Add(this.userColumn);
            this.listView.AllColumns.Add(this.clientColumn);
            this.listView.AllColumns.Add(this.referenceColumn);
            this.listView.AllColumns.Add(this.activityColumn);
            this.listView.AllColumns.Add(this.descColumn);
            this.listView.AllColumns.Add(this.billingStatusColumn);
            this.listView.AllColumns.Add(this.timeColumn);
            this.listView.AllColumns.Add(this.valueColumn);
            this.listView.AllColumns.Add(this.createDateColumn);
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.CellEditUseWholeCell = false;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.endDateColumn,
            this.transIDColumn,
            this.statusColumn,
            this.userColumn,
            this.clientColumn,
            this.referenceColumn,
            this.activityColumn,
            this.descColumn,
            this.billingStatusColumn,
            this.timeColumn,
            this.valueColumn,
            this.createDateColumn});
            this.listView.Cursor = System.Windows.Forms.Cursors.Default;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 40);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.ModelDialog;
            this.listView.ShowGroups = false;
            this.listView.Size = new System.Drawing.Size(640, 491);
            this.listView.TabIndex = 7;
            this.listView.UseCellFormatEvents = true;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.UseFilterIndicator = true;
            this.listView.UseFiltering = true;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.AfterSorting += new System.EventHandler<BrightIdeasSoftware.AfterSortingEventArgs>(this.listView_AfterSorting);
            this.listView.BeforeSorting += new System.EventHandler<BrightIdeasSoftware.BeforeSortingEventArgs>(this.listView_BeforeSorting);
            this.listView.ColumnRightClick += new BrightIdeasSoftware.ColumnRightClickEventHandler(this.listView_ColumnRightClick);
            this.listView.Filter += new System.EventHandler<BrightIdeasSoftware.FilterEventArgs>(this.listView_Filter);
            this.listView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.listView_FormatCell);
            this.listView.SelectionChanged += new System.EventHandler(this.listView_SelectionChanged);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // endDateColumn
            // 
            this.endDateColumn.AspectName = "SlipListDate";
            this.endDateColumn.AspectToStringFormat = "{0:d}";
            this.endDateColumn.Groupable = false;
            this.endDateColumn.Hideable = false;
            this.endDateColumn.IsEditable = false;
            this.endDateColumn.Text = "Date";
            this.endDateColumn.UseFiltering = false;
            this.endDateColumn.Width = 70;
            // 
            // transIDColumn
            // 
            this.transIDColumn.AspectName = "TransID";
            this.transIDColumn.Groupable = false;
            this.transIDColumn.Hideable = false;
            this.transIDColumn.Text = "ID";
            this.transIDColumn.UseFiltering = false;
            this.transIDColumn.Width = 54;
            // 
            // statusColumn
            // 
            this.statusColumn.AspectName = "StatusName";
            this.statusColumn.Groupable = false;
            this.statusColumn.IsEditable = false;
            this.statusColumn.Text = "S";
            this.statusColumn.Width = 26;
            // 
            // userColumn
            // 
            this.userColumn.AspectName = "UserNickName";
            this.userColumn.Groupable = false;
            this.userColumn.IsEditable = false;
            this.userColumn.Text = "User";
            this.userColumn.Width = 80;
            // 
            // clientColumn
            // 
            this.clientColumn.AspectName = "ClientNickName";
            this.clientColumn.Groupable = false;
            this.clientColumn.IsEditable = false;
            this.clientColumn.Text = "Client";
            this.clientColumn.Width = 100;
            // 
            // referenceColumn
            // 
            this.referenceColumn.AspectName = "ReferenceNickName";
            this.referenceColumn.Groupable = false;
            this.referenceColumn.IsEditable = false;
            this.referenceColumn.Text = "Reference";
            this.referenceColumn.Width = 80;
            // 
            // activityColumn
            // 
            this.activityColumn.AspectName = "ActivityNickName";
            this.activityColumn.Groupable = false;
            this.activityColumn.IsEditable = false;
            this.activityColumn.Text = "Activity";
            this.activityColumn.Width = 90;
            // 
            // descColumn
            // 
            this.descColumn.AspectName = "Desc";
            this.descColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.descColumn.Text = "Description";
            this.descColumn.UseFiltering = false;
            this.descColumn.Width = 90;
            // 
            // billingStatusColumn
            // 
            this.billingStatusColumn.AspectName = "BillingStatusName";
            this.billingStatusColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.billingStatusColumn.Text = "Billing Status";
            this.billingStatusColumn.Width = 80;
            // 
            // timeColumn
            // 
            this.timeColumn.AspectName = "Time";
            this.timeColumn.Hideable = false;
            this.timeColumn.IsEditable = false;
            this.timeColumn.Text = "Time";
            this.timeColumn.UseFiltering = false;
            this.timeColumn.Width = 90;
            // 
            // valueColumn
            // 
            this.valueColumn.AspectName = "ValueString";
            this.valueColumn.FillsFreeSpace = true;
            this.valueColumn.IsEditable = false;
            this.valueColumn.Text = "Value";
            this.valueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.valueColumn.UseFiltering = false;
            this.valueColumn.Width = 70;
            // 
            // createDateColumn
            // 
            this.createDateColumn.AspectName = "CreateDate";
            this.createDateColumn.Hideable = false;
            this.createDateColumn.IsEditable = false;
            this.createDateColumn.Searchable = false;
            this.createDateColumn.Sortable = false;
            this.createDateColumn.Text = "Create Date";
            this.createDateColumn.UseFiltering = false;
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.dateRangePanel);
            this.panel9.Controls.Add(this.filterComboBox);
            this.panel9.Controls.Add(this.panel1);
            this.panel9.Controls.Add(this.label1);
            this.panel9.Location = new System.Drawing.Point(4, 5);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(636, 31);
            this.panel9.TabIndex = 6;
            // 
            // dateRangePanel
            // 
            this.dateRangePanel.Controls.Add(this.endDateTimePicker);
            this.dateRangePanel.Controls.Add(this.startDateTimePicker);
            this.dateRangePanel.Location = new System.Drawing.Point(107, 2);
            this.dateRangePanel.Name = "dateRangePanel";
            this.dateRangePanel.Size = new System.Drawing.Size(215, 27);
            this.dateRangePanel.TabIndex = 16;
            this.dateRangePanel.Visible = false;
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(112, 3);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(96, 20);
            this.endDateTimePicker.TabIndex = 3;
            this.endDateTimePicker.Value = new System.DateTime(2018, 12, 17, 10, 45, 0, 0);
            this.endDateTimePicker.ValueChanged += new System.EventHandler(this.filter_ValueChanged);
            this.endDateTimePicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endDateTimePicker_KeyPress);
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(7, 3);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(96, 20);
            this.startDateTimePicker.TabIndex = 2;
            this.startDateTimePicker.ValueChanged += new System.EventHandler(this.filter_ValueChanged);
            this.startDateTimePicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.startDateTimePicker_KeyPress);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.FormattingEnabled = true;
            this.filterComboBox.Items.AddRange(new object[] {
            "No Date Filter",
            "Date Range",
            "Today",
            "This Week",
            "This Month"});
            this.filterComboBox.Location = new System.Drawing.Point(6, 4);
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(97, 21);
            this.filterComboBox.TabIndex = 1;
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.allRadioButton);
            this.panel1.Controls.Add(this.timeRadioButton);
            this.panel1.Controls.Add(this.expenseRadioButton);
            this.panel1.Location = new System.Drawing.Point(425, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 26);
            this.panel1.TabIndex = 14;
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(12, 5);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(36, 17);
            this.allRadioButton.TabIndex = 14;
            this.allRadioButton.TabStop = true;
            this.allRadioButton.Text = "All";
            this.allRadioButton.UseVisualStyleBackColor = true;
            this.allRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // timeRadioButton
            // 
            this.timeRadioButton.AutoSize = true;
            this.timeRadioButton.Location = new System.Drawing.Point(66, 5);
            this.timeRadioButton.Name = "timeRadioButton";
            this.timeRadioButton.Size = new System.Drawing.Size(48, 17);
            this.timeRadioButton.TabIndex = 13;
            this.timeRadioButton.TabStop = true;
            this.timeRadioButton.Text = "Time";
            this.timeRadioButton.UseVisualStyleBackColor = true;
            this.timeRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // expenseRadioButton
            // 
            this.expenseRadioButton.AutoSize = true;
            this.expenseRadioButton.Location = new System.Drawing.Point(123, 5);
            this.expenseRadioButton.Name = "expenseRadioButton";
            this.expenseRadioButton.Size = new System.Drawing.Size(66, 17);
            this.expenseRadioButton.TabIndex = 12;
            this.expenseRadioButton.TabStop = true;
            this.expenseRadioButton.Text = "Expense";
            this.expenseRadioButton.UseVisualStyleBackColor = true;
            this.expenseRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(375, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "Slip Type";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newButton,
            this.duplicateButton,
            this.editButton,
            this.deleteButton,
            this.printButton});
            this.toolStrip1.Location = new System.Drawing.Point(643, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(31, 566);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newButton
            // 
            this.newButton.BackColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newButton.Image = ((System.Drawing.Image)(resources.GetObject("newButton.Image")));
            this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(29, 28);
            this.newButton.Text = "toolStripButton1";
            this.newButton.ToolTipText = "New";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // duplicateButton
            // 
            this.duplicateButton.BackColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.duplicateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateButton.Image = ((System.Drawing.Image)(resources.GetObject("duplicateButton.Image")));
            this.duplicateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateButton.Name = "duplicateButton";
            this.duplicateButton.Size = new System.Drawing.Size(29, 28);
            this.duplicateButton.Text = "toolStripButton2";
            this.duplicateButton.ToolTipText = "Duplicate";
            this.duplicateButton.Click += new System.EventHandler(this.duplicateButton_Click);
            // 
            // editButton
            // 
            this.editButton.BackColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(29, 28);
            this.editButton.Text = "toolStripButton3";
            this.editButton.ToolTipText = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.BackColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(29, 28);
            this.deleteButton.Text = "toolStripButton4";
            this.deleteButton.ToolTipText = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.FromArgb(255, 243, 217);
            this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printButton.Image = global::quaviVio.Properties.Resources.print;
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(29, 28);
            this.printButton.Text = "toolStripButton4";
            this.printButton.ToolTipText = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.duplicateMenuItem,
            this.editMenuItem,
            this.deleteMenuItem,
            this.printMenuItem,
            this.toolStripTimerSeparator,
            this.timerOnOffMenuItem,
            this.toolStripSeparator2,
            this.liveLinkMenuItem,
            this.approveAllSeparator,
            this.approveAllSlipsMenuItem,
            this.toolStripSendSlipSeparator,
            this.sendSlipMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(195, 226);
            // 
            // newMenuItem
            // 
            this.newMenuItem.Image = global::quaviVio.Properties.Resources.plus;
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newMenuItem.Size = new System.Drawing.Size(194, 22);
            this.newMenuItem.Tag = "1";
            this.newMenuItem.Text = "New";
            this.newMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // duplicateMenuItem
            // 
            this.duplicateMenuItem.Image = global::quaviVio.Properties.Resources.clone;
            this.duplicateMenuItem.Name = "duplicateMenuItem";
            this.duplicateMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.duplicateMenuItem.Size = new System.Drawing.Size(194, 22);
            this.duplicateMenuItem.Tag = "2";
            this.duplicateMenuItem.Text = "Duplicate";
            this.duplicateMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = global::quaviVio.Properties.Resources.edit;
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.editMenuItem.Size = new System.Drawing.Size(194, 22);
            this.editMenuItem.Tag = "3";
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = global::quaviVio.Properties.Resources.trash;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.deleteMenuItem.Size = new System.Drawing.Size(194, 22);
            this.deleteMenuItem.Tag = "4";
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = global::quaviVio.Properties.Resources.print;
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printMenuItem.Size = new System.Drawing.Size(194, 22);
            this.printMenuItem.Tag = "7";
            this.printMenuItem.Text = "Print";
            this.printMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // toolStripTimerSeparator
            // 
            this.toolStripTimerSeparator.Name = "toolStripTimerSeparator";
            this.toolStripTimerSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // timerOnOffMenuItem
            // 
            this.timerOnOffMenuItem.Name = "timerOnOffMenuItem";
            this.timerOnOffMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.timerOnOffMenuItem.Size = new System.Drawing.Size(194, 22);
            this.timerOnOffMenuItem.Tag = "5";
            this.timerOnOffMenuItem.Text = "Timer On/Off";
            this.timerOnOffMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // liveLinkMenuItem
            // 
            this.liveLinkMenuItem.CheckOnClick = true;
            this.liveLinkMenuItem.Name = "liveLinkMenuItem";
            this.liveLinkMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.liveLinkMenuItem.Size = new System.Drawing.Size(194, 22);
            this.liveLinkMenuItem.Tag = "6";
            this.liveLinkMenuItem.Text = "Link With Entry";
            this.liveLinkMenuItem.ToolTipText = "Link With Entry updates the entry screen when changing the list selection.\r\n\r\nNOTE: Changes made on the entry screen will automatically be saved when changing the list selection.";
            this.liveLinkMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // approveAllSeparator
            // 
            this.approveAllSeparator.Name = "approveAllSeparator";
            this.approveAllSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // approveAllSlipsMenuItem
            // 
            this.approveAllSlipsMenuItem.Name = "approveAllSlipsMenuItem";
            this.approveAllSlipsMenuItem.Size = new System.Drawing.Size(194, 22);
            this.approveAllSlipsMenuItem.Tag = "8";
            this.approveAllSlipsMenuItem.Text = "Approve All Slips";
            this.approveAllSlipsMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // toolStripSendSlipSeparator
            // 
            this.toolStripSendSlipSeparator.Name = "toolStripSendSlipSeparator";
            this.toolStripSendSlipSeparator.Size = new System.Drawing.Size(191, 6);
            this.toolStripSendSlipSeparator.Visible = false;
            // 
            // sendSlipMenuItem
            // 
            this.sendSlipMenuItem.Name = "sendSlipMenuItem";
            this.sendSlipMenuItem.Size = new System.Drawing.Size(194, 22);
            this.sendSlipMenuItem.Tag = "9";
            this.sendSlipMenuItem.Text = "Send Slip";
            this.sendSlipMenuItem.Visible = false;
            this.sendSlipMenuItem.Click += new System.EventHandler(this.popupMenu_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.LocalReport.DisplayName = "Slip x report";
            this.reportViewer.LocalReport.ReportEmbeddedResource = "SlipListingReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ServerReport.BearerToken = null;
            this.reportViewer.Size = new System.Drawing.Size(396, 246);
            this.reportViewer.TabIndex = 0;
            // 
            // approvalMenuStrip
            // 
            this.approvalMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pendingMenuItem,
            this.approvedMenuItem,
            this.rejectedMenuItem});
            this.approvalMenuStrip.Name = "approvalMenuStrip";
            this.approvalMenuStrip.Size = new System.Drawing.Size(127, 70);
            // 
            // pendingMenuItem
            // 
            this.pendingMenuItem.Name = "pendingMenuItem";
            this.pendingMenuItem.Size = new System.Drawing.Size(126, 22);
            this.pendingMenuItem.Text = "Pending";
            this.pendingMenuItem.Click += new System.EventHandler(this.ApprovalMenu_Click);
            // 
            // approvedMenuItem
            // 
            this.approvedMenuItem.Name = "approvedMenuItem";
            this.approvedMenuItem.Size = new System.Drawing.Size(126, 22);
            this.approvedMenuItem.Text = "Approved";
            this.approvedMenuItem.Click += new System.EventHandler(this.ApprovalMenu_Click);
            // 
            // rejectedMenuItem
            // 
            this.rejectedMenuItem.Name = "rejectedMenuItem";
            this.rejectedMenuItem.Size = new System.Drawing.Size(126, 22);
            this.rejectedMenuItem.Text = "Rejected";
            this.rejectedMenuItem.Click += new System.EventHandler(this.ApprovalMenu_Click);
            // 
            // SlipListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(65, 97, 35);
            this.ClientSize = new System.Drawing.Size(674, 566);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.toolStripContainer1);
            this.MinimumSize = new System.Drawing.Size(664, 290);
            this.Name = "SlipListForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slips List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SlipListForm_FormClosing);
            this.Load += new System.EventHandler(this.SlipListForm_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.totalsProgressPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.relativeDatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listView)).EndInit();
            this.panel9.ResumeLayout(false);
            this.dateRangePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.approvalMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripButton duplicateButton;
        private System.Windows.Forms.ToolStripButton editButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton timeRadioButton;
        private System.Windows.Forms.RadioButton expenseRadioButton;
        private BrightIdeasSoftware.FastObjectListView listView;
        private BrightIdeasSoftware.OLVColumn endDateColumn;
        private BrightIdeasSoftware.OLVColumn userColumn;
        private BrightIdeasSoftware.OLVColumn clientColumn;
        private BrightIdeasSoftware.OLVColumn referenceColumn;
        private BrightIdeasSoftware.OLVColumn activityColumn;
        private BrightIdeasSoftware.OLVColumn timeColumn;
        private BrightIdeasSoftware.OLVColumn valueColumn;
        private System.Windows.Forms.Panel relativeDatePanel;
        private System.Windows.Forms.Label relativeDateRangeLabel;
        private System.Windows.Forms.Panel dateRangePanel;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.ComboBox filterComboBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripTimerSeparator;
        private System.Windows.Forms.ToolStripMenuItem timerOnOffMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem liveLinkMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton totalAllRadioButton;
        private System.Windows.Forms.RadioButton totalBillableRadioButton;
        private System.Windows.Forms.RadioButton totalUnbillableRadioButton;
        private System.Windows.Forms.Label totalsLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label totalChargesLabel;
        private System.Windows.Forms.Label totalHoursLabel;
        private System.Windows.Forms.Label totalSlipsLabel;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private BrightIdeasSoftware.OLVColumn transIDColumn;
        private BrightIdeasSoftware.OLVColumn statusColumn;
        private System.Windows.Forms.ContextMenuStrip approvalMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem pendingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approvedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rejectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approveAllSlipsMenuItem;
        private System.Windows.Forms.ToolStripSeparator approveAllSeparator;
        private BrightIdeasSoftware.OLVColumn createDateColumn;
        private System.Windows.Forms.ProgressBar totalsProgressBar;
        private System.Windows.Forms.Panel totalsProgressPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSendSlipSeparator;
        private System.Windows.Forms.ToolStripMenuItem sendSlipMenuItem;
        private BrightIdeasSoftware.OLVColumn descColumn;
        private BrightIdeasSoftware.OLVColumn billingStatusColumn;
    }
}
