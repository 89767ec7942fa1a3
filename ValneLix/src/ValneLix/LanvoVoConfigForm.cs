/*
 * Lets the user edit the settings of a chart control passed in as the owner, writing each change
 * straight onto that owner. The owner's content type follows the selected tab page, with chkAmount
 * choosing between the two sale comparison variants. Each page edits its own owner state: a
 * diagram id, a single merchandise id, or an array of merchandise ids. Most content edits end with
 * a call to the owner's DataLoadFinished. The constructor and the Load handler copy the owner's
 * state into the controls, and merchandise names and codes are looked up through LanlafenAPI into
 * StringBuilder buffers.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges;
using RenvolioStringUtility;
using DotNetPluginCommon;
using LanvoVo;
using System.Timers;
namespace ValneLix
{
	public class LanvoVoConfigForm : Form
	{
		/// <summary>
		/// These must match the column order given to grdSelectedMerchs.Columns.AddRange.
		/// </summary>
		private const int GRD_CLMN_MERCH_CODE = 0;
		private const int GRD_CLMN_MERCH_NAME = 1;
		
		#region member fields
		/// <summary>
		/// Refreshed from IsLanlafenInLatinMode just before names are shown, and decides whether a
		/// merchandise name is passed through GetUnicodeString.
		/// </summary>
		private bool _IsLatin;
		/// <summary>
		/// Set once in the constructor and written by the handlers; the refresh option handlers,
		/// the Load handler and btnOK_Click cast it to LanvoVo.
		/// </summary>
		private TadbirBaseMChartControl _Owner;
		/// <summary>
		/// Parallel arrays, index for index with the owner's SelectedMerchIdSet, filled only by
		/// ShowSelectedMerchList; btnAdd_Click appends grid rows without extending them.
		/// </summary>
		private string[] arrstrSelMerchName;
		private string[] arrstrSelMerchCode;
		#endregion

		
		#region constructor
		/// <summary>
		/// InitializeComponent must run first because it creates every control used below, and the
		/// combo must be filled before an item can be selected in it.
		/// </summary>
		public LanvoVoConfigForm(TadbirBaseMChartControl owner)
		{
			InitializeComponent();
			cmbChartType.Items.AddRange(LanlafenChartChartType.ChartTypes);

			_Owner = owner;
			switch (_Owner.ChartContent)
			{
				case LanvoVoTypes.Accounting:
					break;

				case LanvoVoTypes.MerchMonthPerformance:
					break;

				case LanvoVoTypes.MerchsMonthSaleComparison:
					break;

				default:
					break;
			}

			// Tab pages are added in the same order as the LanvoVoTypes values, so the enum
			// value is used directly as the page index. Reordering either one breaks this mapping.
			// The amount variant has no page of its own: it shows the sale comparison page with
			// chkAmount checked.
			bool amount = _Owner.ChartContent == LanvoVoTypes.MerchsMonthSaleAmntComparison;
			tab.SelectedIndex = amount ? (int)LanvoVoTypes.MerchsMonthSaleComparison : (int)_Owner.ChartContent;
			chkAmount.Checked = amount;

			// The combo is always set to the Pie entry here; the owner's chart type is not read.
			cmbChartType.SelectedItem = LanlafenChartChartType.FromDevExpressViewType(ViewType.Pie);

			// An id of zero or less leaves both merchandise boxes empty.
			if (_Owner.MerchId > 0)
			{
				StringBuilder NameStr = new StringBuilder(256);
				_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
				LanlafenAPI.GetMerchandiseNameFromId(_Owner.MerchId, NameStr);
				// In Latin mode the API name is converted with GetUnicodeString. Otherwise it is
				// shown as returned.
				txtMerchName.Text = _IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(NameStr.ToString()) : NameStr.ToString();

				// The same buffer used for the name is passed again to receive the code.
				LanlafenAPI.GetMerchandiseCodeFromId(_Owner.MerchId, NameStr);
				txtMerchCode.Text = NameStr.ToString();
			}

			// Both are run whatever the content type, so every page is filled when the form opens.
			ShowSelectedDiagramName();
			ShowSelectedMerchList();
		}
		#endregion
		
		#region private methods
		/// <summary>
		/// Unlike merchandise names, the diagram name always goes through GetUnicodeString,
		/// whatever the Latin mode.
		/// </summary>
		private void ShowSelectedDiagramName()
		{
			// A DiagramId of zero or less means no diagram is set. If the name lookup fails, the
			// box keeps its old text.
			if (_Owner.DiagramId <= 0)
				txtSelectedChart.Text = "";

			else
			{
				StringBuilder nameStr = new StringBuilder(256);

				if (LanlafenAPI.GetAccDiagramNameFromId(_Owner.DiagramId, nameStr))
				{
					txtSelectedChart.Text = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(nameStr.ToString());
				}
			}
		}
		
		private void btnSelectChart_Click(object sender, EventArgs e)
		{
			StringBuilder accDiagramName = new StringBuilder(1024);
			// The returned name buffer is not used; the name is read again from the id by
			// ShowSelectedDiagramName.
			int id = LanlafenAPI.DoSelectAccDiagram(accDiagramName);
			// Only a positive id is applied. Otherwise the owner is left unchanged.
			if (id > 0)
			{
				_Owner.DiagramId = id;
				ShowSelectedDiagramName();
				_Owner.DataLoadFinished();
			}
		}
		
		private void cmbChartType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		

		/// <summary>
		/// Opens the accounting diagram management form through DoShowForm; no owner setting is
		/// changed.
		/// </summary>
		private void btnAccDiagramsMng_Click(object sender, EventArgs e)
		{
			LanlafenAPI.DoShowForm(LanlafenSubsystem.GeneralAccounting, LanlafenForm.AccDiagramsMng, 0, 0, null);
		}

		/// <summary>
		/// Sets the single merchandise used by the performance page. A returned id of zero or less
		/// leaves the owner and both boxes unchanged.
		/// </summary>
		private void btnSelectMerch_Click(object sender, EventArgs e)
		{
			StringBuilder Name = new StringBuilder(256);
			StringBuilder Code = new StringBuilder(256);
			// The Latin mode is read again on each use rather than cached from the constructor.
			_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
            int MerchId = LanlafenAPI.DoSelectMerchandise(Name, Code, false, false);
			if (MerchId > 0)
			{
				_Owner.MerchId = MerchId;
				txtMerchName.Text = _IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(Name.ToString()) :
					Name.ToString();
				txtMerchCode.Text = Code.ToString();

				_Owner.DataLoadFinished();
			}
		}

		private void tab_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This cast relies on the same rule: the page index equals the chart type value.
			LanvoVoTypes NewType = (LanvoVoTypes)tab.SelectedIndex;
			// For example, the third page (index 2) with chkAmount checked gives
			// MerchsMonthSaleAmntComparison, and with it unchecked gives
			// MerchsMonthSaleComparison.
			if (NewType == LanvoVoTypes.MerchsMonthSaleComparison && chkAmount.Checked)
				NewType = LanvoVoTypes.MerchsMonthSaleAmntComparison;

			// Setting the tab from the constructor raises this event with the owner's current
			// type. This check stops that from triggering a reload.
			if (NewType != _Owner.ChartContent)
			{
				_Owner.ChartContent = NewType;
				_Owner.DataLoadFinished();
			}
		}

		#region Merch Month Sale Comparison
		/// <summary>
		/// This works in two passes. First it resolves names and codes into parallel arrays, then
		/// it rebuilds the grid. A null id set leaves the grid empty.
		/// </summary>
		private void ShowSelectedMerchList()
		{
			// Read once, so all names in this pass use the same mode.
			_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

			if (_Owner.SelectedMerchIdSet != null)
			{
				arrstrSelMerchName = new string[_Owner.SelectedMerchIdSet.Length];
				arrstrSelMerchCode = new string[_Owner.SelectedMerchIdSet.Length];

				for (int i = 0; i < _Owner.SelectedMerchIdSet.Length; i++)
				{
					// A new buffer for each id, which is then reused for that id's code below.
					StringBuilder Name = new StringBuilder(256);
					LanlafenAPI.GetMerchandiseNameFromId(_Owner.SelectedMerchIdSet[i], Name);
					string tmp = _IsLatin ?
						RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(Name.ToString()) : Name.ToString();

					arrstrSelMerchName[i] = tmp;

					LanlafenAPI.GetMerchandiseCodeFromId(_Owner.SelectedMerchIdSet[i], Name);
					arrstrSelMerchCode[i] = Name.ToString();
				}
			}

			grdSelectedMerchs.Rows.Clear();

			if (_Owner.SelectedMerchIdSet != null)
			{
				for (int i = 0; i < _Owner.SelectedMerchIdSet.Length; i++)
				{
					// Row i takes entry i of both arrays, which the first pass sized from this
					// same set.
					int Merch = _Owner.SelectedMerchIdSet[i];

					int rowIndex = grdSelectedMerchs.Rows.Add();
					grdSelectedMerchs.Rows[rowIndex].Cells[GRD_CLMN_MERCH_CODE].Value = arrstrSelMerchCode[i];
					grdSelectedMerchs.Rows[rowIndex].Cells[GRD_CLMN_MERCH_NAME].Value = arrstrSelMerchName[i];
					// btnDel_Click reads the merchandise id back from the row Tag, so every row
					// must carry an int Tag.
					grdSelectedMerchs.Rows[rowIndex].Tag = Merch;
				}
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			StringBuilder Name = new StringBuilder(256);
			StringBuilder Code = new StringBuilder(256);
			_IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
            int MerchId = LanlafenAPI.DoSelectMerchandise(Name, Code, false, false);

			if (MerchId > 0)
			{
				// The owner's array is copied, not edited; it is replaced as a whole at the end.
				List<int> LstMerchIds = _Owner.SelectedMerchIdSet == null ?
					new List<int>() : new List<int>(_Owner.SelectedMerchIdSet);

				// Duplicates are refused. This keeps each id at most once in the owner's set.
				if (LstMerchIds.Contains(MerchId))
				{
					// Nothing else changes: no row, no owner update and no reload.
					LanlafenMessageBox.Show("این کالا قبلاً اضافه شده است.");
				}

				else
				{
					string tmp = _IsLatin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(Name.ToString()) :
						Name.ToString();
					string CodeTmp = Code.ToString();

					// The row is appended directly instead of rebuilding the whole grid. The new
					// set is then stored as a fresh array.
					int rowIndex = grdSelectedMerchs.Rows.Add();
					grdSelectedMerchs.Rows[rowIndex].Cells[GRD_CLMN_MERCH_CODE].Value = CodeTmp;
					grdSelectedMerchs.Rows[rowIndex].Cells[GRD_CLMN_MERCH_NAME].Value = tmp;
					grdSelectedMerchs.Rows[rowIndex].Tag = MerchId;

					LstMerchIds.Add(MerchId);

					_Owner.SelectedMerchIdSet = LstMerchIds.ToArray();

					_Owner.DataLoadFinished();
				}
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			List<int> LstNewDelIds = new List<int>();

			// With FullRowSelect each selected row gives one id. With no row selected the list
			// stays empty and nothing below runs. Example: set {5, 9, 12} with the rows for 9 and
			// 12 selected leaves {5}.
			foreach (DataGridViewRow row in grdSelectedMerchs.SelectedRows)
			{
				LstNewDelIds.Add((int)row.Tag);
			}

			if (LstNewDelIds.Count > 0)
			{
				List<int> LstMerchIds = _Owner.SelectedMerchIdSet == null ?
					new List<int>() : new List<int>(_Owner.SelectedMerchIdSet);

				foreach (int id in LstNewDelIds)
				{
					// Only the first match is removed. That is enough because btnAdd_Click never
					// adds an id twice.
					for (int i = 0; i < LstMerchIds.Count; i++)
					{
						if (LstMerchIds[i] == id)
						{
							LstMerchIds.RemoveAt(i);
							break;
						}
					}
				}

				_Owner.SelectedMerchIdSet = LstMerchIds.ToArray();

				// The grid is rebuilt from the updated set so rows and ids stay in step.
				ShowSelectedMerchList();

				_Owner.DataLoadFinished();
			}
		}

		private void chkAmount_CheckedChanged(object sender, EventArgs e)
		{
			// Switches only between the two sale comparison variants. For any other content the
			// box is read later by the tab handler.
			if (chkAmount.Checked)
			{
				if (_Owner.ChartContent == LanvoVoTypes.MerchsMonthSaleComparison)
				{
					_Owner.ChartContent = LanvoVoTypes.MerchsMonthSaleAmntComparison;
					_Owner.DataLoadFinished();
				}
			}
			else if (_Owner.ChartContent == LanvoVoTypes.MerchsMonthSaleAmntComparison)
			{
				_Owner.ChartContent = LanvoVoTypes.MerchsMonthSaleComparison;
				_Owner.DataLoadFinished();
			}
		}

		/// <summary>
		/// btnOK carries DialogResult.OK, so a modal form closes after this handler.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
            // This assumes the owner is a LanvoVo. The period is stored only while
            // auto-refresh is on, so an off setting keeps the old period.
            LanvoVo owner = _Owner as LanvoVo;
            if (owner.CheckUpdateMChart == 1)
                owner.PeriodValMChart =  (int)numericUpdate.Value;
		}
        #endregion 

		#endregion

        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.DataLoadFinished();
        }

        private void numPeriod_ValueChanged(object sender, EventArgs e)
        {
            _Owner.DataLoadFinished();
        }

        /// <summary>
        /// The period label, box and minute label are shown only while this box is checked.
        /// </summary>
        private void chkUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written to the owner at once, not on OK. This form keeps no copy to
            // restore on Cancel.
            if (chkUpdate.Checked)
            {
               lblPeriod.Visible = true;
               numericUpdate.Visible = true;
               lblMinute.Visible = true;
               LanvoVo owner = _Owner as LanvoVo;
               owner.CheckUpdateMChart  = 1;
            }
            else
            {
                lblPeriod.Visible = false;
                numericUpdate.Visible = false;
                lblMinute.Visible = false;
                LanvoVo owner = _Owner as LanvoVo;
                owner.CheckUpdateMChart = 0;
            }
        }

       

        private void TadbirAccChartConfigForm_Load(object sender, EventArgs e)
        {
            // The flags are ints. Only 1 counts as on, and any other value turns the option off.
            if ((_Owner as LanvoVo).CheckUpdateMChart == 1)
            {
                lblPeriod.Visible = true;
                numericUpdate.Visible = true;
                lblMinute.Visible = true;
                // NumericUpDown throws if the stored period is outside 1 to 360, the limits set in
                // the designer.
                numericUpdate.Value = (_Owner as LanvoVo).PeriodValMChart;
                // The value is set before Checked. Checking the box runs chkUpdate_CheckedChanged,
                // which writes the flag back to the owner.
                chkUpdate.Checked = true;
            }
            else
            {
                lblPeriod.Visible = false;
                numericUpdate.Visible = false;
                lblMinute.Visible = false;
                // If the box is already unchecked, setting false raises no event, so the owner's
                // flag is not written back.
                chkUpdate.Checked = false;
            }
            // Same rule as above. Setting true raises chkUpdateTime_CheckedChanged, which writes 1
            // back. Setting false on an unchecked box raises nothing.
            if ((_Owner as LanvoVo).UpdateTime == 1)
            {
                chkUpdateTime.Checked = true;
            }
            else
            {
                chkUpdateTime.Checked = false;
            }
        }

        /// <summary>
        /// Like chkUpdate, the flag is written to the owner at once: 1 when checked, 0 otherwise.
        /// </summary>
        private void chkUpdateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUpdateTime.Checked)
            {
                (_Owner as LanvoVo).UpdateTime = 1;
            }
            else
            {
                (_Owner as LanvoVo).UpdateTime = 0;
            }
        }

		#region designer
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// components holds the ToolTip created in InitializeComponent and is disposed along with
		/// the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The tab pages are added as pageAcc, pageMerchPerform,
		/// pageMerchSaleComparison, which fixes their indices at 0, 1 and 2 for the enum cast. The
		/// grid columns are added as code, then name, to match the column constants. numericUpdate
		/// is limited to 1 to 360 and starts at 5. OK and Cancel are the form's Accept and Cancel
		/// buttons.
		/// </summary>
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
			this.lblPeriod = new System.Windows.Forms.Label();
			this.numericUpdate = new System.Windows.Forms.NumericUpDown();
			this.chkUpdate = new System.Windows.Forms.CheckBox();
			this.chkUpdateTime = new System.Windows.Forms.CheckBox();
			this.lblMinute = new System.Windows.Forms.Label();
			this.tab.SuspendLayout();
			this.pageAcc.SuspendLayout();
			this.pageMerchPerform.SuspendLayout();
			this.pageMerchSaleComparison.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedMerchs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSelectedChart
			// 
			this.lblSelectedChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectedChart.AutoSize = true;
			this.lblSelectedChart.Location = new System.Drawing.Point(659, 15);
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
			this.txtSelectedChart.Size = new System.Drawing.Size(602, 21);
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
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(93, 415);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "تأیید";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 415);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "انصراف";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblChartType
			// 
			this.lblChartType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblChartType.AutoSize = true;
			this.lblChartType.Location = new System.Drawing.Point(693, 15);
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
			this.cmbChartType.Size = new System.Drawing.Size(675, 21);
			this.cmbChartType.TabIndex = 1;
			this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
			// 
			// tab
			// 
			this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tab.Controls.Add(this.pageAcc);
			this.tab.Controls.Add(this.pageMerchPerform);
			this.tab.Controls.Add(this.pageMerchSaleComparison);
			this.tab.Location = new System.Drawing.Point(12, 126);
			this.tab.Name = "tab";
			this.tab.RightToLeftLayout = true;
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(711, 276);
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
			this.pageAcc.Size = new System.Drawing.Size(703, 250);
			this.pageAcc.TabIndex = 0;
			this.pageAcc.Text = "نمودارهای حسابداری";
			this.pageAcc.UseVisualStyleBackColor = true;
			// 
			// btnAccDiagramsMng
			// 
			this.btnAccDiagramsMng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccDiagramsMng.Location = new System.Drawing.Point(446, 39);
			this.btnAccDiagramsMng.Name = "btnAccDiagramsMng";
			this.btnAccDiagramsMng.Size = new System.Drawing.Size(202, 23);
			this.btnAccDiagramsMng.TabIndex = 3;
			this.btnAccDiagramsMng.Text = "مدیریت نمودارهای حسابداری";
			this.btnAccDiagramsMng.UseVisualStyleBackColor = true;
			this.btnAccDiagramsMng.Click += new System.EventHandler(this.btnAccDiagramsMng_Click);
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
			this.pageMerchPerform.Size = new System.Drawing.Size(703, 250);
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
			this.pageMerchSaleComparison.Size = new System.Drawing.Size(703, 250);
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
			// lblPeriod
			// 
			this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPeriod.AutoSize = true;
			this.lblPeriod.Location = new System.Drawing.Point(493, 56);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblPeriod.Size = new System.Drawing.Size(93, 13);
			this.lblPeriod.TabIndex = 23;
			this.lblPeriod.Text = "دوره به روز رسانی:";
			this.lblPeriod.Visible = false;
			// 
			// numericUpdate
			// 
			this.numericUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpdate.Location = new System.Drawing.Point(395, 53);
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
			this.chkUpdate.Location = new System.Drawing.Point(592, 55);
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
			this.chkUpdateTime.Location = new System.Drawing.Point(578, 88);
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
			this.lblMinute.Location = new System.Drawing.Point(359, 56);
			this.lblMinute.Name = "lblMinute";
			this.lblMinute.Size = new System.Drawing.Size(33, 13);
			this.lblMinute.TabIndex = 28;
			this.lblMinute.Text = "دقیقه";
			this.lblMinute.Visible = false;
			// 
			// LanvoVoConfigForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(735, 446);
			this.Controls.Add(this.lblMinute);
			this.Controls.Add(this.chkUpdateTime);
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.numericUpdate);
			this.Controls.Add(this.chkUpdate);
			this.Controls.Add(this.tab);
			this.Controls.Add(this.cmbChartType);
			this.Controls.Add(this.lblChartType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "LanvoVoConfigForm";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "پیکربندی نمودار";
			this.Load += new System.EventHandler(this.TadbirAccChartConfigForm_Load);
			this.tab.ResumeLayout(false);
			this.pageAcc.ResumeLayout(false);
			this.pageAcc.PerformLayout();
			this.pageMerchPerform.ResumeLayout(false);
			this.pageMerchPerform.PerformLayout();
			this.pageMerchSaleComparison.ResumeLayout(false);
			this.pageMerchSaleComparison.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedMerchs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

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
		private System.Windows.Forms.Label lblPeriod;
		private System.Windows.Forms.NumericUpDown numericUpdate;
		private System.Windows.Forms.CheckBox chkUpdate;
		private System.Windows.Forms.CheckBox chkUpdateTime;
		private System.Windows.Forms.Label lblMinute;
		#endregion
	}
}
