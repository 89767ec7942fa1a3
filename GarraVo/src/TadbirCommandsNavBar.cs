using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using TELRANIX;
using TELRANIX.CPConverter;
using DotNetPluginCommon;
using RenvolioStringUtility;


namespace GarraVo
{
    [WidgetName("منو")]
    [Description("نمایش منو")]
    [WidgetIsFinal(false)]
    [SerializeByDefaultWidget(false)]
    public partial class TadbirCommandsNavBar : Widget
    {
        public override bool DoConfigDialog()
        {
            return true;
        }

        public override byte[] Serialize()
        {
            return base.Serialize();
        }

        public override bool Deserialize(byte[] serializationInfo)
        {
            bool bResult = base.Deserialize(serializationInfo);

            return bResult;
        }

        public TadbirCommandsNavBar()
        {
            InitializeComponent();
        }

        RenvolioConverter _sc = new RenvolioConverter();
        /// <summary>
        /// Read once, at construction. It decides whether captions go through GetUnicodeString.
        /// </summary>
        bool _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

        /// <summary>
        /// Top-level menu items become groups, and each group's direct children become its items.
        /// </summary>
        public override void DataLoadFinished()
        {
            ParseMenu(0, new int[0], null, true);
        }

        /// <summary>
        /// دریافت منوها و فرزندان آنها
        /// </summary>
        /// <param name="nAncestorsCount">تعداد پدران فعلی</param>
        /// <param name="Ancestors">شماره منوهای پدران</param>
        private void ParseMenu(int nAncestorsCount, int[] Ancestors, TreeNode node, bool bIsGroup)
        {
            // The same two-call pattern: first get the count, then fill an array of that size.
            int nChildrenCount = LanlafenAPI.MainMenu_Parse(nAncestorsCount,
                                                          Ancestors,
                                                          null);
            int[] Children = new int[nChildrenCount];
            LanlafenAPI.MainMenu_Parse(nAncestorsCount, Ancestors, Children);

            // Reversed for loop is used because 
            // the menus are in reversed order in DOTNet.
            // This means that the l;astest menu is at the first of array, 
            // and the veery first one is at the end of array.
            for (int nCounter = nChildrenCount - 1; nCounter >= 0; nCounter--)
            {
                StringBuilder sb = new StringBuilder(256);
                int nItemType = LanlafenAPI.MainMenu_GetItemInfo(nAncestorsCount, Ancestors, nCounter, sb);
                string strCaption = sb.ToString().Trim();

                if (string.IsNullOrEmpty(strCaption)) continue;

                if (_IsLatin)
                {
                    //حتما ابتدا منوهای فارسی در تدبیر، آیتم هایی با عنوان لاتین داشته باشند
                    //سپس از دسترس باید خارج شوند
                    strCaption = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strCaption);
                }

                DevExpress.XtraNavBar.NavBarGroup nvBarGroup = new NavBarGroup();
                // Each index is visited once, so group names are unique within the bar.
                nvBarGroup.Name = "navGroup" + nCounter.ToString();
                nvBarGroup.Caption = strCaption;
                nvBarGroup.Expanded = true;
                // This is paired with EndUpdate at the end of the same iteration. The skip at 499
                // comes before it, so any new early exit must also come before this line to avoid
                // an unmatched BeginUpdate.
                nvBrC.BeginUpdate();
                nvBrC.Groups.Add(nvBarGroup);

                //عنوان مورد را می گیریم حتی اگر منو یا زمینه باشد

                StringBuilder Desc = new StringBuilder(256);

                // For example, a top-level index of 4 gives {4}. Only this one level below a group
                // is read, so deeper submenus are not shown.
                int[] subAncestors = new int[Ancestors.Length + 1];
                for (int nAnc = 0; nAnc < Ancestors.Length; nAnc++)
                    subAncestors[nAnc] = Ancestors[nAnc];
                subAncestors[Ancestors.Length] = nCounter;

                int nDesChildrenCount = LanlafenAPI.MainMenu_Parse(nAncestorsCount + 1,
                                                                 subAncestors,
                                                                 null);
                int[] DesChildren = new int[nDesChildrenCount];
                LanlafenAPI.MainMenu_Parse(nAncestorsCount + 1, subAncestors, DesChildren);

                for (int DesCounter = nDesChildrenCount - 1; DesCounter >= 0; DesCounter--)
                {
                    int nItemDesType = LanlafenAPI.MainMenu_GetItemInfo(
                                             nAncestorsCount + 1,
                                             subAncestors,
                                             DesCounter,
                                             Desc);
                    string strDesCaption = Desc.ToString().Trim();

                    if (string.IsNullOrEmpty(strDesCaption)) continue;

                    if (_IsLatin)
                    {
                        //حتما ابتدا منوهای فارسی در تدبیر، آیتم هایی با عنوان لاتین داشته باشند
                        //سپس از دسترس باید خارج شوند
                        strDesCaption = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strDesCaption);
                    }

                    DevExpress.XtraNavBar.NavBarItem nvBarItem = new NavBarItem();
                    // Item names repeat the group's index, so all items in one group share the
                    // same Name and can't be looked up by it.
                    nvBarItem.Name = "navItem" + nCounter.ToString();
                    nvBarItem.Caption = strDesCaption;
                    nvBarGroup.ItemLinks.Add(nvBarItem);
                }
                nvBrC.EndUpdate();

            }
        }
    }
}
