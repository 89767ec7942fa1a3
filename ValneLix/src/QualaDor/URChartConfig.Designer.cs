using System.Windows.Forms;

namespace QualaDor
{
	partial class URChartConfig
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(URChartConfig));
			this.grpHorz = new System.Windows.Forms.GroupBox();
			this.rdSeasonly = new System.Windows.Forms.RadioButton();
			this.rdMonthly = new System.Windows.Forms.RadioButton();
			this.rdWeekly = new System.Windows.Forms.RadioButton();
			this.rdDaily = new System.Windows.Forms.RadioButton();
			this.lblDataDisplay = new System.Windows.Forms.Label();
			this.cmbHorzColumn = new System.Windows.Forms.ComboBox();
			this.lbHorzColumn = new System.Windows.Forms.Label();
			this.grpVert = new System.Windows.Forms.GroupBox();
			this.btnDelAll = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.lstSelectedColumns = new System.Windows.Forms.ListBox();
			this.lstAllColumns = new System.Windows.Forms.ListBox();
			this.lblSelectedColumns = new System.Windows.Forms.Label();
			this.lblAllColumns = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.grpHorz.SuspendLayout();
			this.grpVert.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpHorz
			// 
			this.grpHorz.Controls.Add(this.rdSeasonly);
			this.grpHorz.Controls.Add(this.rdMonthly);
			this.grpHorz.Controls.Add(this.rdWeekly);
			this.grpHorz.Controls.Add(this.rdDaily);
			this.grpHorz.Controls.Add(this.lblDataDisplay);
			this.grpHorz.Controls.Add(this.cmbHorzColumn);
			this.grpHorz.Controls.Add(this.lbHorzColumn);
			this.grpHorz.Location = new System.Drawing.Point(12, 12);
			this.grpHorz.Name = "grpHorz";
			this.grpHorz.Size = new System.Drawing.Size(518, 94);
			this.grpHorz.TabIndex = 1;
			this.grpHorz.TabStop = false;
			this.grpHorz.Text = "انتخاب مقادیر محور افقی";
			// 
			// rdSeasonly
			// 
			this.rdSeasonly.AutoSize = true;
			this.rdSeasonly.Location = new System.Drawing.Point(13, 60);
			this.rdSeasonly.Name = "rdSeasonly";
			this.rdSeasonly.Size = new System.Drawing.Size(53, 17);
			this.rdSeasonly.TabIndex = 5;
			this.rdSeasonly.Text = "فصلی";
			this.rdSeasonly.UseVisualStyleBackColor = true;
			// 
			// rdMonthly
			// 
			this.rdMonthly.AutoSize = true;
			this.rdMonthly.Checked = true;
			this.rdMonthly.Location = new System.Drawing.Point(109, 60);
			this.rdMonthly.Name = "rdMonthly";
			this.rdMonthly.Size = new System.Drawing.Size(54, 17);
			this.rdMonthly.TabIndex = 4;
			this.rdMonthly.TabStop = true;
			this.rdMonthly.Text = "ماهانه";
			this.rdMonthly.UseVisualStyleBackColor = true;
			// 
			// rdWeekly
			// 
			this.rdWeekly.AutoSize = true;
			this.rdWeekly.Location = new System.Drawing.Point(205, 60);
			this.rdWeekly.Name = "rdWeekly";
			this.rdWeekly.Size = new System.Drawing.Size(58, 17);
			this.rdWeekly.TabIndex = 3;
			this.rdWeekly.Text = "هفتگی";
			this.rdWeekly.UseVisualStyleBackColor = true;
			// 
			// rdDaily
			// 
			this.rdDaily.AutoSize = true;
			this.rdDaily.Location = new System.Drawing.Point(307, 60);
			this.rdDaily.Name = "rdDaily";
			this.rdDaily.Size = new System.Drawing.Size(53, 17);
			this.rdDaily.TabIndex = 2;
			this.rdDaily.Text = "روزانه";
			this.rdDaily.UseVisualStyleBackColor = true;
			// 
			// lblDataDisplay
			// 
			this.lblDataDisplay.AutoSize = true;
			this.lblDataDisplay.Location = new System.Drawing.Point(384, 60);
			this.lblDataDisplay.Name = "lblDataDisplay";
			this.lblDataDisplay.Size = new System.Drawing.Size(119, 13);
			this.lblDataDisplay.TabIndex = 1;
			this.lblDataDisplay.Text = "نحوۀ نمایش مقادیر تاریخ:";
			// 
			// cmbHorzColumn
			// 
			this.cmbHorzColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHorzColumn.FormattingEnabled = true;
			this.cmbHorzColumn.Location = new System.Drawing.Point(13, 25);
			this.cmbHorzColumn.Name = "cmbHorzColumn";
			this.cmbHorzColumn.Size = new System.Drawing.Size(346, 21);
			this.cmbHorzColumn.TabIndex = 0;
			this.cmbHorzColumn.SelectedIndexChanged += new System.EventHandler(this.cmbHorzColumn_SelectedIndexChanged);
			// 
			// lbHorzColumn
			// 
			this.lbHorzColumn.AutoSize = true;
			this.lbHorzColumn.Location = new System.Drawing.Point(408, 28);
			this.lbHorzColumn.Name = "lbHorzColumn";
			this.lbHorzColumn.Size = new System.Drawing.Size(95, 13);
			this.lbHorzColumn.TabIndex = 0;
			this.lbHorzColumn.Text = "ستون انتخاب شده:";
			// 
			// grpVert
			// 
			this.grpVert.Controls.Add(this.btnDelAll);
			this.grpVert.Controls.Add(this.btnDel);
			this.grpVert.Controls.Add(this.btnAdd);
			this.grpVert.Controls.Add(this.btnAddAll);
			this.grpVert.Controls.Add(this.lstSelectedColumns);
			this.grpVert.Controls.Add(this.lstAllColumns);
			this.grpVert.Controls.Add(this.lblSelectedColumns);
			this.grpVert.Controls.Add(this.lblAllColumns);
			this.grpVert.Location = new System.Drawing.Point(12, 115);
			this.grpVert.Name = "grpVert";
			this.grpVert.Size = new System.Drawing.Size(518, 217);
			this.grpVert.TabIndex = 2;
			this.grpVert.TabStop = false;
			this.grpVert.Text = "انتخاب مقادیر محور عمودی";
			// 
			// btnDelAll
			// 
			this.btnDelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDelAll.Image")));
			this.btnDelAll.Location = new System.Drawing.Point(241, 157);
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(28, 27);
			this.btnDelAll.TabIndex = 5;
			this.toolTip.SetToolTip(this.btnDelAll, "حذف همۀ ستونها");
			this.btnDelAll.UseVisualStyleBackColor = true;
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// btnDel
			// 
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.Location = new System.Drawing.Point(241, 127);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(28, 27);
			this.btnDel.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnDel, "حذف ستون");
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.Location = new System.Drawing.Point(241, 97);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(28, 27);
			this.btnAdd.TabIndex = 3;
			this.toolTip.SetToolTip(this.btnAdd, "انتخاب ستون");
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnAddAll
			// 
			this.btnAddAll.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAll.Image")));
			this.btnAddAll.Location = new System.Drawing.Point(241, 67);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(28, 27);
			this.btnAddAll.TabIndex = 2;
			this.toolTip.SetToolTip(this.btnAddAll, "انتخاب همۀ ستونها");
			this.btnAddAll.UseVisualStyleBackColor = true;
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// lstSelectedColumns
			// 
			this.lstSelectedColumns.FormattingEnabled = true;
			this.lstSelectedColumns.Location = new System.Drawing.Point(13, 44);
			this.lstSelectedColumns.Name = "lstSelectedColumns";
			this.lstSelectedColumns.Size = new System.Drawing.Size(206, 160);
			this.lstSelectedColumns.TabIndex = 7;
			this.lstSelectedColumns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelectedColumns_MouseDoubleClick);
			// 
			// lstAllColumns
			// 
			this.lstAllColumns.FormattingEnabled = true;
			this.lstAllColumns.Location = new System.Drawing.Point(294, 44);
			this.lstAllColumns.Name = "lstAllColumns";
			this.lstAllColumns.Size = new System.Drawing.Size(206, 160);
			this.lstAllColumns.TabIndex = 1;
			this.lstAllColumns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstAllColumns_MouseDoubleClick);
			// 
			// lblSelectedColumns
			// 
			this.lblSelectedColumns.AutoSize = true;
			this.lblSelectedColumns.Location = new System.Drawing.Point(109, 28);
			this.lblSelectedColumns.Name = "lblSelectedColumns";
			this.lblSelectedColumns.Size = new System.Drawing.Size(110, 13);
			this.lblSelectedColumns.TabIndex = 6;
			this.lblSelectedColumns.Text = "ستونهای انتخاب شده:";
			// 
			// lblAllColumns
			// 
			this.lblAllColumns.AutoSize = true;
			this.lblAllColumns.Location = new System.Drawing.Point(396, 28);
			this.lblAllColumns.Name = "lblAllColumns";
			this.lblAllColumns.Size = new System.Drawing.Size(107, 13);
			this.lblAllColumns.TabIndex = 0;
			this.lblAllColumns.Text = "ستونهای قابل انتخاب:";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(89, 339);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "تأیید";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(8, 339);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "انصراف";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// URChartConfig
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(542, 370);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpVert);
			this.Controls.Add(this.grpHorz);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "URChartConfig";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "پیکربندی نمودار";
			this.grpHorz.ResumeLayout(false);
			this.grpHorz.PerformLayout();
			this.grpVert.ResumeLayout(false);
			this.grpVert.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private GroupBox grpHorz;
		private RadioButton rdSeasonly;
		private RadioButton rdMonthly;
		private RadioButton rdWeekly;
		private RadioButton rdDaily;
		private Label lblDataDisplay;
		private ComboBox cmbHorzColumn;
		private Label lbHorzColumn;
		private GroupBox grpVert;
		private ListBox lstSelectedColumns;
		private ListBox lstAllColumns;
		private Label lblSelectedColumns;
		private Label lblAllColumns;
		private Button btnOK;
		private Button btnCancel;
		private Button btnDelAll;
		private Button btnDel;
		private Button btnAdd;
		private Button btnAddAll;
		private ToolTip toolTip;
	}
}
