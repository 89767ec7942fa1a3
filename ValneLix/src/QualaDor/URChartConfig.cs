/*
 * Sets up a dialog that chooses which report fields a chart uses for its horizontal and vertical
 * axes. The constructor asks LanlafenAPI for comma-separated field names and types, then fills the
 * horizontal combo with every field and the vertical source list with float fields only. It also
 * restores the owner's saved choices. The add and remove buttons, and double-clicks, move names
 * between the two lists. On OK, each chosen name is turned back into a field index through
 * CodedFieldNames and written to the owner, together with the date period.
 */
using ValneLix;
using DotNetPluginCommon;
using RenvolioStringUtility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QualaDor
{
	public partial class URChartConfig : Form
	{
		/// <summary>
		/// Converted field names in field order, so a name maps back to its index; FieldTypes holds
		/// the matching types at the same positions.
		/// </summary>
		private string[] CodedFieldNames;
		private string[] FieldTypes;

		private TadbirBaseChartControl _Owner;


		public URChartConfig(TadbirBaseChartControl owner)
		{
			InitializeComponent();
			_Owner = owner;

			StringBuilder sbFieldNames = new StringBuilder(1024);
			StringBuilder sbFieldTypes = new StringBuilder(1024);
			List<string> lstNames = new List<string>();
			if (LanlafenAPI.GetURFieldsInfo(_Owner.UserReportId, sbFieldNames, sbFieldTypes))
			{
				string[] strFieldNames = sbFieldNames.ToString().Split(new char[]{','});
				this.FieldTypes = sbFieldTypes.ToString().Split(new char[] { ',' });
				Debug.Assert(strFieldNames.Length == FieldTypes.Length);

				for (int i = 0; i < strFieldNames.Length; i++)
				{
					string s = strFieldNames[i].GetUnicodeString();
					lstNames.Add(s);
					cmbHorzColumn.Items.Add(s);
					// Only float fields can be plotted vertically, and the selected list follows
					// field order, not the saved order.
					if (FieldTypes[i].Equals("float", StringComparison.InvariantCultureIgnoreCase))
					{
						lstAllColumns.Items.Add(s);
						if (_Owner.URVertSelectedColumnOrders != null && _Owner.URVertSelectedColumnOrders.Contains(i))
							lstSelectedColumns.Items.Add(s);
					}
				}

				// Setting SelectedIndex raises SelectedIndexChanged, which refreshes the date
				// controls.
				cmbHorzColumn.SelectedIndex = _Owner.URHorzColumnOrder;
			}
			else
			{
				LanlafenMessageBox.Show("خطا در دستیابی به اطلاعات فیلدهای گزارش");
			}

			// Called directly too, so the date controls are set even when no selection event
			// fired, as after a failed load.
			EnableDateRelatedControls();

			CodedFieldNames = lstNames.ToArray();

			switch (_Owner.URDatePeriod)
			{
				case URHorzDatePeriod.Daily:
					rdDaily.Checked = true;
					break;
				case URHorzDatePeriod.Weekly:
					rdWeekly.Checked = true;
					break;
				case URHorzDatePeriod.Seasonly:
					rdSeasonly.Checked = true;
					break;
				default:
					rdMonthly.Checked = true;
					break;
			}
		}

		private void btnAddAll_Click(object sender, EventArgs e)
		{
			lstSelectedColumns.Items.Clear();
			foreach (var a in lstAllColumns.Items)
				lstSelectedColumns.Items.Add(a);
		}

		private void btnDelAll_Click(object sender, EventArgs e)
		{
			lstSelectedColumns.Items.Clear();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (lstAllColumns.SelectedItem == null) return;
			string s = lstAllColumns.SelectedItem.ToString();
			// Names are compared as strings, so a column is never listed twice.
			foreach (var a in lstSelectedColumns.Items)
				if (a.ToString() == s) return;
			lstSelectedColumns.Items.Add(s);
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			if (lstSelectedColumns.SelectedItem == null) return;
			lstSelectedColumns.Items.Remove(lstSelectedColumns.SelectedItem);
		}

		/// <summary>
		/// The first match wins: with names A, B, A, looking up "A" gives 0. An unknown name gives
		/// -1.
		/// </summary>
		private int GetColumnIndex(string ColumnName)
		{
			for (int i = 0; i < CodedFieldNames.Length; i++ )
				if (CodedFieldNames[i] == ColumnName)
					return i;
			return -1;
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			_Owner.URHorzColumnOrder = cmbHorzColumn.SelectedItem == null ? -1 : GetColumnIndex(cmbHorzColumn.SelectedItem.ToString());

			List<int> orders = new List<int>();
			foreach (var a in lstSelectedColumns.Items)
				orders.Add(GetColumnIndex(a.ToString()));

			_Owner.URVertSelectedColumnOrders = orders.ToArray();

			// Checked in the order daily, weekly, monthly; if none of them is checked, the result
			// is seasonly.
			_Owner.URDatePeriod = rdDaily.Checked ? URHorzDatePeriod.Daily : rdWeekly.Checked ? URHorzDatePeriod.Weekly : rdMonthly.Checked ? URHorzDatePeriod.Monthly : URHorzDatePeriod.Seasonly;
		}

		private void lstAllColumns_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnAdd_Click(sender, new EventArgs());
		}

		private void lstSelectedColumns_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnDel_Click(sender, new EventArgs());
		}

		private void EnableDateRelatedControls()
		{
			// The && short-circuit keeps FieldTypes, which is null after a failed load, from being
			// indexed when nothing is selected. This test is exact and case-sensitive, unlike the
			// "float" test.
			bool EnableStatus = cmbHorzColumn.SelectedIndex != -1 && FieldTypes[cmbHorzColumn.SelectedIndex] == "datetime";
			lblDataDisplay.Enabled = rdDaily.Enabled = rdWeekly.Enabled = rdMonthly.Enabled = rdSeasonly.Enabled = EnableStatus;
		}

		private void cmbHorzColumn_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDateRelatedControls();
		}
	}
}
