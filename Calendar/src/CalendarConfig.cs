/*
 * Edits a Calendar's settings in place: every change handler writes its control's value straight
 * to the owner as the control changes. The constructor clears and reloads the owner's event
 * sources, fills the source list, then the display-type list, and only then loads the general and
 * theme values into the controls. Setting a control during loading raises its handler, which
 * writes the same value back to the owner. The font and color buttons share one handler per kind
 * and tell targets apart by the button's Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace Calendar
{
    public partial class CalendarConfig : Form
    {
        /// <summary>
        /// The Calendar being configured; all reads and writes in this form go to it directly.
        /// </summary>
        private Calendar _Owner;
        /// <summary>
        /// Position in this array is the owner's TypeDisplay value: LoadGeneralSetting indexes it
        /// by TypeDisplay and the combo handler stores SelectedIndex, so TypeDisplay 1 shows and
        /// stores the second entry.
        /// </summary>
        private String[] DisplayType = new String[] { "جمع مقدار/مبلغ", "تعداد", "رویدادها" };
        private String[] CellSize = new String[] { "کوچک", "متوسط", "بزرگ" };
        /// <summary>
        /// FuncName of the most recently selected source, copied to the owner by the source combo
        /// handler.
        /// </summary>
        private String FunctionName = "";
        private PersianCalendar pc = new PersianCalendar();

        public CalendarConfig(Calendar calendar)
        {
            _Owner = calendar;
            InitializeComponent();
            // The clear runs under a lock on the collection itself, so code locking the same
            // object waits; LoadData then refills it before FillcbmSourceName reads it.
            lock (_Owner.eventSource)
                _Owner.eventSource.Clear();
            _Owner.LoadData();
            // FillcbmDisplayType must run before LoadGeneralSetting. Setting a DropDownList's Text
            // only selects an item that is already in the list. Selecting the saved source writes
            // its name into the header, so the saved header is put back for LoadGeneralSetting.
            string header = _Owner.Hedear;
            FillcbmSourceName();
            _Owner.Hedear = header;
            FillcbmDisplayType();
            LoadGeneralSetting();
            LoadThemeSetting();
        }
        /// <summary>
        /// Items go in array order, so a combo index always equals the matching DisplayType
        /// position.
        /// </summary>
        private void FillcbmDisplayType()
        {
            for (int i = 0; i < DisplayType.Length; i++)
                cmbDisplayType.Items.Add(DisplayType[i]);
        }
        /// <summary>
        /// Lists each source's Name in the collection's enumeration order, then selects the first
        /// source whose FuncName equals the owner's current FunctionName; if none matches, nothing
        /// is selected.
        /// </summary>
        private void FillcbmSourceName()
        {
            for (int item = 0; item < _Owner.eventSource.Count; item++)
            {
                string eventItem = _Owner.eventSource.ElementAt(item).Value.Name;
                cmbSource.Items.Add(eventItem);
            }
            EventSource obj = new EventSource();
            var eventId = (from pair in _Owner.eventSource
                           where pair.Value.FuncName == _Owner.FunctionName
                           select pair.Key).ToArray();
            if (eventId.Length == 0)
                return;
            int key = eventId.ElementAt(0);
            if (!_Owner.eventSource.ContainsKey(key))
                return;
            if (_Owner.eventSource.TryGetValue(key, out obj))
            {
                // Setting Text raises cmb_source_SelectedIndexChanged, which overwrites the header
                // text with the source name; the constructor puts the saved header back.
                cmbSource.Text = obj.Name;
            }
        }
        /// <summary>
        /// Each assignment raises its change handler, so the owner receives the same values back.
        /// The current-period checkbox can only be changed when ShowAllFPId returns true.
        /// </summary>
        private void LoadGeneralSetting()
        {
            cmbDisplayType.Text = DisplayType[_Owner.TypeDisplay];
            txtHeader.Text = _Owner.Hedear;
            chkCurFPId.Checked = _Owner.OnlyCurrentFPIdEvents;
            chkCurFPId.Enabled = _Owner.ShowAllFPId();
        }
        /// <summary>
        /// Finds the first key whose source Name equals the selected text, so duplicate names
        /// resolve to the earliest key. The description box and FunctionName come from that source,
        /// and the owner receives both the function name and the event name.
        /// </summary>
        private void cmb_source_SelectedIndexChanged(object sender, EventArgs e)
        {
            EventSource obj = new EventSource();
            var eventId = (from pair in _Owner.eventSource
                           where pair.Value.Name == cmbSource.Text.ToString()
                           select pair.Key).ToArray();
            int key = eventId.ElementAt(0);
            if (_Owner.eventSource.TryGetValue(key, out obj))
            {
                txtDesc.Text = obj.CDesc;
                FunctionName = obj.FuncName;
            }
            // This raises txtHeader_TextChanged, so the owner's Hedear becomes the source name
            // too.
            txtHeader.Text = cmbSource.Text.ToString();
            _Owner.FunctionName = FunctionName;

            _Owner.EventName = cmbSource.Text;
        }
        private void chkFPId_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.OnlyCurrentFPIdEvents = chkCurFPId.Checked;
        }

        /// <summary>
        /// One handler for three buttons: btnEventFont and btnHeaderFont are matched by Name, and
        /// any other button edits the date font. The dialog opens with the current font; if it is
        /// cancelled, nothing changes.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                Button btn = sender as Button;
                if (btn.Name == "btnEventFont")
                    dialog.Font = _Owner.EventFont;
                else if (btn.Name == "btnHeaderFont")
                    dialog.Font = _Owner.HeaderFont;
                else
                    dialog.Font = _Owner.DateFont;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (btn.Name == "btnEventFont")
                    {
                        _Owner.EventFont = dialog.Font;
                        // The box shows name, size and style separated by spaces, for example
                        // "Tahoma 8.25 Regular".
                        txtEventFont.Text = _Owner.EventFont.Name + " " + _Owner.EventFont.Size.ToString()
                             + " " + _Owner.EventFont.Style.ToString();
                    }
                    else if (btn.Name == "btnHeaderFont")
                    {
                        _Owner.HeaderFont = dialog.Font;
                        txtHeaderFont.Text = _Owner.HeaderFont.Name + " " + _Owner.HeaderFont.Size.ToString()
                             + " " + _Owner.HeaderFont.Style.ToString();
                    }
                    else
                    {
                        _Owner.DateFont = dialog.Font;
                        txtDateFont.Text = _Owner.DateFont.Name + " " + _Owner.DateFont.Size.ToString()
                             + " " + _Owner.DateFont.Style.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// The checkboxes are set first, and each one's handler writes its value back to the owner.
        /// </summary>
        private void LoadThemeSetting()
        {
            chkMiladi.Checked = _Owner.ShowMiladiDate ? true : false;
            chkHijri.Checked = _Owner.ShowHijriDate ? true : false;
            chkHeader.Checked = _Owner.ShowHeader ? true : false;

            txtEventFont.Text = _Owner.EventFont.Name + " " + _Owner.EventFont.Size.ToString()
                                    + " " + _Owner.EventFont.Style.ToString();
            txtHeaderFont.Text = _Owner.HeaderFont.Name + " " + _Owner.HeaderFont.Size.ToString()
                                      + " " + _Owner.HeaderFont.Style.ToString();
            txtDateFont.Text = _Owner.DateFont.Name + " " + _Owner.DateFont.Size.ToString()
                                        + " " + _Owner.DateFont.Style.ToString();

            txtDayOfWeek.BackColor = _Owner.DaysOfWeekColor;
            // FromArgb with 255 forces full opacity for display only, so a stored color with low
            // alpha still shows in the box; the owner's value is left as it is.
            txtEventColor.BackColor = Color.FromArgb(255, _Owner.EventColor);
            txtCalendarColor.BackColor = Color.FromArgb(255, _Owner.CalendarColor);
            txtSelectDayColor.BackColor = Color.FromArgb(255, _Owner.SelectDayColor);
        }
        /// <summary>
        /// Shared by four buttons; btnEventColor, btnCalendarColor and btnSelectDayColor are
        /// matched by Name, and any other button sets the days-of-week color. The chosen color is
        /// stored exactly as the dialog returns it.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                Button btn = sender as Button;
                dialog.AllowFullOpen = true;
                dialog.FullOpen = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                    if (btn.Name == "btnEventColor")
                    {
                        _Owner.EventColor = dialog.Color;
                        txtEventColor.BackColor = dialog.Color;
                    }
                    else if (btn.Name == "btnCalendarColor")
                    {
                        _Owner.CalendarColor = dialog.Color;
                        txtCalendarColor.BackColor = dialog.Color;
                    }
                    else if (btn.Name == "btnSelectDayColor")
                    {
                        _Owner.SelectDayColor = dialog.Color;
                        txtSelectDayColor.BackColor = dialog.Color;
                    }
                    else
                    {
                        _Owner.DaysOfWeekColor = dialog.Color;
                        txtDayOfWeek.BackColor = dialog.Color;
                    }
            }
        }
        private void chkHeader_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.ShowHeader = chkHeader.Checked ? true : false;
        }
        private void chkMiladi_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.ShowMiladiDate = chkMiladi.Checked ? true : false;
        }
        private void chkHijri_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.ShowHijriDate = chkHijri.Checked ? true : false;
        }
        /// <summary>
        /// Stores the index rather than the text, relying on the item order set by
        /// FillcbmDisplayType.
        /// </summary>
        private void cmbDisplayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Owner.TypeDisplay = cmbDisplayType.SelectedIndex;
        }
        private void txtHeader_TextChanged(object sender, EventArgs e)
        {
            // Runs for typing and also for the source handler's header overwrite, so the owner
            // always holds whatever the box shows.
            _Owner.Hedear = txtHeader.Text;
        }
    }
}
