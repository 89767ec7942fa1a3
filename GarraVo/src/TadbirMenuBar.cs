/*
 * Builds a right-to-left toolbar widget that gives quick access to a chosen subset of the host's
 * main-menu commands and runs them through LanlafenAPI.MainMenu_RunCommand when clicked. The
 * chosen commands live in _CommandsArray. DoConfigDialog fills it from MenuBarItemSelectionForm,
 * and Deserialize restores it from the XML that Serialize appends to the base widget settings.
 * LoadCommands turns the array into toolbar items after the configuration dialog and after
 * DataLoadFinished: ordinary commands become buttons, and entries with Id -1 become drop-down
 * buttons whose children come from the entry itself or from a menu tree that btnOpenFill loads
 * into _MenuItems. Icons are found by searching user and shipped menu XML files in a fixed order
 * for a matching MenuItem, then loading the named .ico from Resource\Icons. The searches pass
 * results through shared fields, SelectedMenu and the static SelectedIconName, so each search
 * depends on what those fields hold when it starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNetPluginCommon;
using TELRANIX;
using TELRANIX.Attributes;
using TELRANIX.CPConverter;
using System.IO;
using System.Text;
using System.Xml;

namespace GarraVo
{
    /// <summary>
    /// These attributes give the host the widget's display name, description, picture resource
    /// "menubar" and a default size of 275 by 75, along with the WidgetIsFinal and
    /// SerializeByDefaultWidget flags as written.
    /// </summary>
    [WidgetIsFinal(true)]
    [WidgetName("نوار منو")]
    [DefaultWidth(275)]
    [WidgetImage(typeof(TadbirMenuBar), "GarraVo.Properties.Resources", "menubar")]
    [DescriptionAttribute("زیرمجموعه ای از فرمانهای منوی اصلی می تواند از طریق این ابزارک جهت دسترسی سریع در دسترس قرار گیرد.")]
    [DefaultHeight(75)]
    [SerializeByDefaultWidget(false)]
    public class TadbirMenuBar : Widget
    {
        /// <summary>
        /// Holds the result of SelectedItem and SelectedMenuItem across their recursive calls; once
        /// it is non-null, both stop searching and return it as is.
        /// </summary>
        LanlafenCommandWithIcon SelectedMenu;
        /// <summary>
        /// Shipped alternative menu files, tried in this order after TadbirMenu.xml, both for icon
        /// lookup and for finding a drop-down entry's children.
        /// </summary>
        private string[] Menutype = new[] { "FomTadbirMenu.xml", "SanatiTadbirMenu.xml" };
        /// <summary>
        /// User copies of the three menu files; the icon search tries all of them, in this order,
        /// before any shipped file.
        /// </summary>
        private string[] MenutypeUser = new[] { "TadbirMenu.User.xml", "FomTadbirMenu.User.xml", "SanatiTadbirMenu.User.xml" };
        /// <summary>
        /// Top-level entries of the last menu file that LoadMenuItemsFromXml read; it stays null
        /// until a file loads, and LoadCommands builds no drop-down while it is null.
        /// </summary>
        List<LanlafenCommandWithIcon> _MenuItems = null;
        private ToolStrip _toolbar;
        private int _WinPofileStatus = 1;
        /// <summary>
        /// Static, so every instance of the widget shares it; GetIconName uses it to carry a
        /// matched icon name out of its recursive calls.
        /// </summary>
        static string SelectedIconName = "";
        /// <summary>
        /// Starts as an empty array, so Serialize and LoadCommands can loop over it before any
        /// configuration has been made.
        /// </summary>
        LanlafenCommandWithIcon[] _CommandsArray = new LanlafenCommandWithIcon[0];
        /// <summary>
        /// Used only by ParseMenu to turn Latin-mode labels into Unicode.
        /// </summary>
        RenvolioConverter _sc = new RenvolioConverter();
        /// <summary>
        /// Persisted with the widget settings. The value 1 makes GetPicture and btnOpenFill look
        /// under LocalApplicationData\TELRANIX first; any other value keeps all lookups in the
        /// Resource folder next to the executable.
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int WinPofileStatus
        {
            get { return _WinPofileStatus; }
            set { _WinPofileStatus = value; }
        }

        /// <summary>
        /// Assigning this does not rebuild the toolbar; LoadCommands runs only from DoConfigDialog
        /// and DataLoadFinished.
        /// </summary>
        public LanlafenCommandWithIcon[] CommandsArray
        {
            get { return _CommandsArray; }
            set { _CommandsArray = value; }
        }
        private System.ComponentModel.IContainer components = null;
        public TadbirMenuBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The selection form receives this widget. On OK the chosen commands replace the current
        /// ones and the toolbar is rebuilt, and true is returned. Any other result leaves both
        /// unchanged and returns false.
        /// </summary>
        public override bool DoConfigDialog()
        {
            using (MenuBarItemSelectionForm form = new MenuBarItemSelectionForm(this))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _CommandsArray = form.SelectedCommands;
                    LoadCommands();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The base settings XML is extended with a Commands element. Each CommandInfo stores Text
        /// and a LanlafenCommandIdInfo with Id, AncestorsCount, Position and one Ancestor per
        /// ancestor value, and Deserialize reads back this same shape.
        /// </summary>
        public override byte[] Serialize()
        {
            // The base settings come back as XML bytes; they are parsed so that the Commands
            // element can be added under the same root element.
            byte[] serializationInfo = base.Serialize();
            XmlDocument baseConfigDoc = new XmlDocument();
            using (MemoryStream ms = new MemoryStream(serializationInfo))
            {
                baseConfigDoc.Load(ms);
            }

            XmlNode topElem = baseConfigDoc.DocumentElement;
            XmlElement commandsListElem = baseConfigDoc.CreateElement("Commands");
            topElem.AppendChild(commandsListElem);
            // For example, a command with Id 120, Position 3, AncestorsCount 1 and Ancestors [4]
            // becomes a CommandInfo holding one TadbirCommandIdInfo with Id="120"
            // AncestorsCount="1" Position="3" and one Ancestor with Value="4".
            foreach (LanlafenCommandWithIcon command in _CommandsArray)
            {
                XmlElement commandElem = baseConfigDoc.CreateElement("CommandInfo");
                commandsListElem.AppendChild(commandElem);
                // Children and IconFileName are not written, so a restored command carries only
                // Text, Id, AncestorsCount, Position and Ancestors.
                commandElem.SetAttribute("Text", command.Text);

                // The element is written as TadbirCommandIdInfo, the same name Deserialize selects
                // when reading.
                XmlElement commandIdElem = baseConfigDoc.CreateElement("TadbirCommandIdInfo");
                commandIdElem.SetAttribute("Id", command.Id.ToString());
                commandIdElem.SetAttribute("AncestorsCount", command.AncestorsCount.ToString());
                commandIdElem.SetAttribute("Position", command.Position.ToString());
                commandElem.AppendChild(commandIdElem);

                foreach (int ancestor in command.Ancestors)
                {
                    XmlElement ancestorElem = baseConfigDoc.CreateElement("Ancestor");
                    ancestorElem.SetAttribute("Value", ancestor.ToString());
                    commandIdElem.AppendChild(ancestorElem);
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                baseConfigDoc.Save(ms);
                // ToArray returns only the bytes of the XML that was written.
                return ms.ToArray();
            }
        }
        public override bool Deserialize(byte[] serializationInfo)
        {
            // The base class restores its own settings first; if that fails, false is returned and
            // _CommandsArray is left untouched.
            if (base.Deserialize(serializationInfo))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch any external DTD or entity referenced by
                // the document.
                doc.XmlResolver = null;
                using (MemoryStream ms = new MemoryStream(serializationInfo))
                {
                    doc.Load(ms);
                }
                XmlNode TopElem = doc.DocumentElement;
                // If the root has no Commands element, _CommandsArray keeps its previous value; if
                // it has several, the last one wins.
                foreach (XmlNode node in TopElem.SelectNodes("Commands"))
                {
                    List<LanlafenCommandWithIcon> result = new List<LanlafenCommandWithIcon>();
                    foreach (XmlNode node2 in node.SelectNodes("CommandInfo"))
                    {
                        LanlafenCommandWithIcon command = new LanlafenCommandWithIcon();
                        // A missing attribute gives a null lookup and a NullReferenceException,
                        // and a non-numeric value makes int.Parse throw FormatException; neither
                        // is caught here, so both reach the caller.
                        command.Text = node2.Attributes["Text"].Value;
                        foreach (XmlNode node3 in node2.SelectNodes("TadbirCommandIdInfo"))
                        {
                            command.Id = int.Parse(node3.Attributes["Id"].Value);
                            command.AncestorsCount = int.Parse(node3.Attributes["AncestorsCount"].Value);
                            command.Position = int.Parse(node3.Attributes["Position"].Value);
                            List<int> ancestors = new List<int>();
                            foreach (XmlNode node4 in node3.SelectNodes("Ancestor"))
                            {
                                ancestors.Add(int.Parse(node4.Attributes["Value"].Value));
                            }
                            // If a CommandInfo has several LanlafenCommandIdInfo children, the
                            // values from the last one are kept.
                            command.Ancestors = ancestors.ToArray();
                        }
                        result.Add(command);
                    }
                    _CommandsArray = result.ToArray();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// The host calls this once loading is done, so the toolbar is built from the commands that
        /// Deserialize restored.
        /// </summary>
        public override void DataLoadFinished()
        {
            LoadCommands();
        }
        /// <summary>
        /// Rebuilds the toolbar from scratch, adding one item for each entry of _CommandsArray in
        /// array order.
        /// </summary>
        private void LoadCommands()
        {
            _toolbar.Items.Clear();
            foreach (LanlafenCommandWithIcon item in _CommandsArray)
            {
                // An Id of -1 marks a command that opens a drop-down rather than running directly;
                // the button's Tag is -1, and no click handler is attached to it.
                if (item.Id == -1)
                {
                    LanlafenCommandWithIcon selectedItem = null;
                    ToolStripDropDownButton dropDownButton = new ToolStripDropDownButton();
                    // Loads TadbirMenu.xml, or its user copy, into _MenuItems for each drop-down.
                    // If no file exists or loading fails, _MenuItems keeps whatever it held
                    // before.
                    btnOpenFill("TadbirMenu.xml");
                    if (_MenuItems != null)
                    {
                        // An entry without Children and without IconFileName, such as one restored
                        // by Deserialize, gets its children by looking itself up in the loaded
                        // menu tree. Other entries use their own Children directly.
                        if (item.Children == null && item.IconFileName == null)
                        {
                            dropDownButton.Text = item.Text;
                            dropDownButton.Tag = item.Id;
                            Image pic = null;
                            // Icon search order: the user copies of the three menu files, then
                            // TadbirMenu.xml, then the Fom and Sanati files; the first image found
                            // wins.
                            for (int i = 0; i < MenutypeUser.Length; i++)
                            {
                                pic = GetPicture(item, MenutypeUser[i]);
                                if (pic != null)
                                    break;
                            }
                            if (pic == null)
                            {
                                pic = GetPicture(item, "TadbirMenu.xml");
                                if (pic == null)
                                {
                                    for (int i = 0; i < Menutype.Length; i++)
                                    {
                                        pic = GetPicture(item, Menutype[i]);
                                        if (pic != null)
                                            break;
                                    }
                                }
                            }
                            if (pic != null)
                                dropDownButton.Image = pic;
                            dropDownButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            _toolbar.Items.Add(dropDownButton);
                            // SelectedItem matches the entry by Id, Position and AncestorsCount.
                            // If TadbirMenu.xml has no match, each alternative file is loaded into
                            // _MenuItems in turn and searched.
                            selectedItem = SelectedItem(item);
                            if (selectedItem == null)
                            {
                                for (int i = 0; i < Menutype.Length; i++)
                                {
                                    // This replaces _MenuItems, which is why each drop-down
                                    // reloads TadbirMenu.xml at the start of its branch instead of
                                    // reusing the tree left here.
                                    btnOpenFill(Menutype[i]);
                                    selectedItem = SelectedItem(item);
                                    if (selectedItem != null)
                                        break;
                                }

                            }
                            if (selectedItem != null && selectedItem.Children != null)
                            {
                                foreach (LanlafenCommandWithIcon subitem in selectedItem.Children)
                                {
                                    AddSubMenu(subitem, dropDownButton);
                                    // SelectedItem returns a set SelectedMenu without searching,
                                    // so clearing it lets the next drop-down's lookup start over.
                                    SelectedMenu = null;
                                }
                            }

                        }
                        else
                        {
                            dropDownButton.Text = item.Text;
                            dropDownButton.Tag = item.Id;
                            Image pic = null;
                            for (int i = 0; i < MenutypeUser.Length; i++)
                            {
                                pic = GetPicture(item, MenutypeUser[i]);
                                if (pic != null)
                                    break;
                            }
                            if (pic == null)
                            {
                                pic = GetPicture(item, "TadbirMenu.xml");
                                if (pic == null)
                                {
                                    for (int i = 0; i < Menutype.Length; i++)
                                    {
                                        pic = GetPicture(item, Menutype[i]);
                                        if (pic != null)
                                            break;
                                    }
                                }
                            }
                            if (pic != null)
                                dropDownButton.Image = pic;
                            dropDownButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            _toolbar.Items.Add(dropDownButton);
                            // This entry already carries its children, so no menu file lookup is
                            // needed.
                            selectedItem = item;
                            if (selectedItem.Children != null)
                            {
                                foreach (LanlafenCommandWithIcon subitem in selectedItem.Children)
                                {
                                    AddSubMenu(subitem, dropDownButton);
                                    SelectedMenu = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An ordinary command becomes a button tagged with its int Id, which btn_Click
                    // passes to MainMenu_RunCommand.
                    ToolStripButton _btn = new ToolStripButton();
                    _btn.Text = item.Text;
                    _btn.Tag = item.Id;
                    Image pic = null;
                    for (int i = 0; i < MenutypeUser.Length; i++)
                    {
                        pic = GetPicture(item, MenutypeUser[i]);
                        if (pic != null)
                            break;
                    }
                    if (pic == null)
                    {
                        pic = GetPicture(item, "TadbirMenu.xml");
                        if (pic == null)
                        {
                            for (int i = 0; i < Menutype.Length; i++)
                            {
                                pic = GetPicture(item, Menutype[i]);
                                if (pic != null)
                                    break;
                            }
                        }
                    }
                    if (pic != null)
                        _btn.Image = pic;
                    _btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    _btn.Click += new EventHandler(btn_Click);
                    _toolbar.Items.Add(_btn);
                }
            }
        }

        /// <summary>
        /// path is the name of a menu XML file, not a full path. The result is null when that file
        /// is missing, when no MenuItem matches, when Resource\Icons is missing, or when the named
        /// .ico is absent.
        /// </summary>
        public Image GetPicture(LanlafenCommandWithIcon item, string path)
        {
            Image pic = null;
            string IconFileName = "";
            LanlafenCommandWithIcon menuItem = item;
            string filePath = Path.GetDirectoryName(Application.ExecutablePath);
            filePath = Path.Combine(filePath, "Resource");
            string itemFile = Path.Combine(filePath, path);
            // A profile value of 1 prefers the copy under LocalApplicationData\TELRANIX when it
            // exists. Otherwise the file next to the executable under Resource is used.
            if (WinPofileStatus == 1)
            {
                filePath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                filePath = Path.Combine(filePath, "TELRANIX");
                filePath = Path.Combine(filePath, path);
                if (File.Exists(filePath))
                {
                    itemFile = filePath;
                }
            }
            if (File.Exists(itemFile))
            {
                XmlDocument UserMenuItem = new XmlDocument();
                UserMenuItem.XmlResolver = null;
                // A malformed file makes Load throw, and nothing here catches it.
                UserMenuItem.Load(itemFile);
                // Each top-level MenuItem is searched depth-first by GetIconName, and the search
                // stops at the first non-empty icon name.
                XmlNodeList UserMenuItempath = UserMenuItem.DocumentElement.SelectNodes("MenuItem");
                foreach (XmlNode node in UserMenuItempath)
                {
                    IconFileName = GetIconName(node, menuItem);
                    if (IconFileName != "")
                        break;

                }
            }
            // Icon picks the image in the .ico closest to 48 by 48; the toolbar then scales it to
            // its ImageScalingSize of 32 by 32.
            Size size = new Size(48, 48);
            string iconPath = "";
            filePath = Path.GetDirectoryName(Application.ExecutablePath);
            filePath = Path.Combine(filePath, "Resource");
            string IconRes = Path.Combine(filePath, "Icons");
            if (Directory.Exists(IconRes))
            {
                string iconpath = Path.Combine(filePath, "Icons");
                iconpath = Path.Combine(iconpath, IconFileName);
                // For example, the name "save" gives Resource\Icons\save.ico, and "save.png" would
                // also become save.ico.
                iconpath = Path.ChangeExtension(iconpath, "ico");
                if (File.Exists(iconpath))
                {
                    iconPath = iconpath;
                    Icon icn = new Icon(iconPath, size);
                    pic = icn.ToBitmap();
                }
            }
            return pic;

        }
        /// <summary>
        /// Unlike the other overload, this takes the icon name straight from item.IconFileName,
        /// with no menu file lookup.
        /// </summary>
        public Image GetPicture(LanlafenCommandWithIcon item)
        {

            Image pic = null;
            string IconFileName = "";
            IconFileName = item.IconFileName;
            Size size = new Size(48, 48);
            string iconPath = "";
            string filePath = Path.GetDirectoryName(Application.ExecutablePath);
            filePath = Path.Combine(filePath, "Resource");
            string IconRes = Path.Combine(filePath, "Icons");
            if (Directory.Exists(IconRes))
            {
                filePath = Path.GetDirectoryName(Application.ExecutablePath);
                filePath = Path.Combine(filePath, "Resource");
                string iconpath = Path.Combine(filePath, "Icons");
                iconpath = Path.Combine(iconpath, IconFileName);
                iconpath = Path.ChangeExtension(iconpath, "ico");
                if (File.Exists(iconpath))
                {

                    iconPath = iconpath;
                    Icon icn = new Icon(iconPath, size);
                    pic = icn.ToBitmap();
                }
            }
            return pic;

        }
        /// <summary>
        /// Reads the Id, Position, Text and IconFileName attributes and the AncestorId of each
        /// Ancestor child. It returns the node's IconFileName on a match, or otherwise searches the
        /// node's MenuItem children recursively. Missing attributes or non-numeric values throw,
        /// and the exception passes through GetPicture to its caller.
        /// </summary>
        public string GetIconName(XmlNode node, LanlafenCommandWithIcon menuItem)
        {
            int id = int.Parse(node.Attributes["Id"].InnerText);
            int position = int.Parse(node.Attributes["Position"].InnerText);
            string text = node.Attributes["Text"].InnerText;
            string IconFileName = node.Attributes["IconFileName"].InnerText;
            XmlNodeList ancestors = node.SelectNodes("Ancestor");
            List<int> list = new List<int>();
            foreach (XmlNode item in ancestors)
            {
                list.Add(int.Parse(item.Attributes["AncestorId"].InnerText));
            }
            if (menuItem.Id != -1)
            {
                // Only the first ancestor is compared. For example, a node with Id 120, Position 3
                // and one Ancestor with AncestorId 4 matches a command with Id 120, Position 3,
                // AncestorsCount 1 and Ancestors [4].
                if (((id == menuItem.Id) && (position == menuItem.Position)) && ((list.Count == menuItem.AncestorsCount) && (list.Count == 0 || list[0] == menuItem.Ancestors[0])))
                {
                    SelectedIconName = IconFileName;
                    return SelectedIconName;
                }
            }
            else
            {
                // A drop-down entry's Id is -1, so it is matched by Text instead, together with
                // the same Position and ancestor checks.
                if (((text == menuItem.Text) && (position == menuItem.Position)) && ((list.Count == menuItem.AncestorsCount) && (list.Count == 0 || list[0] == menuItem.Ancestors[0])))
                {
                    SelectedIconName = IconFileName;
                    return SelectedIconName;
                }
            }
            // Each child search starts with SelectedIconName cleared, and the loop stops as soon
            // as a child has set it, which lets the recursion report a match without using its
            // return value.
            XmlNodeList submenu = node.SelectNodes("MenuItem");
            foreach (XmlNode node2 in submenu)
            {
                SelectedIconName = "";
                GetIconName(node2, menuItem);
                if (SelectedIconName != "")
                    break;
            }
            return SelectedIconName;

        }
        /// <summary>
        /// Creates a menu item tagged with the command object, finds its icon in the same file
        /// order as LoadCommands, attaches it to parent, and then adds the command's children
        /// beneath it depth-first.
        /// </summary>
        public void AddSubMenu(LanlafenCommandWithIcon GetItem, ToolStripItem parent)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = GetItem.Text;
            item.Tag = GetItem;
            Image pic = null;
            for (int i = 0; i < MenutypeUser.Length; i++)
            {
                pic = GetPicture(GetItem, MenutypeUser[i]);
                if (pic != null)
                    break;
            }
            if (pic == null)
            {
                pic = GetPicture(GetItem, "TadbirMenu.xml");
                if (pic == null)
                {
                    for (int i = 0; i < Menutype.Length; i++)
                    {
                        pic = GetPicture(GetItem, Menutype[i]);
                        if (pic != null)
                            break;
                    }
                }
            }
            if (pic != null)
                item.Image = pic;
            item.Click += new EventHandler(btn_Click);
            // parent must be a ToolStripDropDownButton or a ToolStripMenuItem; for any other type
            // the cast yields null and the Add call throws.
            if (parent is ToolStripDropDownButton)
                (parent as ToolStripDropDownButton).DropDownItems.Add(item);
            else
                (parent as ToolStripMenuItem).DropDownItems.Add(item);
            if (GetItem.Children != null)
            {
                foreach (LanlafenCommandWithIcon subitem in GetItem.Children)
                {
                    AddSubMenu(subitem, item);
                }
            }
        }
        /// <summary>
        /// Requires _MenuItems to be non-null, which LoadCommands checks, and SelectedMenu to be
        /// null; otherwise it returns the existing SelectedMenu without searching.
        /// </summary>
        public LanlafenCommandWithIcon SelectedItem(LanlafenCommandWithIcon item)
        {

            foreach (LanlafenCommandWithIcon _MenuItem in _MenuItems)
            {
                if (SelectedMenu != null)
                    break;
                SelectedMenu = SelectedMenuItem(_MenuItem, item);
            }
            return SelectedMenu;
        }

        /// <summary>
        /// A pre-order depth-first search that matches on Id, Position and AncestorsCount only;
        /// ancestor values are not compared. After a match, the remaining nodes are skipped because
        /// SelectedMenu is no longer null.
        /// </summary>
        public LanlafenCommandWithIcon SelectedMenuItem(LanlafenCommandWithIcon _MenuItems, LanlafenCommandWithIcon item)
        {
            if ((item.Id == _MenuItems.Id && item.Position == _MenuItems.Position) && (item.AncestorsCount == _MenuItems.AncestorsCount))
            {
                SelectedMenu = _MenuItems;
            }
            if (_MenuItems.Children != null)
            {
                foreach (LanlafenCommandWithIcon _MenuItem in _MenuItems.Children)
                {
                    if (SelectedMenu == null)
                        SelectedMenuItem(_MenuItem, item);
                }
            }
            return SelectedMenu;
        }

        /// <summary>
        /// The user copy takes precedence over the shipped file under Resource, in
        /// LocalApplicationData\TELRANIX when the profile value is 1 and next to the shipped file
        /// otherwise. Names other than the three known menu files are loaded only from Resource.
        /// </summary>
        private void btnOpenFill(string type)
        {
            {
                // The default is the shipped copy at Resource\<type> next to the executable.
                string _filePath = Path.GetDirectoryName(Application.ExecutablePath);
                _filePath = Path.Combine(_filePath, "Resource");
                string _fileName = Path.Combine(_filePath, type);
                if (type == "TadbirMenu.xml")
                {
                    if (WinPofileStatus == 1)
                    {
                        //%LOCALAPPDATA%\TELRANIX\TadbirMenu.User.xml
                        _filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        _filePath = Path.Combine(_filePath, "TELRANIX");
                        // The TELRANIX folder is created even when no user file is then found in
                        // it.
                        if (!Directory.Exists(_filePath))
                        {
                            Directory.CreateDirectory(_filePath);
                        }
                        _filePath = Path.Combine(_filePath, "TadbirMenu.User.xml");
                        if (File.Exists(_filePath))
                        {
                            _fileName = _filePath;
                        }
                    }
                    else
                    {
                        string __fileName = Path.Combine(_filePath, "TadbirMenu.User.xml");
                        if (File.Exists(__fileName))
                        {
                            _fileName = __fileName;
                        }
                    }
                }
                if (type == "FomTadbirMenu.xml")
                {
                    if (WinPofileStatus == 1)
                    {
                        //%LOCALAPPDATA%\TELRANIX\FomTadbirMenu.User.xml
                        _filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        _filePath = Path.Combine(_filePath, "TELRANIX");
                        if (!Directory.Exists(_filePath))
                        {
                            Directory.CreateDirectory(_filePath);
                        }
                        _filePath = Path.Combine(_filePath, "FomTadbirMenu.User.xml");
                        if (File.Exists(_filePath))
                        {
                            _fileName = _filePath;
                        }
                    }
                    else
                    {
                        string __fileName = Path.Combine(_filePath, "FomTadbirMenu.User.xml");
                        if (File.Exists(__fileName))
                        {
                            _fileName = __fileName;
                        }
                    }
                }
                if (type == "SanatiTadbirMenu.xml")
                {
                    if (WinPofileStatus == 1)
                    {
                        //%LOCALAPPDATA%\TELRANIX\SanatiTadbirMenu.User.xml
                        _filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        _filePath = Path.Combine(_filePath, "TELRANIX");
                        if (!Directory.Exists(_filePath))
                        {
                            Directory.CreateDirectory(_filePath);
                        }
                        _filePath = Path.Combine(_filePath, "SanatiTadbirMenu.User.xml");
                        if (File.Exists(_filePath))
                        {
                            _fileName = _filePath;
                        }
                    }
                    else
                    {
                        string __fileName = Path.Combine(_filePath, "SanatiTadbirMenu.User.xml");
                        if (File.Exists(__fileName))
                        {
                            _fileName = __fileName;
                        }
                    }
                }
                // When neither a user copy nor the shipped file exists, nothing is loaded, no
                // message appears, and _MenuItems is unchanged.
                if (File.Exists(_fileName))
                {
                    // The message appears only for a file that exists but could not be read as a
                    // menu.
                    if (!LoadMenuItemsFromXml(_fileName))
                    {
                        MessageBox.Show(@"خطای باز کردن فایل");
                    }
                }
            }
        }
        /// <summary>
        /// Requires a root element with a Properties child. Each top-level MenuItem is converted by
        /// the LanlafenCommandWithIcon(XmlNode) constructor. Any exception returns false, and
        /// because _MenuItems is replaced before the loop, a failure partway through leaves the
        /// entries added so far.
        /// </summary>
        private bool LoadMenuItemsFromXml(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlElement propertiesElement = doc.DocumentElement["Properties"];
                if (propertiesElement == null)
                    return false;
                _MenuItems = new List<LanlafenCommandWithIcon>();
                XmlNodeList MenuItems = doc.DocumentElement.SelectNodes("MenuItem");
                foreach (XmlNode node in MenuItems)
                {
                    _MenuItems.Add(new LanlafenCommandWithIcon(node));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces Arabic kaf (U+0643) and Arabic yeh (U+064A) with Persian keheh (U+06A9) and
        /// Farsi yeh (U+06CC), so labels use the Persian letter forms.
        /// </summary>
        private static string repStr(string input)
        {
            return input
                .Replace("ك", "ک")
                .Replace("ي", "ی");
        }
        /// <summary>
        /// Builds menu items from the host's live main menu. Ancestors lists the item index at each
        /// level above, and nAncestorsCount is their number.
        /// </summary>
        private void ParseMenu(int nAncestorsCount, int[] Ancestors, ToolStripItem parent)
        {
            // The first call, with a null array, returns the item count; the second call fills an
            // array of that size with the item ids.
            int n = LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, null);
            int[] ids = new int[n];
            LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, ids);

            for (int i = 0; i < n; i++)
            {
                StringBuilder sb = new StringBuilder(256);
                // The label is written into sb, sized for 256 characters, and the return value
                // carries the item's status bits.
                int SrvrCmdStatField = LanlafenAPI.MainMenu_GetItemInfo(nAncestorsCount, Ancestors, i, sb);

                string label = sb.ToString().Trim();
                if (string.IsNullOrEmpty(label))
                    continue;
                // Text after a tab is dropped; for example, "Save\tCtrl+S" becomes "Save".
                if (label.IndexOf('\t') != -1)
                    label = label.Substring(0, label.IndexOf('\t'));
                // In Latin mode the label comes back in the Renvolio code page. It is converted
                // through the system default ANSI encoding (code page 0) into Unicode.
                if (LanlafenAPI.IsLanlafenInLatinMode())
                    label = _sc.RenvolioToUnicode(Encoding.GetEncoding(0).GetBytes(label));
                label = repStr(label);

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = label;
                item.Tag = new LanlafenCommandIdInfo()
                {
                    Id = ids[i],
                    AncestorsCount = nAncestorsCount,
                    Ancestors = Ancestors
                };
                if (parent is ToolStripDropDownButton)
                    (parent as ToolStripDropDownButton).DropDownItems.Add(item);
                else
                    (parent as ToolStripMenuItem).DropDownItems.Add(item);
                // Items with bit 1 or bit 2 set are shown in light gray.
                if (((SrvrCmdStatField & 2) == 2) ||
                    ((SrvrCmdStatField & 1) == 1))
                    item.ForeColor = Color.LightGray;
                // Bit 16 makes the item a submenu whose children are parsed recursively instead of
                // getting a click handler.
                if ((SrvrCmdStatField & 16) == 16)
                {
                    if (parent is ToolStripDropDownButton)
                        (parent as ToolStripDropDownButton).DropDownItems.Add(item);
                    else
                        (parent as ToolStripMenuItem).DropDownItems.Add(item);
                    if (((SrvrCmdStatField & 2) == 2) ||
                        ((SrvrCmdStatField & 1) == 1))
                        item.ForeColor = Color.LightGray;

                    // The child path is this path plus the item's index; for example, Ancestors
                    // [2] and index 5 give [2, 5] with a count of 2.
                    int[] newAncestors = new int[Ancestors.Length + 1];
                    for (int j = 0; j < Ancestors.Length; j++)
                        newAncestors[j] = Ancestors[j];
                    newAncestors[Ancestors.Length] = i;
                    ParseMenu(nAncestorsCount + 1, newAncestors, item);
                }
                else
                    item.Click += new EventHandler(btn_Click);
            }
        }
        /// <summary>
        /// Handles only items whose Tag is an int, from LoadCommands buttons, or a
        /// LanlafenCommandWithIcon, from AddSubMenu; any other Tag does nothing.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                if ((sender as ToolStripItem).Tag is int)
                {
                    int Id = (int)(sender as ToolStripItem).Tag;
                    LanlafenAPI.MainMenu_RunCommand(Id);
                }
                else if ((sender as ToolStripItem).Tag is LanlafenCommandWithIcon)
                {
                    int Id = ((LanlafenCommandWithIcon)(sender as ToolStripItem).Tag).Id;
                    LanlafenAPI.MainMenu_RunCommand(Id);
                }
            }
        }

        /// <summary>
        /// The host asks for extra buttons by index. All outputs are null unless index is 0, and +=
        /// on the null click simply assigns the handler.
        /// </summary>
        public override bool GetButtonInfo(int index, out Image img, out string strname, out EventHandler click, out ContextMenuStrip menu)
        {
            img = null;
            strname = null;
            click = null;
            menu = null;

            // Only index 0 gives a button: the command search.
            if (index == 0)
            {
                img = global::GarraVo.Properties.Resources.find48;
                strname = "جستجوی فرمان";
                click += new EventHandler(btnSearch_Click);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens the command search form and, on OK, runs the command whose id the form returns.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            using (SearchCommandForm form = new SearchCommandForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    LanlafenAPI.MainMenu_RunCommand(form.SelectedCommandId);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._toolbar = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // _toolbar
            // 
            this._toolbar.Font = new System.Drawing.Font("Tahoma", 9F);
            this._toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this._toolbar.Location = new System.Drawing.Point(12, 12);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(242, 25);
            this._toolbar.TabIndex = 0;
            this._toolbar.Text = "نوار فرمان";
            // 
            // GarraVo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolbar);
            this.Name = "GarraVo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(266, 66);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
