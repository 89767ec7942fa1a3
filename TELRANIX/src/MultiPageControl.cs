/*
 * Stacks child panels inside this panel with a parallel list of titles and shows only the page at
 * the selected index. AddPage appends a hidden, fill-docked panel and its title at matching
 * positions. The navigation methods wrap around. RemovePage disposes a page found by its Tag and
 * reselects the first page.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace TELRANIX
{
	public class MultiPageControl : Panel
	{
		/// <summary>
		/// -1 means no selection: the selected-page properties return null and the navigation
		/// methods return false.
		/// </summary>
		private int m_SelectedIndex = -1;
		private List<Panel> m_TabPages = new List<Panel>();
		private List<string> m_TabTitles = new List<string>();

		public MultiPageControl()
		{
		}

		public virtual int SelectedIndex
		{
			get
			{
				return m_SelectedIndex;
			}
			set
			{
				// Takes any value without a range check; a value outside the pages, such as -1,
				// leaves every page hidden.
				m_SelectedIndex = value;
				for (int i = 0; i < m_TabPages.Count; i++)
					m_TabPages[i].Visible = (m_SelectedIndex == i);
			}
		}

		public List<Panel> TabPages
		{
			get
			{
				return m_TabPages;
			}
			set
			{
				m_TabPages = value;
			}
		}

		public List<string> TabTitles
		{
			get
			{
				return m_TabTitles;
			}
			set
			{
				m_TabTitles = value;
			}
		}

		public Panel SelectedTab
		{
			get
			{
				if (m_SelectedIndex < 0 || m_SelectedIndex >= m_TabPages.Count)
					return null;
				else
					return m_TabPages[m_SelectedIndex];
			}
			set
			{
				SelectedIndex = m_TabPages.IndexOf(value);
			}
		}

		public string SelectedTabTitle
		{
			get
			{
				if (m_SelectedIndex < 0 || m_SelectedIndex >= m_TabTitles.Count)
					return null;
				else
					return m_TabTitles[m_SelectedIndex];
			}
		}

		public bool GoToNextTab()
		{
			if (m_SelectedIndex == -1)
				return false;
			else
			{
				// Wraps around: with 3 pages, index 2 moves to 0, while 0 and 1 advance.
				if (m_SelectedIndex < m_TabPages.Count - 1)
				{
					SelectedIndex = SelectedIndex + 1;
				}
				else
				{
					SelectedIndex = 0;
				}

				return true;
			}
		}

		public bool GoToPreviousTab()
		{
			if (m_SelectedIndex == -1)
				return false;
			else
			{
				if (m_SelectedIndex > 0)
				{
					SelectedIndex = SelectedIndex - 1;
				}
				else
				{
					SelectedIndex = m_TabPages.Count - 1;
				}

				return true;
			}
		}

		public void AddPage(string strPageName)
		{
			Panel pnel = new Panel();
			Controls.Add(pnel);

			pnel.Location = new Point(0, 0);
			pnel.Size = this.Size;
			pnel.Dock = DockStyle.Fill;
			pnel.Visible = false;

			m_TabPages.Add(pnel);
			m_TabTitles.Add(strPageName);
		}

		public bool RemovePage(int nPageId)
		{
			Panel pnl = null;
			Control ctrl;
			Panel pnlCtrl;
			int nIndex;

			// Matches a child panel whose Tag is an int equal to nPageId, so the id is compared
			// with Tag, not with a position in TabPages.
			foreach (object ok in Controls)
			{
				ctrl = (Control)ok;
				if (ctrl is Panel)
				{
					pnlCtrl = ctrl as Panel;
					if (pnlCtrl.Tag is int)
					{
						if ((int)pnlCtrl.Tag == nPageId)
						{
							pnl = pnlCtrl;
							break;
						}
					}
				}
			}

			if (pnl == null)
				return false;
			else
			{
				pnl.SuspendLayout();
				foreach (object ok in pnl.Controls)
				{
					ctrl = (Control)ok;
					ctrl.Dispose();
				}
				pnl.ResumeLayout();

				SuspendLayout();
				Controls.Remove(pnl);

				// The index is read before removal so the title at the same position goes too,
				// keeping both lists aligned.
				nIndex = m_TabPages.IndexOf(pnl);

				m_TabPages.Remove(pnl);
				m_TabTitles.RemoveAt(nIndex);

				pnl.Dispose();
				ResumeLayout();

				if (m_TabPages.Count > 0)
					SelectedIndex = 0;
				else
					SelectedIndex = -1;

				return true;
			}
		}
	}
}
