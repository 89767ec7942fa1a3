namespace ValneLix
{
    partial class LanlafenAccChartConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSelectedChart = new System.Windows.Forms.Label();
            this.txtSelectedChart = new System.Windows.Forms.TextBox();
            this.btnSelectChart = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblChartType = new System.Windows.Forms.Label();
            this.cmbChartType = new System.Windows.Forms.ComboBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.pageAcc = new System.Windows.Forms.TabPage();
            this.btnAccDiagramsMng = new System.Windows.Forms.Button();
            this.pageUserReports = new System.Windows.Forms.TabPage();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnRunUserReports = new System.Windows.Forms.Button();
            this.btnChartOptions = new System.Windows.Forms.Button();
            this.btnParameterValues = new System.Windows.Forms.Button();
            this.btnManageUserReports = new System.Windows.Forms.Button();
            this.btnSelectUserReport = new System.Windows.Forms.Button();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtUserReportName = new System.Windows.Forms.TextBox();
            this.pageRatio = new System.Windows.Forms.TabPage();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.rdSeason = new System.Windows.Forms.RadioButton();
            this.rdMounth = new System.Windows.Forms.RadioButton();
            this.rdDaily = new System.Windows.Forms.RadioButton();
            this.lblDataDisplay = new System.Windows.Forms.Label();
            this.numPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.btnSelectRatio = new System.Windows.Forms.Button();
            this.lblSelectedRatio = new System.Windows.Forms.Label();
            this.txtSelectedRatio = new System.Windows.Forms.TextBox();
            this.pageMerchPerform = new System.Windows.Forms.TabPage();
            this.lblMerchCode = new System.Windows.Forms.Label();
            this.txtMerchCode = new System.Windows.Forms.TextBox();
            this.btnSelectMerch = new System.Windows.Forms.Button();
            this.lblMerchName = new System.Windows.Forms.Label();
            this.txtMerchName = new System.Windows.Forms.TextBox();
            this.pageMerchSaleComparison = new System.Windows.Forms.TabPage();
            this.chkAmount = new System.Windows.Forms.CheckBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grdSelectedMerchs = new System.Windows.Forms.DataGridView();
            this.clmnMerchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnMerchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numDecimalPointAcc = new System.Windows.Forms.NumericUpDown();
            this.lblDecimalPoint = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.numericUpdate = new System.Windows.Forms.NumericUpDown();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.chkUpdateTime = new System.Windows.Forms.CheckBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.rdDrillDown = new System.Windows.Forms.RadioButton();
            this.tab.SuspendLayout();
            this.pageAcc.SuspendLayout();
            this.pageUserReports.SuspendLayout();
            this.pageRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).BeginInit();
            this.pageMerchPerform.SuspendLayout();
            this.pageMerchSaleComparison.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedMerchs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimalPointAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedChart
            // 
            this.lblSelectedChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedChart.AutoSize = true;
            this.lblSelectedChart.Location = new System.Drawing.Point(663, 15);
            this.lblSelectedChart.Name = "lblSelectedChart";
            this.lblSelectedChart.Size = new System.Drawing.Size(38, 13);
            this.lblSelectedChart.TabIndex = 0;
            this.lblSelectedChart.Text = "نمودار:";
            // 
            // txtSelectedChart
            // 
            this.txtSelectedChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedChart.Location = new System.Drawing.Point(46, 12);
            this.txtSelectedChart.Name = "txtSelectedChart";
            this.txtSelectedChart.ReadOnly = true;
            this.txtSelectedChart.Size = new System.Drawing.Size(606, 21);
            this.txtSelectedChart.TabIndex = 1;
            // 
            // btnSelectChart
            // 
            this.btnSelectChart.Location = new System.Drawing.Point(6, 11);
            this.btnSelectChart.Name = "btnSelectChart";
            this.btnSelectChart.Size = new System.Drawing.Size(34, 23);
            this.btnSelectChart.TabIndex = 2;
            this.btnSelectChart.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectChart, "انتخاب نمودار");
            this.btnSelectChart.UseVisualStyleBackColor = true;
            this.btnSelectChart.Click += new System.EventHandler(this.btnSelectChart_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(89, 401);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تأیید";
            this.toolTip.SetToolTip(this.btnOK, "تأیید");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(8, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            this.toolTip.SetToolTip(this.btnCancel, "انصراف");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblChartType
            // 
            this.lblChartType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChartType.AutoSize = true;
            this.lblChartType.Location = new System.Drawing.Point(697, 15);
            this.lblChartType.Name = "lblChartType";
            this.lblChartType.Size = new System.Drawing.Size(26, 13);
            this.lblChartType.TabIndex = 0;
            this.lblChartType.Text = "نوع:";
            // 
            // cmbChartType
            // 
            this.cmbChartType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartType.FormattingEnabled = true;
            this.cmbChartType.Location = new System.Drawing.Point(12, 12);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Size = new System.Drawing.Size(679, 21);
            this.cmbChartType.TabIndex = 1;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Controls.Add(this.pageAcc);
            this.tab.Controls.Add(this.pageUserReports);
            this.tab.Controls.Add(this.pageRatio);
            this.tab.Controls.Add(this.pageMerchPerform);
            this.tab.Controls.Add(this.pageMerchSaleComparison);
            this.tab.Location = new System.Drawing.Point(12, 140);
            this.tab.Name = "tab";
            this.tab.RightToLeftLayout = true;
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(715, 253);
            this.tab.TabIndex = 3;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // pageAcc
            // 
            this.pageAcc.Controls.Add(this.btnAccDiagramsMng);
            this.pageAcc.Controls.Add(this.btnSelectChart);
            this.pageAcc.Controls.Add(this.lblSelectedChart);
            this.pageAcc.Controls.Add(this.txtSelectedChart);
            this.pageAcc.Location = new System.Drawing.Point(4, 22);
            this.pageAcc.Name = "pageAcc";
            this.pageAcc.Padding = new System.Windows.Forms.Padding(3);
            this.pageAcc.Size = new System.Drawing.Size(707, 227);
            this.pageAcc.TabIndex = 0;
            this.pageAcc.Text = "نمودارهای حسابداری";
            this.pageAcc.UseVisualStyleBackColor = true;
            // 
            // btnAccDiagramsMng
            // 
            this.btnAccDiagramsMng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccDiagramsMng.Location = new System.Drawing.Point(450, 39);
            this.btnAccDiagramsMng.Name = "btnAccDiagramsMng";
            this.btnAccDiagramsMng.Size = new System.Drawing.Size(202, 23);
            this.btnAccDiagramsMng.TabIndex = 3;
            this.btnAccDiagramsMng.Text = "مدیریت نمودارهای حسابداری";
            this.btnAccDiagramsMng.UseVisualStyleBackColor = true;
            this.btnAccDiagramsMng.Click += new System.EventHandler(this.btnAccDiagramsMng_Click);
            // 
            // pageUserReports
            // 
            this.pageUserReports.Controls.Add(this.lblTitle);
            this.pageUserReports.Controls.Add(this.txtTitle);
            this.pageUserReports.Controls.Add(this.btnRunUserReports);
            this.pageUserReports.Controls.Add(this.btnChartOptions);
            this.pageUserReports.Controls.Add(this.btnParameterValues);
            this.pageUserReports.Controls.Add(this.btnManageUserReports);
            this.pageUserReports.Controls.Add(this.btnSelectUserReport);
            this.pageUserReports.Controls.Add(this.lblReport);
            this.pageUserReports.Controls.Add(this.txtUserReportName);
            this.pageUserReports.Location = new System.Drawing.Point(4, 22);
            this.pageUserReports.Name = "pageUserReports";
            this.pageUserReports.Padding = new System.Windows.Forms.Padding(3);
            this.pageUserReports.Size = new System.Drawing.Size(707, 227);
            this.pageUserReports.TabIndex = 3;
            this.pageUserReports.Text = "نمودارهای گزارشات سفارشی کاربر";
            this.pageUserReports.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(662, 41);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 13);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "عنوان:";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(6, 38);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(645, 21);
            this.txtTitle.TabIndex = 4;
            // 
            // btnRunUserReports
            // 
            this.btnRunUserReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRunUserReports.Location = new System.Drawing.Point(449, 154);
            this.btnRunUserReports.Name = "btnRunUserReports";
            this.btnRunUserReports.Size = new System.Drawing.Size(202, 23);
            this.btnRunUserReports.TabIndex = 8;
            this.btnRunUserReports.Text = "گزارشات سفارشی کاربر";
            this.btnRunUserReports.UseVisualStyleBackColor = true;
            this.btnRunUserReports.Click += new System.EventHandler(this.btnRunUserReports_Click);
            // 
            // btnChartOptions
            // 
            this.btnChartOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartOptions.Location = new System.Drawing.Point(449, 94);
            this.btnChartOptions.Name = "btnChartOptions";
            this.btnChartOptions.Size = new System.Drawing.Size(202, 23);
            this.btnChartOptions.TabIndex = 6;
            this.btnChartOptions.Text = "پیکربندی نمودار";
            this.btnChartOptions.UseVisualStyleBackColor = true;
            this.btnChartOptions.Click += new System.EventHandler(this.btnChartOptions_Click);
            // 
            // btnParameterValues
            // 
            this.btnParameterValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParameterValues.Location = new System.Drawing.Point(449, 65);
            this.btnParameterValues.Name = "btnParameterValues";
            this.btnParameterValues.Size = new System.Drawing.Size(202, 23);
            this.btnParameterValues.TabIndex = 5;
            this.btnParameterValues.Text = "مقادیر پارامترها";
            this.btnParameterValues.UseVisualStyleBackColor = true;
            this.btnParameterValues.Click += new System.EventHandler(this.btnParameterValues_Click);
            // 
            // btnManageUserReports
            // 
            this.btnManageUserReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageUserReports.Location = new System.Drawing.Point(449, 125);
            this.btnManageUserReports.Name = "btnManageUserReports";
            this.btnManageUserReports.Size = new System.Drawing.Size(202, 23);
            this.btnManageUserReports.TabIndex = 7;
            this.btnManageUserReports.Text = "مدیریت گزارشات سفارشی کاربر";
            this.btnManageUserReports.UseVisualStyleBackColor = true;
            this.btnManageUserReports.Click += new System.EventHandler(this.btnManageUserReports_Click);
            // 
            // btnSelectUserReport
            // 
            this.btnSelectUserReport.Location = new System.Drawing.Point(6, 11);
            this.btnSelectUserReport.Name = "btnSelectUserReport";
            this.btnSelectUserReport.Size = new System.Drawing.Size(34, 23);
            this.btnSelectUserReport.TabIndex = 2;
            this.btnSelectUserReport.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectUserReport, "انتخاب گزارش");
            this.btnSelectUserReport.UseVisualStyleBackColor = true;
            this.btnSelectUserReport.Click += new System.EventHandler(this.btnSelectUserReport_Click);
            // 
            // lblReport
            // 
            this.lblReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReport.AutoSize = true;
            this.lblReport.Location = new System.Drawing.Point(662, 15);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(41, 13);
            this.lblReport.TabIndex = 0;
            this.lblReport.Text = "گزارش:";
            // 
            // txtUserReportName
            // 
            this.txtUserReportName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserReportName.Location = new System.Drawing.Point(46, 12);
            this.txtUserReportName.Name = "txtUserReportName";
            this.txtUserReportName.ReadOnly = true;
            this.txtUserReportName.Size = new System.Drawing.Size(605, 21);
            this.txtUserReportName.TabIndex = 1;
            // 
            // pageRatio
            // 
            this.pageRatio.Controls.Add(this.rdDrillDown);
            this.pageRatio.Controls.Add(this.chkDaily);
            this.pageRatio.Controls.Add(this.rdSeason);
            this.pageRatio.Controls.Add(this.rdMounth);
            this.pageRatio.Controls.Add(this.rdDaily);
            this.pageRatio.Controls.Add(this.lblDataDisplay);
            this.pageRatio.Controls.Add(this.numPeriod);
            this.pageRatio.Controls.Add(this.lblPeriod);
            this.pageRatio.Controls.Add(this.btnSelectRatio);
            this.pageRatio.Controls.Add(this.lblSelectedRatio);
            this.pageRatio.Controls.Add(this.txtSelectedRatio);
            this.pageRatio.Location = new System.Drawing.Point(4, 22);
            this.pageRatio.Name = "pageRatio";
            this.pageRatio.Padding = new System.Windows.Forms.Padding(3);
            this.pageRatio.Size = new System.Drawing.Size(707, 227);
            this.pageRatio.TabIndex = 4;
            this.pageRatio.Text = "نمودار روند شاخص هوش تجاری";
            this.pageRatio.UseVisualStyleBackColor = true;
            // 
            // chkDaily
            // 
            this.chkDaily.AutoSize = true;
            this.chkDaily.Location = new System.Drawing.Point(175, 56);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(97, 17);
            this.chkDaily.TabIndex = 15;
            this.chkDaily.Text = "در دوره محاسبه";
            this.chkDaily.UseVisualStyleBackColor = true;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
            // 
            // rdSeason
            // 
            this.rdSeason.AutoSize = true;
            this.rdSeason.Location = new System.Drawing.Point(388, 54);
            this.rdSeason.Name = "rdSeason";
            this.rdSeason.Size = new System.Drawing.Size(54, 17);
            this.rdSeason.TabIndex = 14;
            this.rdSeason.TabStop = true;
            this.rdSeason.Text = "فصلی";
            this.rdSeason.UseVisualStyleBackColor = true;
            this.rdSeason.CheckedChanged += new System.EventHandler(this.rdSeason_CheckedChanged);
            // 
            // rdMounth
            // 
            this.rdMounth.AutoSize = true;
            this.rdMounth.Location = new System.Drawing.Point(458, 54);
            this.rdMounth.Name = "rdMounth";
            this.rdMounth.Size = new System.Drawing.Size(54, 17);
            this.rdMounth.TabIndex = 12;
            this.rdMounth.TabStop = true;
            this.rdMounth.Text = "ماهانه";
            this.rdMounth.UseVisualStyleBackColor = true;
            this.rdMounth.CheckedChanged += new System.EventHandler(this.rdMounth_CheckedChanged);
            // 
            // rdDaily
            // 
            this.rdDaily.AutoSize = true;
            this.rdDaily.Location = new System.Drawing.Point(528, 54);
            this.rdDaily.Name = "rdDaily";
            this.rdDaily.Size = new System.Drawing.Size(50, 17);
            this.rdDaily.TabIndex = 11;
            this.rdDaily.TabStop = true;
            this.rdDaily.Text = "روزانه";
            this.rdDaily.UseVisualStyleBackColor = true;
            this.rdDaily.CheckedChanged += new System.EventHandler(this.rdDaily_CheckedChanged);
            // 
            // lblDataDisplay
            // 
            this.lblDataDisplay.AutoSize = true;
            this.lblDataDisplay.Location = new System.Drawing.Point(586, 56);
            this.lblDataDisplay.Name = "lblDataDisplay";
            this.lblDataDisplay.Size = new System.Drawing.Size(119, 13);
            this.lblDataDisplay.TabIndex = 10;
            this.lblDataDisplay.Text = "نحوۀ نمایش مقادیر تاریخ:";
            // 
            // numPeriod
            // 
            this.numPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numPeriod.Location = new System.Drawing.Point(534, 89);
            this.numPeriod.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numPeriod.Name = "numPeriod";
            this.numPeriod.Size = new System.Drawing.Size(68, 21);
            this.numPeriod.TabIndex = 8;
            this.numPeriod.ValueChanged += new System.EventHandler(this.numPeriod_ValueChanged);
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(608, 91);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(93, 13);
            this.lblPeriod.TabIndex = 7;
            this.lblPeriod.Text = "دورۀ نمایش نمودار:";
            // 
            // btnSelectRatio
            // 
            this.btnSelectRatio.Location = new System.Drawing.Point(6, 11);
            this.btnSelectRatio.Name = "btnSelectRatio";
            this.btnSelectRatio.Size = new System.Drawing.Size(34, 23);
            this.btnSelectRatio.TabIndex = 5;
            this.btnSelectRatio.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectRatio, "انتخاب نسبت مالی");
            this.btnSelectRatio.UseVisualStyleBackColor = true;
            this.btnSelectRatio.Click += new System.EventHandler(this.btnSelectRatio_Click);
            // 
            // lblSelectedRatio
            // 
            this.lblSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedRatio.AutoSize = true;
            this.lblSelectedRatio.Location = new System.Drawing.Point(662, 15);
            this.lblSelectedRatio.Name = "lblSelectedRatio";
            this.lblSelectedRatio.Size = new System.Drawing.Size(45, 13);
            this.lblSelectedRatio.TabIndex = 3;
            this.lblSelectedRatio.Text = "شاخص:";
            // 
            // txtSelectedRatio
            // 
            this.txtSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedRatio.Location = new System.Drawing.Point(46, 12);
            this.txtSelectedRatio.Name = "txtSelectedRatio";
            this.txtSelectedRatio.ReadOnly = true;
            this.txtSelectedRatio.Size = new System.Drawing.Size(605, 21);
            this.txtSelectedRatio.TabIndex = 4;
            // 
            // pageMerchPerform
            // 
            this.pageMerchPerform.Controls.Add(this.lblMerchCode);
            this.pageMerchPerform.Controls.Add(this.txtMerchCode);
            this.pageMerchPerform.Controls.Add(this.btnSelectMerch);
            this.pageMerchPerform.Controls.Add(this.lblMerchName);
            this.pageMerchPerform.Controls.Add(this.txtMerchName);
            this.pageMerchPerform.Location = new System.Drawing.Point(4, 22);
            this.pageMerchPerform.Name = "pageMerchPerform";
            this.pageMerchPerform.Padding = new System.Windows.Forms.Padding(3);
            this.pageMerchPerform.Size = new System.Drawing.Size(707, 227);
            this.pageMerchPerform.TabIndex = 1;
            this.pageMerchPerform.Text = "نمودار عملکرد ماهانه کالا";
            this.pageMerchPerform.UseVisualStyleBackColor = true;
            // 
            // lblMerchCode
            // 
            this.lblMerchCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchCode.AutoSize = true;
            this.lblMerchCode.Location = new System.Drawing.Point(659, 37);
            this.lblMerchCode.Name = "lblMerchCode";
            this.lblMerchCode.Size = new System.Drawing.Size(40, 13);
            this.lblMerchCode.TabIndex = 6;
            this.lblMerchCode.Text = "کد کالا:";
            // 
            // txtMerchCode
            // 
            this.txtMerchCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMerchCode.Location = new System.Drawing.Point(43, 34);
            this.txtMerchCode.Name = "txtMerchCode";
            this.txtMerchCode.ReadOnly = true;
            this.txtMerchCode.Size = new System.Drawing.Size(605, 21);
            this.txtMerchCode.TabIndex = 7;
            // 
            // btnSelectMerch
            // 
            this.btnSelectMerch.Location = new System.Drawing.Point(3, 5);
            this.btnSelectMerch.Name = "btnSelectMerch";
            this.btnSelectMerch.Size = new System.Drawing.Size(34, 23);
            this.btnSelectMerch.TabIndex = 5;
            this.btnSelectMerch.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectMerch, "انتخاب کالا");
            this.btnSelectMerch.UseVisualStyleBackColor = true;
            this.btnSelectMerch.Click += new System.EventHandler(this.btnSelectMerch_Click);
            // 
            // lblMerchName
            // 
            this.lblMerchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchName.AutoSize = true;
            this.lblMerchName.Location = new System.Drawing.Point(659, 9);
            this.lblMerchName.Name = "lblMerchName";
            this.lblMerchName.Size = new System.Drawing.Size(42, 13);
            this.lblMerchName.TabIndex = 3;
            this.lblMerchName.Text = "نام کالا:";
            // 
            // txtMerchName
            // 
            this.txtMerchName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMerchName.Location = new System.Drawing.Point(43, 6);
            this.txtMerchName.Name = "txtMerchName";
            this.txtMerchName.ReadOnly = true;
            this.txtMerchName.Size = new System.Drawing.Size(605, 21);
            this.txtMerchName.TabIndex = 4;
            // 
            // pageMerchSaleComparison
            // 
            this.pageMerchSaleComparison.Controls.Add(this.chkAmount);
            this.pageMerchSaleComparison.Controls.Add(this.btnDel);
            this.pageMerchSaleComparison.Controls.Add(this.btnAdd);
            this.pageMerchSaleComparison.Controls.Add(this.grdSelectedMerchs);
            this.pageMerchSaleComparison.Location = new System.Drawing.Point(4, 22);
            this.pageMerchSaleComparison.Name = "pageMerchSaleComparison";
            this.pageMerchSaleComparison.Padding = new System.Windows.Forms.Padding(3);
            this.pageMerchSaleComparison.Size = new System.Drawing.Size(707, 227);
            this.pageMerchSaleComparison.TabIndex = 2;
            this.pageMerchSaleComparison.Text = "نمودار مقایسه\u200Cای فروش";
            this.pageMerchSaleComparison.UseVisualStyleBackColor = true;
            // 
            // chkAmount
            // 
            this.chkAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAmount.AutoSize = true;
            this.chkAmount.Location = new System.Drawing.Point(568, 184);
            this.chkAmount.Name = "chkAmount";
            this.chkAmount.Size = new System.Drawing.Size(61, 17);
            this.chkAmount.TabIndex = 3;
            this.chkAmount.Text = "مقداری";
            this.chkAmount.UseVisualStyleBackColor = true;
            this.chkAmount.CheckedChanged += new System.EventHandler(this.chkAmount_CheckedChanged);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(651, 180);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(23, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "-";
            this.toolTip.SetToolTip(this.btnDel, "حذف کردن کالا");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(677, 180);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "+";
            this.toolTip.SetToolTip(this.btnAdd, "اضافه کردن کالا");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdSelectedMerchs
            // 
            this.grdSelectedMerchs.AllowUserToAddRows = false;
            this.grdSelectedMerchs.AllowUserToDeleteRows = false;
            this.grdSelectedMerchs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSelectedMerchs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSelectedMerchs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnMerchCode,
            this.clmnMerchName});
            this.grdSelectedMerchs.Location = new System.Drawing.Point(3, 6);
            this.grdSelectedMerchs.Name = "grdSelectedMerchs";
            this.grdSelectedMerchs.ReadOnly = true;
            this.grdSelectedMerchs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSelectedMerchs.Size = new System.Drawing.Size(700, 168);
            this.grdSelectedMerchs.TabIndex = 0;
            // 
            // clmnMerchCode
            // 
            this.clmnMerchCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmnMerchCode.FillWeight = 30F;
            this.clmnMerchCode.HeaderText = "کد کالا";
            this.clmnMerchCode.Name = "clmnMerchCode";
            this.clmnMerchCode.ReadOnly = true;
            // 
            // clmnMerchName
            // 
            this.clmnMerchName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmnMerchName.FillWeight = 70F;
            this.clmnMerchName.HeaderText = "نام کالا";
            this.clmnMerchName.Name = "clmnMerchName";
            this.clmnMerchName.ReadOnly = true;
            // 
            // numDecimalPointAcc
            // 
            this.numDecimalPointAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numDecimalPointAcc.Location = new System.Drawing.Point(530, 43);
            this.numDecimalPointAcc.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numDecimalPointAcc.Name = "numDecimalPointAcc";
            this.numDecimalPointAcc.Size = new System.Drawing.Size(90, 21);
            this.numDecimalPointAcc.TabIndex = 17;
            this.numDecimalPointAcc.ValueChanged += new System.EventHandler(this.numDecimalPointAcc_ValueChanged);
            // 
            // lblDecimalPoint
            // 
            this.lblDecimalPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDecimalPoint.Location = new System.Drawing.Point(613, 45);
            this.lblDecimalPoint.Name = "lblDecimalPoint";
            this.lblDecimalPoint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDecimalPoint.Size = new System.Drawing.Size(110, 13);
            this.lblDecimalPoint.TabIndex = 16;
            this.lblDecimalPoint.Text = "تعداد ارقام اعشار:";
            // 
            // lblUpdate
            // 
            this.lblUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.Location = new System.Drawing.Point(503, 81);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblUpdate.Size = new System.Drawing.Size(93, 13);
            this.lblUpdate.TabIndex = 23;
            this.lblUpdate.Text = "دوره به روز رسانی:";
            this.lblUpdate.Visible = false;
            // 
            // numericUpdate
            // 
            this.numericUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpdate.Location = new System.Drawing.Point(407, 79);
            this.numericUpdate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpdate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpdate.Name = "numericUpdate";
            this.numericUpdate.Size = new System.Drawing.Size(92, 21);
            this.numericUpdate.TabIndex = 22;
            this.numericUpdate.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpdate.Visible = false;
            // 
            // chkUpdate
            // 
            this.chkUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Location = new System.Drawing.Point(602, 80);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(118, 17);
            this.chkUpdate.TabIndex = 21;
            this.chkUpdate.Text = "به روز رسانی خودکار";
            this.chkUpdate.UseVisualStyleBackColor = true;
            this.chkUpdate.CheckedChanged += new System.EventHandler(this.chkUpdate_CheckedChanged);
            // 
            // chkUpdateTime
            // 
            this.chkUpdateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUpdateTime.AutoSize = true;
            this.chkUpdateTime.Location = new System.Drawing.Point(588, 111);
            this.chkUpdateTime.Name = "chkUpdateTime";
            this.chkUpdateTime.Size = new System.Drawing.Size(132, 17);
            this.chkUpdateTime.TabIndex = 24;
            this.chkUpdateTime.Text = "نمایش زمان به روز آوری";
            this.chkUpdateTime.UseVisualStyleBackColor = true;
            this.chkUpdateTime.CheckedChanged += new System.EventHandler(this.chkUpdateTime_CheckedChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(370, 83);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(33, 13);
            this.lblMinute.TabIndex = 25;
            this.lblMinute.Text = "دقیقه";
            this.lblMinute.Visible = false;
            // 
            // rdDrillDown
            // 
            this.rdDrillDown.AutoSize = true;
            this.rdDrillDown.Location = new System.Drawing.Point(322, 54);
            this.rdDrillDown.Name = "rdDrillDown";
            this.rdDrillDown.Size = new System.Drawing.Size(61, 17);
            this.rdDrillDown.TabIndex = 16;
            this.rdDrillDown.TabStop = true;
            this.rdDrillDown.Text = "تفکیکی";
            this.rdDrillDown.UseVisualStyleBackColor = true;
            this.rdDrillDown.CheckedChanged += new System.EventHandler(this.rdDrillDown_CheckedChanged);
            // 
            // LanlafenAccChartConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(739, 428);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.chkUpdateTime);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.numericUpdate);
            this.Controls.Add(this.chkUpdate);
            this.Controls.Add(this.numDecimalPointAcc);
            this.Controls.Add(this.lblDecimalPoint);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.cmbChartType);
            this.Controls.Add(this.lblChartType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "LanlafenAccChartConfigForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیکربندی نمودار";
            this.Load += new System.EventHandler(this.LanlafenAccChartConfigForm_Load);
            this.tab.ResumeLayout(false);
            this.pageAcc.ResumeLayout(false);
            this.pageAcc.PerformLayout();
            this.pageUserReports.ResumeLayout(false);
            this.pageUserReports.PerformLayout();
            this.pageRatio.ResumeLayout(false);
            this.pageRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).EndInit();
            this.pageMerchPerform.ResumeLayout(false);
            this.pageMerchPerform.PerformLayout();
            this.pageMerchSaleComparison.ResumeLayout(false);
            this.pageMerchSaleComparison.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedMerchs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimalPointAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectedChart;
        private System.Windows.Forms.TextBox txtSelectedChart;
        private System.Windows.Forms.Button btnSelectChart;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblChartType;
        private System.Windows.Forms.ComboBox cmbChartType;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage pageAcc;
        private System.Windows.Forms.TabPage pageMerchPerform;
        private System.Windows.Forms.Button btnAccDiagramsMng;
        private System.Windows.Forms.Button btnSelectMerch;
        private System.Windows.Forms.Label lblMerchName;
        private System.Windows.Forms.TextBox txtMerchName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblMerchCode;
        private System.Windows.Forms.TextBox txtMerchCode;
        private System.Windows.Forms.TabPage pageMerchSaleComparison;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView grdSelectedMerchs;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmnMerchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmnMerchName;
        private System.Windows.Forms.CheckBox chkAmount;
        private System.Windows.Forms.TabPage pageUserReports;
        private System.Windows.Forms.Button btnManageUserReports;
        private System.Windows.Forms.Button btnSelectUserReport;
        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.TextBox txtUserReportName;
        private System.Windows.Forms.Button btnChartOptions;
        private System.Windows.Forms.Button btnParameterValues;
        private System.Windows.Forms.Button btnRunUserReports;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TabPage pageRatio;
        private System.Windows.Forms.Button btnSelectRatio;
        private System.Windows.Forms.Label lblSelectedRatio;
        private System.Windows.Forms.TextBox txtSelectedRatio;
        private System.Windows.Forms.NumericUpDown numPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.NumericUpDown numDecimalPointAcc;
        private System.Windows.Forms.Label lblDecimalPoint;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.NumericUpDown numericUpdate;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.CheckBox chkUpdateTime;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblDataDisplay;
        private System.Windows.Forms.RadioButton rdMounth;
        private System.Windows.Forms.RadioButton rdDaily;
        private System.Windows.Forms.CheckBox chkDaily;
        private System.Windows.Forms.RadioButton rdSeason;
        private System.Windows.Forms.RadioButton rdDrillDown;
    }
}
