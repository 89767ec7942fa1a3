namespace ValneLix
{
    partial class FRatioChart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbChartType = new System.Windows.Forms.ComboBox();
            this.lblChartType = new System.Windows.Forms.Label();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.rdSeason = new System.Windows.Forms.RadioButton();
            this.rdMounth = new System.Windows.Forms.RadioButton();
            this.rdDaily = new System.Windows.Forms.RadioButton();
            this.lblDataDisplay = new System.Windows.Forms.Label();
            this.numPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lanlafenXChartControl = new TadbirXChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lanlafenXChartControl
            // 
            this.lanlafenXChartControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanlafenXChartControl.ChartContent = LanlafenChartType.FinancialRatioChart;
            this.lanlafenXChartControl.CheckUpdateChart = 0;
            this.lanlafenXChartControl.DecimalPointAcc = 0;
            this.lanlafenXChartControl.FRatioMounthly = 0;
            this.lanlafenXChartControl.FRatioName = null;
            this.lanlafenXChartControl.FRatioPeriod = 0;
            this.lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Daily;
            this.lanlafenXChartControl.Location = new System.Drawing.Point(0, 0);
            this.lanlafenXChartControl.Name = "lanlafenXChartControl";
            this.lanlafenXChartControl.PageWidgetId = 0;
            this.lanlafenXChartControl.PeriodValChart = 5;
            this.lanlafenXChartControl.RotationMatrixSerializable = "0.766044443118978;-0.219846310392954;0.604022773555054;0;0;0.939692620785908;0" +
                ".342020143325669;0;-0.642787609686539;-0.262002630229385;0.719846310392954;0;0;0" +
                ";0;1";
            this.lanlafenXChartControl.Size = new System.Drawing.Size(546, 425);
            this.lanlafenXChartControl.TabIndex = 0;
            this.lanlafenXChartControl.UpdateTime = 0;
            this.lanlafenXChartControl.URDatePeriod = URHorzDatePeriod.Daily;
            this.lanlafenXChartControl.URDiagramName = null;
            this.lanlafenXChartControl.URVertSelectedColumnOrders = null;
            this.lanlafenXChartControl.ZoomPercent = 80;
            // 
            // cmbChartType
            // 
            this.cmbChartType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbChartType.FormattingEnabled = true;
            this.cmbChartType.Location = new System.Drawing.Point(272, 441);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbChartType.Size = new System.Drawing.Size(202, 21);
            this.cmbChartType.TabIndex = 1;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // lblChartType
            // 
            this.lblChartType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChartType.AutoSize = true;
            this.lblChartType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartType.Location = new System.Drawing.Point(477, 444);
            this.lblChartType.Name = "lblChartType";
            this.lblChartType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblChartType.Size = new System.Drawing.Size(56, 13);
            this.lblChartType.TabIndex = 2;
            this.lblChartType.Text = ":نوع نمودار";
            // 
            // chkDaily
            // 
            this.chkDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDaily.AutoSize = true;
            this.chkDaily.Location = new System.Drawing.Point(115, 478);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(97, 17);
            this.chkDaily.TabIndex = 20;
            this.chkDaily.Text = "در دوره محاسبه";
            this.chkDaily.UseVisualStyleBackColor = true;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
            // 
            // rdSeason
            // 
            this.rdSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdSeason.AutoSize = true;
            this.rdSeason.Location = new System.Drawing.Point(218, 477);
            this.rdSeason.Name = "rdSeason";
            this.rdSeason.Size = new System.Drawing.Size(54, 17);
            this.rdSeason.TabIndex = 19;
            this.rdSeason.TabStop = true;
            this.rdSeason.Text = "فصلی";
            this.rdSeason.UseVisualStyleBackColor = true;
            this.rdSeason.CheckedChanged += new System.EventHandler(this.rdSeason_CheckedChanged);
            // 
            // rdMounth
            // 
            this.rdMounth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdMounth.AutoSize = true;
            this.rdMounth.Location = new System.Drawing.Point(288, 477);
            this.rdMounth.Name = "rdMounth";
            this.rdMounth.Size = new System.Drawing.Size(54, 17);
            this.rdMounth.TabIndex = 18;
            this.rdMounth.TabStop = true;
            this.rdMounth.Text = "ماهانه";
            this.rdMounth.UseVisualStyleBackColor = true;
            this.rdMounth.CheckedChanged += new System.EventHandler(this.rdMounth_CheckedChanged);
            // 
            // rdDaily
            // 
            this.rdDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdDaily.AutoSize = true;
            this.rdDaily.Location = new System.Drawing.Point(358, 477);
            this.rdDaily.Name = "rdDaily";
            this.rdDaily.Size = new System.Drawing.Size(50, 17);
            this.rdDaily.TabIndex = 17;
            this.rdDaily.TabStop = true;
            this.rdDaily.Text = "روزانه";
            this.rdDaily.UseVisualStyleBackColor = true;
            this.rdDaily.CheckedChanged += new System.EventHandler(this.rdDaily_CheckedChanged);
            // 
            // lblDataDisplay
            // 
            this.lblDataDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataDisplay.AutoSize = true;
            this.lblDataDisplay.Location = new System.Drawing.Point(414, 478);
            this.lblDataDisplay.Name = "lblDataDisplay";
            this.lblDataDisplay.Size = new System.Drawing.Size(119, 13);
            this.lblDataDisplay.TabIndex = 16;
            this.lblDataDisplay.Text = "نحوۀ نمایش مقادیر تاریخ:";
            // 
            // numPeriod
            // 
            this.numPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numPeriod.Location = new System.Drawing.Point(365, 510);
            this.numPeriod.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numPeriod.Name = "numPeriod";
            this.numPeriod.Size = new System.Drawing.Size(68, 21);
            this.numPeriod.TabIndex = 22;
            this.numPeriod.ValueChanged += new System.EventHandler(this.numPeriod_ValueChanged);
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(440, 512);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(93, 13);
            this.lblPeriod.TabIndex = 21;
            this.lblPeriod.Text = "دورۀ نمایش نمودار:";
            // 
            // FRatioChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 543);
            this.Controls.Add(this.numPeriod);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.chkDaily);
            this.Controls.Add(this.rdSeason);
            this.Controls.Add(this.rdMounth);
            this.Controls.Add(this.rdDaily);
            this.Controls.Add(this.lblDataDisplay);
            this.Controls.Add(this.lblChartType);
            this.Controls.Add(this.cmbChartType);
            this.Controls.Add(this.lanlafenXChartControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "FRatioChart";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نمودار روند شاخص";
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TadbirXChartControl lanlafenXChartControl;
        private System.Windows.Forms.ComboBox cmbChartType;
        private System.Windows.Forms.Label lblChartType;
        private System.Windows.Forms.CheckBox chkDaily;
        private System.Windows.Forms.RadioButton rdSeason;
        private System.Windows.Forms.RadioButton rdMounth;
        private System.Windows.Forms.RadioButton rdDaily;
        private System.Windows.Forms.Label lblDataDisplay;
        private System.Windows.Forms.NumericUpDown numPeriod;
        private System.Windows.Forms.Label lblPeriod;
    }
}
