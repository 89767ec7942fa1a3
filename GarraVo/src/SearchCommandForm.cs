/*
 * Reads the host's main menu once, when the form is built, into a tree of LanlafenCommandIdInfo
 * items with Unicode captions. Each edit of the text box clears the list and refills it with every
 * item, at any depth, whose caption contains the typed text. Up and Down in the text box move the
 * list selection. The Run button, Enter or a double-click passes the selected item's Id out
 * through SelectedCommandId. Choosing nothing or a submenu keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using TELRANIX.CPConverter;

namespace GarraVo
{
    public partial class SearchCommandForm : Form
    {
        public SearchCommandForm()
        {
            InitializeComponent();

            // _MainMenu is assigned only here, so a later change to the host menu is not seen
            // while this form lives.
            _MainMenu = ParseMenu(0, new int[0]);
        }

        LanlafenCommandIdInfo[] _MainMenu = null;

        /// <summary>
        /// Bit tested in a menu item's type to mark an item that opens a submenu.
        /// </summary>
        const int SubMenuItemFlag = 16;

        private void ShowRelatedCommands(string strSearchPhrase)
        {
            List<LanlafenCommandIdInfo> RelatedItems = new List<LanlafenCommandIdInfo>();

            // Items are visited last to first, and each match is added before its own matching
            // descendants.
            for (int nItem = _MainMenu.Length - 1; nItem >= 0; nItem--)
            {
                LanlafenCommandIdInfo Cmd = _MainMenu[nItem];
                if (Cmd.Text.Contains(strSearchPhrase)) RelatedItems.Add(Cmd);
                RelatedItems.AddRange(ShowRelatedCommands(Cmd, strSearchPhrase));
            }

            // The list is cleared by the caller, not here, so calling this twice without clearing
            // would show duplicates.
            lstCommands.Items.AddRange(RelatedItems.ToArray());
            if (lstCommands.Items.Count > 0) lstCommands.SelectedIndex = 0;
        }

        /// <summary>
        /// Depth-first search under one item; leaves have null Children and yield an empty array.
        /// </summary>
        private LanlafenCommandIdInfo[] ShowRelatedCommands(LanlafenCommandIdInfo parent, string strSearchPhrase)
        {
            List<LanlafenCommandIdInfo> RelatedItems = new List<LanlafenCommandIdInfo>();

            if (parent.Children != null)
            {
                for (int nItem = parent.Children.Length - 1; nItem >= 0; nItem--)
                {
                    LanlafenCommandIdInfo Cmd = parent.Children[nItem];
                    if (Cmd.Text.Contains(strSearchPhrase)) RelatedItems.Add(Cmd);
                    RelatedItems.AddRange(ShowRelatedCommands(Cmd, strSearchPhrase));
                }
            }

            return RelatedItems.ToArray();
        }

        RenvolioConverter _sc = new RenvolioConverter();

        /// <summary>
        /// دریافت منوها و فرزندان آنها
        /// </summary>
        /// <param name="nAncestorsCount">تعداد پدران فعلی</param>
        /// <param name="Ancestors">شماره منوهای پدران</param>
        /// <returns>آیتم های فعلی به همراه فرزندان</returns>
        private LanlafenCommandIdInfo[] ParseMenu(int nAncestorsCount, int[] Ancestors)
        {
            List<LanlafenCommandIdInfo> ChildMenu = new List<LanlafenCommandIdInfo>();
            // Two-call pattern: a null buffer asks only for the child count, and the second call
            // fills an array of that size with the children's Ids.
            int nChildrenCount = LanlafenAPI.MainMenu_Parse(nAncestorsCount,
                                                          Ancestors,
                                                          null);
            int[] Children = new int[nChildrenCount];
            LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, Children);

            for (int nCounter = 0; nCounter < nChildrenCount; nCounter++)
            {
                StringBuilder sb = new StringBuilder(256);
                int nItemType = LanlafenAPI.MainMenu_GetItemInfo(nAncestorsCount, Ancestors, nCounter, sb);
                string strCaption = sb.ToString().Trim();

                // Entries with a blank caption are dropped, but the index still counts them, so
                // Position keeps the host's numbering.
                if (string.IsNullOrEmpty(strCaption)) continue;

                // Convert the caption into Unicode, from the host's bytes through its ANSI code page
                // (the process's own may differ).
                string strCaptionUniCode =
                        _sc.RenvolioToUnicode(Encoding.GetEncoding(LanlafenAPI.IsLanlafenInLatinMode() ? 1252 : 1256).GetBytes(strCaption));

                // Everything from the first tab on is cut, e.g. "Save\tCtrl+S" becomes "Save".
                if (strCaptionUniCode.IndexOf('\t') > -1)
                    strCaptionUniCode = strCaptionUniCode.Substring(0, strCaptionUniCode.IndexOf('\t'));

                // Normalizes letters so a search typed with Persian letters matches captions
                // stored with Arabic ones.
                strCaptionUniCode = repStr(strCaptionUniCode);

                // Path to this item: the parent's path plus this index, e.g. Ancestors {2} and
                // nCounter 5 give {2, 5} with AncestorsCount 2.
                int[] subAncestors = new int[Ancestors.Length + 1];
                for (int nAnc = 0; nAnc < Ancestors.Length; nAnc++)
                    subAncestors[nAnc] = Ancestors[nAnc];
                subAncestors[Ancestors.Length] = nCounter;



                LanlafenCommandIdInfo ti = new LanlafenCommandIdInfo(){Id= Children[nCounter],
                    AncestorsCount = nAncestorsCount + 1,
                    Ancestors = subAncestors,
                    Position = nCounter,
                    Text = strCaptionUniCode,
                    Children = null
                    
                };

                // True only when bit 16 is set: type 17 gives 17 | 16 = 17 and recurses, while
                // type 1 gives 17, not 1, and stays a leaf.
                if ((nItemType | SubMenuItemFlag) == nItemType)
                {
                    ti.Children = (ParseMenu(nAncestorsCount + 1,
                                     subAncestors)).ToArray() ;
                }

                ChildMenu.Add(ti);


            }

            return ChildMenu.ToArray();
        }

        static string repStr(string input)
        {
            // Arabic kaf and yeh become the Persian keheh and yeh.
            return input.Replace("ك","ک").Replace("ي","ی");
        }

        private void cmbCommands_TextChanged(object sender, EventArgs e)
        {
            lstCommands.Items.Clear();
            // A single character shows an empty list, since the list was just cleared.
            if (cmbCommands.Text.Length > 1)
            {
                ShowRelatedCommands(cmbCommands.Text);

            }

        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            DoRun();
        }

        private void DoRun()
        {
            // btnRun's DialogResult is OK, so the form closes unless this sets None. That happens
            // when nothing is selected, and for a submenu entry with Id -1.
            if (lstCommands.SelectedItem != null)
            {
                if (lstCommands.SelectedItem is LanlafenCommandIdInfo)
                {
                    int nId = (lstCommands.SelectedItem as LanlafenCommandIdInfo).Id;
                    if (nId == -1)
                    {
                        LanlafenMessageBox.Show("این عنوان یک منوی بازشو است و فرمان قابل اجرا نیست.");
                        DialogResult = DialogResult.None;
                    }
                    else
                    {
                        // Only reached for a runnable item; otherwise SelectedCommandId keeps its
                        // default of 0 or its last value.
                        SelectedCommandId = nId;
                    }

                }

            }
            else DialogResult = DialogResult.None;
        }

        int _SelectedCommandId = 0;
        public int SelectedCommandId
        {
            get { return _SelectedCommandId; }
            private set { _SelectedCommandId = value; }
        }
        private void lstCommands_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // OK is set first so a valid pick closes the modal dialog. DoRun may reset it to None
            // to keep the dialog open.
            DialogResult = DialogResult.OK;
            DoRun();
        }

        private void cmbCommands_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        // With no selection (index -1) Down does nothing, and at the last item it
                        // stops there.
                        if (lstCommands.SelectedIndex >= 0 
                            && lstCommands.SelectedIndex < lstCommands.Items.Count - 1)
                        {
                            lstCommands.SelectedIndex = lstCommands.SelectedIndex + 1;
                        }
                        break;
                    }
                case Keys.Up:
                    {
                        // Up stops at the first item and does nothing when nothing is selected.
                        if (lstCommands.SelectedIndex > 0
                            && lstCommands.SelectedIndex < lstCommands.Items.Count)
                        {
                            lstCommands.SelectedIndex = lstCommands.SelectedIndex - 1;
                        }
                        break;
                    }
            }
        }


    }
}
