/*
 * A Windows Forms dialog that lets the user pick commands from a menu tree loaded from XML menu
 * files into a list of chosen commands, and set or reset a custom .ico icon for each chosen
 * command. Menu files live in the executable's Resource folder. User copies sit either beside them
 * or in a folder under LocalApplicationData, chosen by the owner's WinPofileStatus. Each load
 * replaces the shared _MenuItems list, which the tree, the searches and the save routines all
 * read. An icon change reloads each menu file into _MenuItems, stamps the new icon name on the
 * matching item, rebuilds the hidden treSave tree and writes it to that menu's user file. A
 * context-menu export instead reads the running host menu through LanlafenAPI into treSave and
 * saves it as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TELRANIX.CPConverter;
using DotNetPluginCommon;
using System.IO;

namespace GarraVo {
    public class MenuBarItemSelectionForm : Form {
        /// <summary>
        /// The owner supplies the initial commands and WinPofileStatus, which decides where user
        /// menu files are read and written. It must be set before any menu file is opened.
        /// </summary>
        private TadbirMenuBar _Owner;
        /// <summary>
        /// Items of whichever menu file was loaded last. OpenXmlFile, LoadXmlFile and
        /// LoadMenuItemsFromXml replace it. FillTree and FillTreeFake read it, and the FindNode
        /// family changes its items in place.
        /// </summary>
        private List<LanlafenCommandWithIcon> _MenuItems = null;
        private Panel pnlTrees;
        private Panel pnlButtons;
        private TreeView triMenu;
        private ListView lstSelected;
        /// <summary>
        /// Converter used on host menu text bytes in the export path, turning them into Unicode
        /// strings.
        /// </summary>
        private RenvolioConverter _sc = new RenvolioConverter();
        private Button btnDel;
        private Button btnAdd;
        private Button btnCancel;
        private Button btnOK;
        private TextBox _search;
        private ToolTip _toolTip;
        private Label lblActiveMenu;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem mnuXmlExport;
        /// <summary>
        /// Shipped menu files other than the main one, searched in this order after TadbirMenu.xml
        /// when a command or its icon is not found there.
        /// </summary>
        private string[] Menutype = new string[] { "FomTadbirMenu.xml", "SanatiTadbirMenu.xml" };
        /// <summary>
        /// User menu files searched first for a command's icon, in this order, before any shipped
        /// file is tried.
        /// </summary>
        private string[] MenutypeUser = new string[] { "TadbirMenu.User.xml", "FomTadbirMenu.User.xml", "SanatiTadbirMenu.User.xml" };
        /// <summary>
        /// Indexed by the value LoadXmlFile returns: 0 for FomTadbirMenu.xml and 1 for
        /// SanatiTadbirMenu.xml, giving the user file to write for that menu.
        /// </summary>
        private string[] MenutypeNewUser = new string[] { "FomTadbirMenu.User.xml", "SanatiTadbirMenu.User.xml" };
        /// <summary>
        /// Hidden tree used as staging for saving. FillTreeFake or EnuamerateCommands fill it, then
        /// the XML writers walk it node by node.
        /// </summary>
        private TreeView treSave;
        private Timer timer1;
        private ComboBox cmbType;
        private CheckBox chkWinProfile;
        private Button btnResetIcon;
        private Button btnSelectImage;
        /// <summary>
        /// Scratch result for the recursive GetIconName. Each level clears it and then reads it to
        /// learn whether a deeper call found a match.
        /// </summary>
        private string SelectedIconName = "";
        /// <summary>
        /// Scratch result shared by the FindNode and FindNodeReset recursion, used the same way as
        /// SelectedIconName.
        /// </summary>
        private string IconFindFlag = "";
        /// <summary>
        /// Scratch result shared by the FindNodeByName and FindNodeByNameReset recursion.
        /// </summary>
        private string IconFindByNameFlag = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: _Owner must be assigned before OpenXmlFile runs, because the file
        /// choice reads _Owner.WinPofileStatus.
        /// </summary>
        public MenuBarItemSelectionForm(TadbirMenuBar owner) {
            InitializeComponent();
            this.triMenu.RightToLeftLayout = true;
            this._Owner = owner;

            // بارگذاری فایل منو
            this.OpenXmlFile("TadbirMenu.xml");
            // گرفتن آیتم های انتخاب شده
            this.SelectedCommands = new List<LanlafenCommandWithIcon>(this._Owner.CommandsArray).ToArray();

            // Changing SelectedIndex from its initial -1 to 0 raises cmbType_SelectedIndexChanged.
            // That handler loads the main menu again, so the tree shows it.
            this.cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// تابع باز کردن فایل منو
        /// </summary>
        /// <param name="type"></param>
        private void OpenXmlFile(string type) {
            // فایل منو
            string filename = Path.GetDirectoryName(Application.ExecutablePath);
            // پوشه منابع
            filename = Path.Combine(filename, "Resource");
            // فایل منوی مورد نظر
            string menuXml = Path.Combine(filename, type);

            // بررسی فایل منو
            if (type == "TadbirMenu.xml") {
                // When the owner's WinPofileStatus is 1, a user copy under
                // LocalApplicationData\TELRANIX replaces the shipped file. The folder is created if it
                // is absent. Otherwise a ".User.xml" file beside the shipped one in Resource takes
                // precedence. If neither user file exists, the shipped file is used.
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (! Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "TadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "TadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }

            // Same selection rule as the block above, for the FomTadbirMenu.User.xml copy. Each
            // block runs only for its own type, so at most one of the three applies, and any other
            // type name uses Resource\<type> as given.
            if (type == "FomTadbirMenu.xml") {
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "FomTadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "FomTadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }

            // Same rule for SanatiTadbirMenu.User.xml. If the chosen file is then missing, nothing
            // is loaded and the tree keeps showing the previous menu. A failed load shows a
            // message and does not refill the tree either.
            if (type == "SanatiTadbirMenu.xml") {
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "SanatiTadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "SanatiTadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }
            // فایل آیکون ها را می فواند
            if (File.Exists(menuXml)) {
                // مینو نیز را می خواند
                if (this.LoadMenuItemsFromXml(menuXml) == false)
                    LanlafenMessageBox.Show("خطاي باز کردن فايل");
                else
                    this.FillTree();
            }
        }
        /// <summary>
        /// Uses the same file choice as OpenXmlFile, but only fills _MenuItems and leaves triMenu
        /// untouched. It returns a code for the menu: 3 for the main menu, 0 and 1 for the two
        /// others (their indexes in Menutype and MenutypeNewUser), and -1 for any other name.
        /// Callers use the code to pick the user file to write.
        /// </summary>
        private int LoadXmlFile(string type) {
            // فایل منو
            string filename = Path.GetDirectoryName(Application.ExecutablePath);
            // پوشه منابع
            filename = Path.Combine(filename, "Resource");
            // فایل منوی مورد نظر
            string menuXml = Path.Combine(filename, type);

            // بررسی فایل منو
            if (type == "TadbirMenu.xml") {
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "TadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "TadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }

            // Same profile or Resource choice as in OpenXmlFile; the profile folder is created
            // here too when absent.
            if (type == "FomTadbirMenu.xml") {
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "FomTadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "FomTadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }

            if (type == "SanatiTadbirMenu.xml") {
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    filename = Path.Combine(filename, "SanatiTadbirMenu.User.xml");
                    if (File.Exists(filename)) {
                        menuXml = filename;
                    }
                }
                else {
                    string userMenuXml = Path.Combine(filename, "SanatiTadbirMenu.User.xml");
                    if (File.Exists(userMenuXml)) {
                        menuXml = userMenuXml;
                    }
                }
            }
            // A file that is missing or fails to load leaves no items, so no other menu's items are
            // written for it.
            _MenuItems = new List<LanlafenCommandWithIcon>();
            // فایل آیکون ها را می فواند
            if (File.Exists(menuXml)) {
                // مینو نیز را می خواند
                if (this.LoadMenuItemsFromXml(menuXml) == false)
                    LanlafenMessageBox.Show("خطاي باز کردن فايل");
            }

            if (type == "TadbirMenu.xml")
                return 3;
            if (type == "FomTadbirMenu.xml")
                return 0;
            if (type == "SanatiTadbirMenu.xml")
                return 1;
            return -1;
        }
        /// <summary>
        /// تابع بررسی منو
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool LoadMenuItemsFromXml(string fileName) {
            // Any exception while reading or parsing the file is turned into false, including one
            // thrown while building an item, and the caller shows a message.
            try {
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, external DTDs or entities that the file refers to are not
                // fetched.
                xDoc.XmlResolver = null;
                xDoc.Load(fileName);

                // A file whose root lacks a Properties child is rejected before _MenuItems is
                // replaced, so the previous list survives. Both save routines always write this
                // element.
                XmlElement xProp = xDoc.DocumentElement["Properties"];
                if (xProp == null)
                    return false;

                // The list is replaced only after the Properties check passes. An exception in the
                // loop below leaves it holding the items read so far.
                _MenuItems = new List<LanlafenCommandWithIcon>();
                // Only direct MenuItem children of the root become top-level items of _MenuItems.
                XmlNodeList nl = xDoc.DocumentElement.SelectNodes("MenuItem");
                foreach (XmlNode node in nl) {
                    _MenuItems.Add(new LanlafenCommandWithIcon(node));
                }
            }
            catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// تابع پر کردن درختواره 
        /// </summary>
        private void FillTree() {
            // Clearing first means a repeated call rebuilds the tree rather than appending to it.
            // A null or empty list leaves an empty tree.
            this.triMenu.Nodes.Clear();
            if (this._MenuItems != null) {
                foreach (LanlafenCommandWithIcon item in _MenuItems) {
                    TreeNode node = this.triMenu.Nodes.Add(item.Text);
                    // The tag holds the item object itself. A list row added from this node gets
                    // the same reference, so an icon change made through the row changes this
                    // object too.
                    node.Tag = item;
                    this.AddChildNodes(node, item);
                }
            }
        }
        /// <summary>
        /// تابع افزودن زیر شاخه ها
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="MenuItem"></param>
        private void AddChildNodes(TreeNode parentNode, LanlafenCommandWithIcon MenuItem) {
            // Recursion follows Children to any depth. A null Children simply ends the branch.
            if (MenuItem.Children != null) {
                foreach (LanlafenCommandWithIcon item in MenuItem.Children) {
                    TreeNode node = parentNode.Nodes.Add(item.Text);
                    node.Tag = item;
                    this.AddChildNodes(node, item);
                }
            }
        }

        #region for Test
        /// <summary>
        /// Builds treSave from the live host menu, not from a file. ExportToXml then serializes the
        /// result.
        /// </summary>
        private void EnuamerateCommands() {
            StringBuilder str = new StringBuilder(256);
            LanlafenAPI.MainMenu_GetActiveMenuName(str);

            // Encoding.GetEncoding(0) is the system default ANSI code page. The bytes are passed
            // to RenvolioToUnicode for conversion.
            string temp = _sc.RenvolioToUnicode(Encoding.GetEncoding(0).GetBytes(str.ToString()));
            temp = repStr(temp);

            treSave.SuspendLayout();
            treSave.Nodes.Clear();
            // Starts at the top level: zero ancestors, an empty ancestor path and no parent node,
            // so the children become treSave's roots.
            this.ParseMenu(0, new int[0], null);
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode node in treSave.Nodes) {
                nodes.Add(node);
            }
            treSave.Nodes.Clear();
            // Top-level nodes are re-added in reverse, so the first item read ends up last: roots
            // A, B, C become C, B, A. Only the top level is reversed; children keep the host's
            // order.
            for (int i = nodes.Count - 1; i >= 0; i--) {
                treSave.Nodes.Add(nodes[i]);
            }
            treSave.ResumeLayout();
        }

        private void ParseMenu(int nAncestorsCount, int[] Ancestors, TreeNode node) {
            //معرفی منو
            int nSub = LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, null);

            // The first call, with a null array, returns only the number of sub-items. This second
            // call fills nID with their command ids, one per position.
            int[] nID = new int[nSub];
            LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, nID);
            //حلقه خواندن زیر منوؤ
            for (int i = 0; i < nSub; i++) {
                //اطلاع آیتم 
                StringBuilder szInfo = new StringBuilder(256);
                // state holds the flag bits tested below. szInfo receives the item text, limited
                // by its 256-character buffer.
                int state = LanlafenAPI.MainMenu_GetItemInfo(nAncestorsCount, Ancestors, i, szInfo);
                string text = szInfo.ToString().Trim();
                // Items whose text is blank after trimming are skipped together with any
                // sub-items.
                if (string.IsNullOrEmpty(text))
                    continue;

                // The host's bytes back through its ANSI code page (the process's own may differ).
                string str = _sc.RenvolioToUnicode(Encoding.GetEncoding(LanlafenAPI.IsLanlafenInLatinMode() ? 1252 : 1256).GetBytes(text));
                // Text from the first tab onward is dropped, so "Open\tCtrl+O" is stored as
                // "Open".
                if (str.IndexOf('\t') != -1)
                    str = str.Substring(0, str.IndexOf('\t'));
                str = repStr(str);
                TreeNode child = (node == null) ? treSave.Nodes.Add(str) : node.Nodes.Add(str);

                // The child's path is the parent's positions plus its own position i. For example,
                // ancestors {2} with i = 4 give {2, 4} and an AncestorsCount of 2.
                int[] tempAns = new int[Ancestors.Length + 1];
                for (int x = 0; x < Ancestors.Length; x++)
                    tempAns[x] = Ancestors[x];
                tempAns[Ancestors.Length] = i;

                child.Tag = new LanlafenCommandIdInfo() { Id = nID[i], AncestorsCount = nAncestorsCount + 1, Ancestors = tempAns, Position = i };
                // Items with bit 1 or bit 2 set are drawn grey, but they are still added and
                // exported.
                if ((state & 2) == 2 || (state & 1) == 1)
                    child.ForeColor = Color.LightGray;
                // Bit 16 makes the code recurse into the item's sub-items, using the extended
                // path.
                if ((state & 16) == 16) {
                    //اگر زیر منوی ان وجود داشت
                    ParseMenu(nAncestorsCount + 1, tempAns, child);
                }
            }
        }
        #endregion

        private static string repStr(string input) {
            // The Arabic letters kaf and yeh are mapped to the Persian forms, so searches and saved
            // text use one spelling.
            return input.Replace("ك", "ک").Replace("ي", "ی");
        }

        /// <summary>
        /// Only nodes tagged with LanlafenCommandIdInfo (those built by ParseMenu) run a command.
        /// Nodes tagged with LanlafenCommandWithIcon do nothing here.
        /// </summary>
        private void _tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            LanlafenCommandIdInfo info = e.Node.Tag as LanlafenCommandIdInfo;
            if (info != null)
                LanlafenAPI.MainMenu_RunCommand(info.Id);
        }
        /// <summary>
        /// Each keystroke selects the first node that contains the text. When nothing matches, the
        /// previous selection stays.
        /// </summary>
        private void _search_TextChanged(object sender, EventArgs e) {
            TreeNode found = this.FindNode(repStr(this._search.Text), null);
            if (found != null)
                this.triMenu.SelectedNode = found;
        }
        /// <summary>
        /// Depth-first, pre-order, case-sensitive substring search: a node is tested before its
        /// children, and the first hit anywhere wins. An empty search string matches the first root
        /// node, because IndexOf("") returns 0.
        /// </summary>
        private TreeNode FindNode(string txtSearch, TreeNode parent) {
            TreeNodeCollection nodes = (parent == null) ? this.triMenu.Nodes : parent.Nodes;
            foreach (TreeNode nd in nodes) {
                if (nd.Text.IndexOf(txtSearch) != -1) {
                    return nd;
                }
                TreeNode child = this.FindNode(txtSearch, nd);
                if (child != null)
                    return child;
            }
            return null;
        }
        /// <summary>
        /// Adds the selected tree node as a list row. With nothing selected, AddNode returns null
        /// and the icon step is skipped.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            TreeNode selectedNode = this.triMenu.SelectedNode;

            ListViewItem retval = AddNode(selectedNode);

            if (selectedNode != null)
                if (selectedNode.Tag is LanlafenCommandWithIcon) {
                    LanlafenCommandWithIcon obj = selectedNode.Tag as LanlafenCommandWithIcon;

                    // This overload looks only at the item's own IconFileName in Resource\Icons.
                    // The double-click path searches the menu files instead.
                    Image img = this.GetPicture(obj);
                    if (img != null) {
                        this.AddImage(img);
                        // The image just added is last in the image list, so its index is Count -
                        // 1. This must be read right after AddImage.
                        retval.ImageIndex = this.lstSelected.LargeImageList.Images.Count - 1;
                    }
                }
        }

        /// <summary>
        /// Duplicates are allowed: adding the same node twice makes two rows that share one tag.
        /// Returns the added row, or null for a null node.
        /// </summary>
        private ListViewItem AddNode(TreeNode node) {
            if (node != null) {
                ListViewItem item = new ListViewItem();
                item.Text = node.Text;
                item.Tag = node.Tag;
                this.lstSelected.Items.Add(item);
                return this.lstSelected.Items[this.lstSelected.Items.Count - 1];
            }
            else
                return null;
        }
        private void btnDel_Click(object sender, EventArgs e) {
            // Selected rows are copied first, because removing items while enumerating
            // SelectedItems would change that collection during the loop.
            List<ListViewItem> queue = new List<ListViewItem>();
            foreach (ListViewItem item in this.lstSelected.SelectedItems)
                queue.Add(item);
            foreach (ListViewItem item in queue)
                this.lstSelected.Items.Remove(item);
        }

        /// <summary>
        /// Depth-first, pre-order search for the first node whose command matches cmd. It matches
        /// by Id when cmd.Id is not -1 and by Text otherwise, and always by Position and
        /// AncestorsCount. Nodes with other tags never match, but their children are still
        /// searched.
        /// </summary>
        private TreeNode FindCommandInTree(LanlafenCommandWithIcon cmd, TreeNode parent) {
            TreeNodeCollection nodes = (parent == null) ? this.triMenu.Nodes : parent.Nodes;
            foreach (TreeNode nd in nodes) {
                if (nd.Tag is LanlafenCommandWithIcon) {
                    LanlafenCommandWithIcon tag = nd.Tag as LanlafenCommandWithIcon;
                    if (cmd.Id != -1) {
                        if (tag.Id == cmd.Id && tag.Position == cmd.Position && tag.AncestorsCount == cmd.AncestorsCount)
                            return nd;
                    }
                    else {
                        if (tag.Text == cmd.Text && tag.Position == cmd.Position && tag.AncestorsCount == cmd.AncestorsCount)
                            return nd;
                    }
                }
                TreeNode child = this.FindCommandInTree(cmd, nd);
                if (child != null) {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the commands of the list rows in list order. Rows whose tag is not a
        /// LanlafenCommandWithIcon are left out.
        /// </summary>
        public LanlafenCommandWithIcon[] SelectedCommands {
            get {
                List<LanlafenCommandWithIcon> retval = new List<LanlafenCommandWithIcon>();
                foreach (ListViewItem item in this.lstSelected.Items)
                    if (item.Tag as LanlafenCommandWithIcon != null) {
                        LanlafenCommandWithIcon cmd = item.Tag as LanlafenCommandWithIcon;
                        retval.Add(cmd);
                    }
                return retval.ToArray();
            }

            // For each command the main menu is reloaded into the tree and searched. If the
            // command is not there, each file in Menutype is loaded and searched in turn. The new
            // row carries the tree's matching object, not cmd itself.
            private set {
                foreach (LanlafenCommandWithIcon cmd in value) {
                    ListViewItem item = null;
                    //ابتدا فلت منو را گرفته
                    OpenXmlFile("TadbirMenu.xml");
                    item = this.AddNode(this.FindCommandInTree(cmd, null));
                    if (item == null) {
                        for (int i = 0; i < Menutype.Length; i++) {
                            OpenXmlFile(Menutype[i]);
                            item = this.AddNode(this.FindCommandInTree(cmd, null));
                            if (item != null)
                                break;
                        }
                    }
                    if (cmd != null) {
                        Image img = null;
                        // The first user file that yields an image wins. If TadbirMenu.User.xml
                        // has no match but FomTadbirMenu.User.xml does, that icon is used before
                        // any shipped file is read.
                        for (int i = 0; i < MenutypeUser.Length; i++) {
                            img = this.GetPicture(cmd, MenutypeUser[i]);

                            if (img != null)
                                break;
                        }

                        if (img == null) {
                            img = this.GetPicture(cmd, "TadbirMenu.xml");
                            if (img == null) {
                                for (int i = 0; i < Menutype.Length; i++) {
                                    img = this.GetPicture(cmd, Menutype[i]);

                                    if (img != null)
                                        break;
                                }
                            }
                        }
                        if (img != null) {
                            // A command found in no menu gets no row, so any image found for it is
                            // not added.
                            if (item != null) {
                                this.AddImage(img);
                                item.ImageIndex = this.lstSelected.LargeImageList.Images.Count - 1;
                            }
                        }
                    }

                }
                // Leaves the tree showing the main menu, whichever file the last lookup loaded.
                OpenXmlFile("TadbirMenu.xml");
            }
        }

        /// <summary>
        /// تابع یافتن فایل آیکون
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Image GetPicture(LanlafenCommandWithIcon item) {
            // Builds Resource\Icons\<IconFileName>.ico from the item's own field and loads it at
            // 48x48. Returns null when the Icons folder or the file is missing.
            Image picImage = null;
            string Result = "";
            LanlafenCommandWithIcon Parentitem = item;

            Result = item.IconFileName;

            Size sizpicBar = new Size(48, 48);
            string picName = "";
            string filename = Path.GetDirectoryName(Application.ExecutablePath);
            //پوشه آیکن
            filename = Path.Combine(filename, "Resource");
            string path = Path.Combine(filename, "Icons");
            if (Directory.Exists(path)) {
                filename = Path.GetDirectoryName(Application.ExecutablePath);
                filename = Path.Combine(filename, "Resource");
                string str = Path.Combine(filename, "Icons");
                str = Path.Combine(str, Result);
                // ChangeExtension replaces any extension the name carries, so "Print" and
                // "Print.png" both become "Print.ico".
                str = Path.ChangeExtension(str, "ico");
                if (File.Exists(str)) {
                    picName = str;

                    // The Icon constructor picks the image in the file closest to the requested
                    // 48x48 size, and the result is converted to a bitmap.
                    Icon icoIcon = new Icon(picName, sizpicBar);
                    picImage = icoIcon.ToBitmap();
                }
            }
            return picImage;
        }

        /// <summary>
        /// تابع یافتن فایل انتخاب شده
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Image GetPicture(LanlafenCommandWithIcon item, string path) {
            // Finds the icon name that the menu file named by path records for the item, then
            // loads that icon from Resource\Icons at 48x48.
            Image picImage = null;
            string Result = "";
            LanlafenCommandWithIcon Parentitem = item;
            //مسیر فایل منو
            string filename = Path.GetDirectoryName(Application.ExecutablePath);
            filename = Path.Combine(filename, "Resource");
            string menuXml = Path.Combine(filename, path);

            // In profile mode, a copy in the profile folder replaces the Resource file when
            // present. Unlike the loaders, this does not create the folder.
            if (_Owner.WinPofileStatus == 1) {
                filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                filename = Path.Combine(filename, "TELRANIX");
                filename = Path.Combine(filename, path);
                if (File.Exists(filename)) {
                    menuXml = filename;
                }
            }


            // فایل آیکون ها را می خواند
            if (File.Exists(menuXml)) {
                // مینو نیز را می فواند
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                // Loading is not wrapped in a try here, so a malformed file throws to the caller.
                xDoc.Load(menuXml);
                // Each top-level MenuItem is searched recursively, and the first non-empty icon
                // name stops the loop.
                XmlNodeList nl = xDoc.DocumentElement.SelectNodes("MenuItem");
                foreach (XmlNode node in nl) {
                    Result = GetIconName(node, Parentitem);
                    if (Result != "") {
                        break;
                    }
                }
            }


            Size sizpicBar = new Size(48, 48);
            string picName = "";
            filename = Path.GetDirectoryName(Application.ExecutablePath);
            //پوشه آیکن
            filename = Path.Combine(filename, "Resource");
            string str = Path.Combine(filename, "Icons");
            if (Directory.Exists(str)) {
                string str2 = Path.Combine(filename, "Icons");
                str2 = Path.Combine(str2, Result);
                str2 = Path.ChangeExtension(str2, "ico");
                if (File.Exists(str2)) {
                    picName = str2;

                    Icon icoIcon = new Icon(picName, sizpicBar);
                    picImage = icoIcon.ToBitmap();
                }
            }
            return picImage;
        }

        /// <summary>
        /// Matches node against menuItem on four things: Id (or Text when menuItem.Id is -1),
        /// Position, ancestor count and the first ancestor id only. On a match, the node's
        /// IconFileName is stored in SelectedIconName and returned. Otherwise the child MenuItem
        /// nodes are searched depth-first.
        /// </summary>
        public string GetIconName(XmlNode node, LanlafenCommandWithIcon menuItem) {
            // A missing or non-numeric attribute throws here.
            int Id = Int32.Parse(node.Attributes["Id"].InnerText);
            int Position = Int32.Parse(node.Attributes["Position"].InnerText);
            string Text = node.Attributes["Text"].InnerText;
            string Result = node.Attributes["IconFileName"].InnerText;

            XmlNodeList ancestorList = node.SelectNodes("Ancestor");
            List<int> tempAns = new List<int>();
            foreach (XmlNode ancestor in ancestorList) {
                tempAns.Add(Int32.Parse(ancestor.Attributes["AncestorId"].InnerText));
            }

            if (menuItem.Id != -1) {
                // menuItem.Ancestors[0] is read only when the counts are equal and non-zero. For
                // example, node ancestors {3, 1} match an item with AncestorsCount 2 and
                // Ancestors[0] equal to 3, whatever its second ancestor.
                if (Id == menuItem.Id && Position == menuItem.Position && tempAns.Count == menuItem.AncestorsCount && (tempAns.Count == 0 || tempAns[0] == menuItem.Ancestors[0])) {
                    SelectedIconName = Result;
                    return SelectedIconName;
                }
            }
            else {
                if (Text == menuItem.Text && Position == menuItem.Position && tempAns.Count == menuItem.AncestorsCount && (tempAns.Count == 0 || tempAns[0] == menuItem.Ancestors[0])) {
                    SelectedIconName = Result;
                    return SelectedIconName;
                }
            }

            XmlNodeList nl = node.SelectNodes("MenuItem");
            foreach (XmlNode item in nl) {
                // Cleared before each child, so a non-empty value afterwards means that child's
                // subtree matched.
                SelectedIconName = "";
                GetIconName(item, menuItem);
                if (SelectedIconName != "")
                    break;
            }
            return SelectedIconName;
        }
        private void btnSelectImage_Click(object sender, EventArgs e) {
            // This acts only when exactly one row is selected. That row's Tag must be a
            // LanlafenCommandWithIcon, because cmd is used without a null check.
            if (this.lstSelected.SelectedItems.Count == 1) {
                using (OpenFileDialog o = new OpenFileDialog()) {
                    o.Filter = "Icon Files (*.ico)|*.ico";
                    if (o.ShowDialog(this) == DialogResult.OK) {
                        string filename = Path.GetDirectoryName(Application.ExecutablePath);
                        filename = Path.Combine(filename, "Resource");
                        // پوشه آیکن ها
                        string path = Path.Combine(filename, "Icons");
                        // فایل آیکن
                        path = Path.Combine(path, Path.GetFileName(o.FileName));
                        // آیا این آیکن قبلا اضافه شده
                        if (File.Exists(path) == false) {
                            // کپی در فولدر
                            File.Copy(o.FileName, path);
                        }

                        // Exactly one row is selected here, and its tag becomes cmd.
                        LanlafenCommandWithIcon cmd = null;
                        string FindFlag = "";
                        foreach (ListViewItem item in this.lstSelected.SelectedItems) {
                            cmd = item.Tag as LanlafenCommandWithIcon;
                        }

                        int LoadXmlFileReturn = -1;

                        //تغییر آیکن
                        cmd.IconFileName = Path.GetFileNameWithoutExtension(path);
                        //ابتدا منوی اصلی را ویرایش می کند
                        LoadXmlFileReturn = LoadXmlFile("TadbirMenu.xml");
                        // The new icon name is copied onto the matching item of the freshly loaded
                        // main menu. When cmd.Id is not -1, FindNode matches by id and ancestor
                        // count; otherwise FindNodeByName matches by text and position only. The
                        // first top-level item whose subtree matches stops the loop.
                        foreach (LanlafenCommandWithIcon item in _MenuItems) {
                            if (cmd.Id != -1)
                                FindFlag = FindNode(item, cmd);
                            else
                                FindFlag = FindNodeByName(item, cmd);
                            if (FindFlag != "")
                                break;
                        }

                        // The main menu is written back only when a match was found. The target is
                        // Resource\TadbirMenu.User.xml, which RepalceToXml redirects to the
                        // profile folder in profile mode.
                        if (LoadXmlFileReturn == 3) {
                            if (FindFlag != "") {
                                string TadbirMenu = Path.Combine(filename, "TadbirMenu.User.xml");
                                this.RepalceToXml(TadbirMenu);
                            }
                        }
                        //سپس منو های مختلف

                        for (int i = 0; i < Menutype.Length; i++) {
                            // Each other menu is loaded and searched the same way. FindFlag is
                            // cleared first, so the previous file's result does not carry over.
                            LoadXmlFileReturn = LoadXmlFile(Menutype[i]);
                            FindFlag = "";
                            foreach (LanlafenCommandWithIcon item in _MenuItems) {
                                if (cmd.Id != -1)
                                    FindFlag = FindNode(item, cmd);
                                else
                                    FindFlag = FindNodeByName(item, cmd);
                                if (FindFlag != "")
                                    break;
                            }
                            if (FindFlag != "") {
                                // The return code, 0 or 1, selects the user file name for the menu
                                // just loaded.
                                string USMenu = Path.Combine(filename, MenutypeNewUser[LoadXmlFileReturn]);
                                this.RepalceToXml(USMenu);
                            }
                        }

                        //نمایش فرتور
                        using (Image img = Image.FromFile(o.FileName)) {
                            // A copy, since the list may read its images after this one is disposed.
                            this.AddImage(new Bitmap(img));
                            // The first selected row is the same single row whose command was just
                            // changed.
                            this.lstSelected.SelectedItems[0].ImageIndex = this.lstSelected.LargeImageList.Images.Count - 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ذخیره در فایل
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        private bool RepalceToXml(string FilePath) {
            // Rebuilds a whole menu file from the current _MenuItems rather than editing the old
            // file, so any item changed by the FindNode family is saved with its new icon name.
            // Errors are shown in a message box and reported as false.
            try {
                // اگر وبیندوز باشد و فایل در وبیندوز نباشد باید به فولدر وبیندوز منتقل شود
                string filename = "";
                if (_Owner.WinPofileStatus == 1) {
                    filename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    filename = Path.Combine(filename, "TELRANIX");
                    if (!Directory.Exists(filename)) {
                        Directory.CreateDirectory(filename);
                    }
                    // Only the file name of the given path is kept, so the same name is written
                    // into LocalApplicationData\TELRANIX.
                    filename = Path.Combine(filename, Path.GetFileName(FilePath));
                    // Outside profile mode the given path, under Resource, is used unchanged.
                    FilePath = filename;
                }

                XmlDocument doc = new XmlDocument();
                // The root element and the Properties element mirror what LoadMenuItemsFromXml
                // requires, so the written file can be loaded again.
                doc.LoadXml("<TadbirMenu version='1.0'></TadbirMenu>");
                XmlNode root = doc.DocumentElement;

                XmlElement prop = doc.CreateElement("Properties");
                prop.SetAttribute("Name", "");
                // The ResourceId is taken from the host's active menu at save time, not from the
                // loaded file.
                prop.SetAttribute("ResourceId", LanlafenAPI.MainMenu_GetActiveMenuResourceId().ToString());
                root.AppendChild(prop);
                // treSave is rebuilt from _MenuItems and then serialized one top-level node at a
                // time.
                FillTreeFake();
                foreach (TreeNode nd in this.treSave.Nodes) {
                    ExportToXmlFake(nd, doc, root);
                }
                // Save overwrites any existing file at the path.
                doc.Save(FilePath);
                return true;
            }
            catch (Exception ex) {
                LanlafenMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same as FillTree, but it targets the hidden treSave, so the visible tree is untouched.
        /// </summary>
        private void FillTreeFake() {
            this.treSave.Nodes.Clear();
            if (this._MenuItems != null) {
                foreach (LanlafenCommandWithIcon item in _MenuItems) {
                    TreeNode node = this.treSave.Nodes.Add(item.Text);
                    node.Tag = item;
                    this.AddChildNodes(node, item);
                }
            }
        }

        /// <summary>
        /// Writes one item and its subtree in the layout that the loaders and GetIconName read: Id,
        /// Position, Text and IconFileName attributes, one Ancestor child per ancestor, then nested
        /// MenuItem children. Every node must be tagged with a LanlafenCommandWithIcon.
        /// </summary>
        private void ExportToXmlFake(TreeNode triNode, XmlDocument doc, XmlNode parentNode) {
            XmlElement elem = doc.CreateElement("MenuItem");

            LanlafenCommandWithIcon cmdInfo = triNode.Tag as LanlafenCommandWithIcon;
            elem.SetAttribute("Id", cmdInfo.Id.ToString());
            elem.SetAttribute("Position", cmdInfo.Position.ToString());
            // Text comes from the tree node, which FillTreeFake set from the item's Text.
            elem.SetAttribute("Text", triNode.Text);
            elem.SetAttribute("IconFileName", cmdInfo.IconFileName);
            parentNode.AppendChild(elem);
            // Ancestors must hold at least AncestorsCount entries.
            for (int i = 0; i < cmdInfo.AncestorsCount; i++) {
                XmlElement anc = doc.CreateElement("Ancestor");
                anc.SetAttribute("AncestorId", cmdInfo.Ancestors[i].ToString());
                elem.AppendChild(anc);
            }
            foreach (TreeNode nd in triNode.Nodes) {
                ExportToXmlFake(nd, doc, elem);
            }
        }

        /// <summary>
        /// Searches item's subtree depth-first for the item equal to selectedNode by Id, Position
        /// and AncestorsCount, stopping at the first match. It copies selectedNode's icon name onto
        /// that item and returns the name. The return value goes through the shared IconFindFlag,
        /// so a match counts as found only when the copied name is non-empty.
        /// </summary>
        public string FindNode(LanlafenCommandWithIcon item, LanlafenCommandWithIcon selectedNode) {
            if (item.Id == selectedNode.Id && item.Position == selectedNode.Position && item.AncestorsCount == selectedNode.AncestorsCount) {
                item.IconFileName = selectedNode.IconFileName;
                return this.IconFindFlag = selectedNode.IconFileName;
            }
            else {
                if (item.Children != null) {
                    foreach (LanlafenCommandWithIcon child in item.Children) {
                        // Cleared before each child, so the value after the call tells whether
                        // that child's subtree matched.
                        IconFindFlag = "";
                        FindNode(child, selectedNode);
                        if (IconFindFlag != "")
                            break;
                    }
                }
                return IconFindFlag;
            }
        }
        /// <summary>
        /// Same search as FindNode, but it clears the matched item's icon name. It still returns
        /// selectedNode's own name, so a reset counts as found only while the selected command
        /// keeps a non-empty name.
        /// </summary>
        public string FindNodeReset(LanlafenCommandWithIcon item, LanlafenCommandWithIcon selectedNode) {
            if (item.Id == selectedNode.Id && item.Position == selectedNode.Position && item.AncestorsCount == selectedNode.AncestorsCount) {
                item.IconFileName = "";
                return this.IconFindFlag = selectedNode.IconFileName;
            }
            else {
                if (item.Children != null) {
                    foreach (LanlafenCommandWithIcon child in item.Children) {
                        IconFindFlag = "";
                        FindNodeReset(child, selectedNode);
                        if (IconFindFlag != "")
                            break;
                    }
                }
                return IconFindFlag;
            }
        }

        /// <summary>
        /// Like FindNode, but it matches by Text and Position only. AncestorsCount is not compared,
        /// so an item with the same text at the same position under another parent can match first.
        /// </summary>
        public string FindNodeByName(LanlafenCommandWithIcon item, LanlafenCommandWithIcon selectedNode) {
            if (item.Text == selectedNode.Text && item.Position == selectedNode.Position) {
                item.IconFileName = selectedNode.IconFileName;
                return this.IconFindByNameFlag = selectedNode.IconFileName;
            }
            else {
                if (item.Children != null) {
                    foreach (LanlafenCommandWithIcon child in item.Children) {
                        IconFindByNameFlag = "";
                        FindNodeByName(child, selectedNode);
                        if (IconFindByNameFlag != "")
                            break;
                    }
                }
                return IconFindByNameFlag;
            }
        }

        /// <summary>
        /// Combines FindNodeByName's matching with FindNodeReset's clearing and return value.
        /// </summary>
        public string FindNodeByNameReset(LanlafenCommandWithIcon item, LanlafenCommandWithIcon selectedNode) {
            if (item.Text == selectedNode.Text && item.Position == selectedNode.Position) {
                item.IconFileName = "";
                return this.IconFindByNameFlag = selectedNode.IconFileName;
            }
            else {
                if (item.Children != null) {
                    foreach (LanlafenCommandWithIcon child in item.Children) {
                        IconFindByNameFlag = "";
                        FindNodeByNameReset(child, selectedNode);
                        if (IconFindByNameFlag != "")
                            break;
                    }
                }
                return IconFindByNameFlag;
            }
        }

        /// <summary>
        /// The image list is created on first use with 48x48, 32-bit images. Images are only ever
        /// added, so the indexes held by existing rows stay valid after rows are removed.
        /// </summary>
        private void AddImage(Image img) {
            if (this.lstSelected.LargeImageList == null) {
                this.lstSelected.LargeImageList = new ImageList();
                this.lstSelected.LargeImageList.ImageSize = new Size(48, 48);
                this.lstSelected.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            }
            this.lstSelected.LargeImageList.Images.Add(img);
        }

        /// <summary>
        /// Exports the live host menu, as read through LanlafenAPI, to a file the user picks, and
        /// reports success in a message box.
        /// </summary>
        private void mnuXmlExport_Click(object sender, EventArgs e) {
            using (SaveFileDialog o = new SaveFileDialog()) {
                o.Filter = "XML Files (*.xml)|*.xml";
                o.DefaultExt = ".xlsx";
                if (o.ShowDialog(this) == DialogResult.OK) {
                    if (this.ExportToXml(o.FileName) == true) {
                        LanlafenMessageBox.Show("انجام شد.");
                    }
                }
            }
        }

        /// <summary>
        /// Errors from reading the host menu or writing the file are shown in a message box and
        /// reported as false.
        /// </summary>
        private bool ExportToXml(string FilePath) {
            try {
                // treSave is filled from the live menu through LanlafenAPI, not from any file, so
                // the export reflects the running application.
                this.EnuamerateCommands();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<TadbirMenu version='1.0'></TadbirMenu>");

                XmlNode root = doc.DocumentElement;

                XmlElement prop = doc.CreateElement("Properties");
                prop.SetAttribute("Name", "");
                prop.SetAttribute("ResourceId", LanlafenAPI.MainMenu_GetActiveMenuResourceId().ToString());
                root.AppendChild(prop);

                // Top-level nodes are written in treSave's order, which EnuamerateCommands has
                // reversed.
                foreach (TreeNode nd in this.treSave.Nodes) {
                    this.ExportToXml(nd, doc, root);
                }

                doc.Save(FilePath);
                return true;
            }
            catch (Exception ex) {
                LanlafenMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same layout as ExportToXmlFake, but the tags here are LanlafenCommandIdInfo objects from
        /// ParseMenu, and IconFileName is always written empty.
        /// </summary>
        private void ExportToXml(TreeNode triNode, XmlDocument doc, XmlNode parentNode) {
            XmlElement elem = doc.CreateElement("MenuItem");

            LanlafenCommandIdInfo cmdInfo = triNode.Tag as LanlafenCommandIdInfo;
            elem.SetAttribute("Id", cmdInfo.Id.ToString());
            elem.SetAttribute("Position", cmdInfo.Position.ToString());
            elem.SetAttribute("Text", triNode.Text);
            elem.SetAttribute("IconFileName", "");
            parentNode.AppendChild(elem);

            for (int i = 0; i < cmdInfo.AncestorsCount; i++) {
                XmlElement anc = doc.CreateElement("Ancestor");
                anc.SetAttribute("AncestorId", cmdInfo.Ancestors[i].ToString());
                elem.AppendChild(anc);
            }

            foreach (TreeNode nd in triNode.Nodes) {
                this.ExportToXml(nd, doc, elem);
            }
        }

        /// <summary>
        /// The button's DialogResult, set in InitializeComponent, closes the dialog with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Adds the selected node the same way the add button does, but finds the icon through the
        /// menu files: user files first, then the main menu, then the other menus.
        /// </summary>
        private void triMenu_DoubleClick(object sender, EventArgs e) {
            TreeNode selectedNode = this.triMenu.SelectedNode;

            ListViewItem retval = AddNode(selectedNode);

            if (selectedNode != null)
                if (selectedNode.Tag is LanlafenCommandWithIcon) {
                    LanlafenCommandWithIcon obj = selectedNode.Tag as LanlafenCommandWithIcon;

                    Image img = null;

                    for (int i = 0; i < MenutypeUser.Length; i++) {
                        img = this.GetPicture(obj, MenutypeUser[i]);

                        if (img != null)
                            break;
                    }

                    if (img == null) {
                        img = this.GetPicture(obj, "TadbirMenu.xml");
                        if (img == null) {
                            for (int i = 0; i < Menutype.Length; i++) {
                                img = this.GetPicture(obj, Menutype[i]);

                                if (img != null)
                                    break;
                            }
                        }
                    }


                    if (img != null) {
                        this.AddImage(img);
                        retval.ImageIndex = this.lstSelected.LargeImageList.Images.Count - 1;
                    }
                }
        }

        /// <summary>
        /// Double-clicking the list removes the selected rows, the same as the delete button.
        /// </summary>
        private void lstSelected_DoubleClick(object sender, EventArgs e) {
            List<ListViewItem> queue = new List<ListViewItem>();
            foreach (ListViewItem item in this.lstSelected.SelectedItems)
                queue.Add(item);
            foreach (ListViewItem item in queue)
                this.lstSelected.Items.Remove(item);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Indexes 0, 1 and 2 load the main, FomTadbirMenu and SanatiTadbirMenu files. The order
        /// matches the three items added to cmbType in InitializeComponent.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cmbType.SelectedIndex == 0) {
                // بارگذاری فایل منو
                this.OpenXmlFile("TadbirMenu.xml");
            }
            if (this.cmbType.SelectedIndex == 1) {
                // بارگذاری فایل منو
                this.OpenXmlFile("FomTadbirMenu.xml");
            }
            if (this.cmbType.SelectedIndex == 2) {
                // بارگذاری فایل منو
                this.OpenXmlFile("SanatiTadbirMenu.xml");
            }
        }

        /// <summary>
        /// Stores the choice on the owner, then reloads the menu shown, so the tree reflects the
        /// files in the newly chosen location.
        /// </summary>
        private void chkWinProfile_CheckedChanged(object sender, EventArgs e) {
            if (this.chkWinProfile.Checked == true) {
                _Owner.WinPofileStatus = 1;

            }
            else {
                _Owner.WinPofileStatus = 0;
            }

            if (this.cmbType.SelectedIndex == 0) {
                // بارگذاری فایل منو
                this.OpenXmlFile("TadbirMenu.xml");
            }
            if (this.cmbType.SelectedIndex == 1) {
                // بارگذاری فایل منو
                this.OpenXmlFile("FomTadbirMenu.xml");
            }
            if (this.cmbType.SelectedIndex == 2) {
                // بارگذاری فایل منو
                this.OpenXmlFile("SanatiTadbirMenu.xml");
            }
        }

        private void pnlTrees_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// InitializeComponent starts the box checked. So the box changes, and CheckedChanged
        /// reloads the tree, only when the owner's status is not 1.
        /// </summary>
        private void MenuBarItemSelectionForm_Load(object sender, EventArgs e) {
            if (_Owner.WinPofileStatus == 1) {
                this.chkWinProfile.Checked = true;
            }
            else {
                this.chkWinProfile.Checked = false;
            }
        }

        private void btnResetIcon_Click(object sender, EventArgs e) {
            // Runs only with a single selected row, and that row's tag is used as a
            // LanlafenCommandWithIcon without a null check.
            if (this.lstSelected.SelectedItems.Count == 1) {
                string filename = Path.GetDirectoryName(Application.ExecutablePath);
                filename = Path.Combine(filename, "Resource");
                LanlafenCommandWithIcon cmd = null;
                string FindFlag = "";
                foreach (ListViewItem item in this.lstSelected.SelectedItems) {
                    cmd = item.Tag as LanlafenCommandWithIcon;
                    // Only the row's image is removed. Its old bitmap stays in the image list.
                    item.ImageIndex = -1;
                }

                int LoadXmlFileReturn = -1;

                // The main menu and then each other menu are reloaded, and the matching item's
                // icon name is cleared. Each file with a match is rewritten, in the same order as
                // in btnSelectImage_Click. cmd keeps its IconFileName, which the Reset finders
                // return as the found flag.
                LoadXmlFileReturn = LoadXmlFile("TadbirMenu.xml");
                foreach (LanlafenCommandWithIcon item in _MenuItems) {
                    if (cmd.Id != -1)
                        FindFlag = FindNodeReset(item, cmd);
                    else
                        FindFlag = FindNodeByNameReset(item, cmd);
                    if (FindFlag != "")
                        break;
                }

                if (LoadXmlFileReturn == 3) {
                    if (FindFlag != "") {
                        string TadbirMenu = Path.Combine(filename, "TadbirMenu.User.xml");
                        this.RepalceToXml(TadbirMenu);
                    }
                }
                //سپس منو های مختلف

                for (int i = 0; i < Menutype.Length; i++) {
                    LoadXmlFileReturn = LoadXmlFile(Menutype[i]);
                    FindFlag = "";
                    foreach (LanlafenCommandWithIcon item in _MenuItems) {
                        if (cmd.Id != -1)
                            FindFlag = FindNodeReset(item, cmd);
                        else
                            FindFlag = FindNodeByNameReset(item, cmd);
                        if (FindFlag != "")
                            break;
                    }
                    if (FindFlag != "") {
                        // The return code, 0 or 1, picks the user file name for the menu just
                        // reloaded.
                        string UsMenu = Path.Combine(filename, MenutypeNewUser[LoadXmlFileReturn]);
                        this.RepalceToXml(UsMenu);
                    }
                }
            }
        }


        /// <summary>
        /// Disposes the components container created in InitializeComponent, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlTrees = new System.Windows.Forms.Panel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuXmlExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnResetIcon = new System.Windows.Forms.Button();
            this.chkWinProfile = new System.Windows.Forms.CheckBox();
            this.treSave = new System.Windows.Forms.TreeView();
            this.btnSelectImage = new System.Windows.Forms.Button();
            this._search = new System.Windows.Forms.TextBox();
            this.lstSelected = new System.Windows.Forms.ListView();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.triMenu = new System.Windows.Forms.TreeView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblActiveMenu = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlTrees.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTrees
            // 
            this.pnlTrees.ContextMenuStrip = this.contextMenuStrip;
            this.pnlTrees.Controls.Add(this.btnResetIcon);
            this.pnlTrees.Controls.Add(this.chkWinProfile);
            this.pnlTrees.Controls.Add(this.treSave);
            this.pnlTrees.Controls.Add(this.btnSelectImage);
            this.pnlTrees.Controls.Add(this._search);
            this.pnlTrees.Controls.Add(this.lstSelected);
            this.pnlTrees.Controls.Add(this.btnDel);
            this.pnlTrees.Controls.Add(this.btnAdd);
            this.pnlTrees.Controls.Add(this.triMenu);
            this.pnlTrees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrees.Location = new System.Drawing.Point(0, 0);
            this.pnlTrees.Name = "pnlTrees";
            this.pnlTrees.Size = new System.Drawing.Size(701, 479);
            this.pnlTrees.TabIndex = 0;
            this.pnlTrees.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTrees_Paint);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuXmlExport});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip.Size = new System.Drawing.Size(104, 26);
            // 
            // mnuXmlExport
            // 
            this.mnuXmlExport.Name = "mnuXmlExport";
            this.mnuXmlExport.Size = new System.Drawing.Size(103, 22);
            this.mnuXmlExport.Text = "ذخیره";
            this.mnuXmlExport.Click += new System.EventHandler(this.mnuXmlExport_Click);
            // 
            // btnResetIcon
            // 
            this.btnResetIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetIcon.Image = global::GarraVo.Properties.Resources.Undo;
            this.btnResetIcon.Location = new System.Drawing.Point(255, 451);
            this.btnResetIcon.Name = "btnResetIcon";
            this.btnResetIcon.Size = new System.Drawing.Size(36, 23);
            this.btnResetIcon.TabIndex = 7;
            this._toolTip.SetToolTip(this.btnResetIcon, "برگشت به آیکون پیش فرض");
            this.btnResetIcon.UseVisualStyleBackColor = true;
            this.btnResetIcon.Click += new System.EventHandler(this.btnResetIcon_Click);
            // 
            // chkWinProfile
            // 
            this.chkWinProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWinProfile.AutoSize = true;
            this.chkWinProfile.Checked = true;
            this.chkWinProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWinProfile.Location = new System.Drawing.Point(56, 455);
            this.chkWinProfile.Name = "chkWinProfile";
            this.chkWinProfile.Size = new System.Drawing.Size(189, 17);
            this.chkWinProfile.TabIndex = 6;
            this.chkWinProfile.Text = "ذخیره تغییرات کاربر در پروفایل ویندوز";
            this.chkWinProfile.UseVisualStyleBackColor = true;
            this.chkWinProfile.CheckedChanged += new System.EventHandler(this.chkWinProfile_CheckedChanged);
            // 
            // treSave
            // 
            this.treSave.Location = new System.Drawing.Point(332, 292);
            this.treSave.Name = "treSave";
            this.treSave.Size = new System.Drawing.Size(46, 87);
            this.treSave.TabIndex = 8;
            this.treSave.Visible = false;
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectImage.Image = global::GarraVo.Properties.Resources.img;
            this.btnSelectImage.Location = new System.Drawing.Point(297, 451);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(36, 23);
            this.btnSelectImage.TabIndex = 8;
            this._toolTip.SetToolTip(this.btnSelectImage, "گزینش فرتور");
            this.btnSelectImage.UseVisualStyleBackColor = true;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // _search
            // 
            this._search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._search.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._search.Location = new System.Drawing.Point(382, 1);
            this._search.Name = "_search";
            this._search.Size = new System.Drawing.Size(318, 21);
            this._search.TabIndex = 0;
            this._search.TextChanged += new System.EventHandler(this._search_TextChanged);
            // 
            // lstSelected
            // 
            this.lstSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSelected.Location = new System.Drawing.Point(1, 1);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.RightToLeftLayout = true;
            this.lstSelected.Size = new System.Drawing.Size(332, 447);
            this.lstSelected.TabIndex = 2;
            this.lstSelected.UseCompatibleStateImageBehavior = false;
            this.lstSelected.DoubleClick += new System.EventHandler(this.lstSelected_DoubleClick);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(339, 245);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(39, 23);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "<";
            this._toolTip.SetToolTip(this.btnDel, "زدودن فرمانهای گزینش شده");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(339, 202);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(39, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = ">";
            this._toolTip.SetToolTip(this.btnAdd, "افزودن فرمانهای گزینش شده");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // triMenu
            // 
            this.triMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.triMenu.HideSelection = false;
            this.triMenu.Location = new System.Drawing.Point(382, 24);
            this.triMenu.Name = "triMenu";
            this.triMenu.Size = new System.Drawing.Size(318, 454);
            this.triMenu.TabIndex = 1;
            this.triMenu.DoubleClick += new System.EventHandler(this.triMenu_DoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmbType);
            this.pnlButtons.Controls.Add(this.lblActiveMenu);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 479);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(701, 42);
            this.pnlButtons.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "حسابداری",
            "سفارشات",
            "صنعتی"});
            this.cmbType.Location = new System.Drawing.Point(502, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 21);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblActiveMenu
            // 
            this.lblActiveMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActiveMenu.AutoSize = true;
            this.lblActiveMenu.Location = new System.Drawing.Point(629, 15);
            this.lblActiveMenu.Name = "lblActiveMenu";
            this.lblActiveMenu.Size = new System.Drawing.Size(60, 13);
            this.lblActiveMenu.TabIndex = 0;
            this.lblActiveMenu.Text = "منوی فعال:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this._toolTip.SetToolTip(this.btnCancel, "انصراف");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(93, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "تأیید";
            this._toolTip.SetToolTip(this.btnOK, "تأیید");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MenuBarItemSelectionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(701, 521);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.pnlTrees);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MenuBarItemSelectionForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزینش فرمانها";
            this.Load += new System.EventHandler(this.MenuBarItemSelectionForm_Load);
            this.pnlTrees.ResumeLayout(false);
            this.pnlTrees.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
