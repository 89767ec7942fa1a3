// Stands in for DevExpress.XtraNavBar (the DevExpress navigation bar), which is not served here. Only the types
// and members that the project's code uses. NavBarControl lists its groups, each followed by its items, in a ListBox.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Control, ISupportInitialize
    {
        private readonly ListBox list = new ListBox();
        private int updating;

        public NavBarControl()
        {
            list.Dock = DockStyle.Fill;
            list.IntegralHeight = false;
            Controls.Add(list);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // The list is rebuilt only here and in EndUpdate, so groups changed afterwards stay
            // unshown until the next EndUpdate, whereas DevExpress refreshes on its own.
            Fill();
        }

        public NavBarGroup ActiveGroup { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
                updating--;
            if (updating == 0)
                Fill();
        }

        private void Fill()
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (NavBarGroup group in Groups)
            {
                list.Items.Add(group.Caption ?? "");
                if (group.Expanded)
                    foreach (NavBarItem item in group.ItemLinks)
                        list.Items.Add("\u200E    " + item.Caption);
            }
            list.EndUpdate();
        }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarGroup
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Expanded { get; set; }
        public List<NavBarItem> ItemLinks { get; } = new List<NavBarItem>();
    }

    public class NavBarItem
    {
        public string Name { get; set; }
        public string Caption { get; set; }
    }
}
