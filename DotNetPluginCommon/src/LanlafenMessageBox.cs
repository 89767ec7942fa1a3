/*
 * Shows a modal right-to-left message dialog that reuses three fixed buttons to stand in for the
 * standard MessageBoxButtons layouts. The public Show overloads all funnel into the five-argument
 * Show, which builds the form through the private constructor. The constructor stores the message,
 * caption and icon in private properties and sets each button's result, caption and visibility.
 * Nothing is written into the controls until the Load event, which copies the stored values onto
 * the title bar, label and picture box. The value returned by ShowDialog comes from the
 * DialogResult assigned to whichever button is clicked.
 */
using System;
using System.Windows.Forms;

namespace DotNetPluginCommon
{
    public partial class LanlafenMessageBox : Form
    {
        /// <summary>
        /// Shows a message box with the input values and buttons.
        /// </summary>
        /// <param name="Msg">Message string.</param>
        /// <param name="Caption">Caption string.</param>
        /// <param name="DialogButtons">Dialog buttons.</param>
        /// <param name="icon">Message box icon.</param>
        /// <returns>Result of user's interaction with the dialog; one of System.Windows.Forms.DialogResult values.</returns>
        public static DialogResult Show(IWin32Window owner, string Msg, string Caption, MessageBoxButtons DialogButtons, System.Drawing.Icon icon)
        {
            LanlafenMessageBox dialog = new LanlafenMessageBox(Msg, Caption, DialogButtons, icon);

            dialog._message = Msg;
            dialog._caption = Caption;

            dialog.SetButtonsDialogResult(DialogButtons);
            dialog.SetButtonsText(DialogButtons);
            dialog.SetButtonsApperance(DialogButtons);
            
            if (icon == null)
                dialog._icon = System.Drawing.SystemIcons.Error;
            else
                dialog._icon = icon;

            if (Caption == null)
                dialog._caption = Properties.Resources.ErrorMessage;

            // ShowDialog blocks until the form closes. Load runs during this call, so any property
            // changed before this line is what appears on screen.
            return dialog.ShowDialog(owner);
        }

        /// <summary>
        /// Shows a message box with the input values and default color.
        /// </summary>
        /// <param name="Msg">Message string.</param>
        /// <param name="Caption">Caption string.</param>
        /// <param name="DialogButtons">Dialog buttons.</param>
        /// <returns>Result of user's interaction with the dialog; one of System.Windows.Forms.DialogResult values.</returns>
        public static DialogResult Show(string Msg, string Caption, MessageBoxButtons DialogButtons)
        {
            // Passing null for owner and icon makes the dialog unowned and gives it the error
            // icon. A null Caption falls back to the ErrorMessage resource string.
            return Show(null, Msg, Caption, DialogButtons, null);
        }

        /// <summary>
        /// Shows a message box with the input values.
        /// </summary>
        /// <param name="Msg">Message string.</param>
        /// <param name="Caption">Caption string.</param>
        /// <param name="DialogButtons">Dialog buttons.</param>
        /// <returns>Result of user's interaction with the dialog; one of System.Windows.Forms.DialogResult values.</returns>
        public static DialogResult Show(IWin32Window owner, string Msg, string Caption, MessageBoxButtons DialogButtons)
        {
            return Show(owner, Msg, Caption, DialogButtons, null);
        }

        /// <summary>
        /// Shows a message box with the input string, caption, and default color.
        /// </summary>
        /// <param name="Msg">Message string.</param>
        /// <param name="Caption">Caption string.</param>
        /// <returns>Result of user's interaction with the dialog; one of System.Windows.Forms.DialogResult values.</returns>
        public static DialogResult Show(string Msg, string Caption)
        {
            return Show(null, Msg, Caption, MessageBoxButtons.OK, null);
        }

        /// <summary>
        /// Shows a message box with the input message and default values.
        /// </summary>
        /// <param name="Msg">Message string.</param>
        /// <returns>Result of user's interaction with the dialog; one of System.Windows.Forms.DialogResult values.</returns>
        public static DialogResult Show(string Msg)
        {
            // With a null caption the title becomes the ErrorMessage resource string, and only
            // butOK is shown.
            return Show(null, Msg, null, MessageBoxButtons.OK, null);
        }

        /// <summary>
        /// These are held until LanlafenMessageBox_Load copies them into the form text, labMessage
        /// and the icon picture box. _icon is never left null, because every construction path
        /// falls back to SystemIcons.Error.
        /// </summary>
        private string _message { get; set; }
        private string _caption { get; set; }
        private System.Drawing.Icon _icon { get; set; }

        /// <summary>
        /// The constructors are private, so callers must go through Show. The shorter constructors
        /// chain to the four-argument one with OK buttons and a null icon.
        /// </summary>
        private LanlafenMessageBox(string Msg): this(Msg, null, MessageBoxButtons.OK, null)
        {
        }

        private LanlafenMessageBox(string Msg, string Caption) : this(Msg, Caption, MessageBoxButtons.OK, null)
        {
        }

        private LanlafenMessageBox(string Msg, string Caption, MessageBoxButtons DialogButtons): this(Msg, Caption, DialogButtons, null)
        {
        }

        private LanlafenMessageBox(string Msg, string Caption, MessageBoxButtons DialogButtons, System.Drawing.Icon icon)
        {
            // InitializeComponent must run first, because the button setup below writes to butOK,
            // butCancel and butRety, which it creates.
            InitializeComponent();
            
                _message = Msg;
                _caption = Caption;

                SetButtonsDialogResult(DialogButtons);
                SetButtonsText(DialogButtons);
                SetButtonsApperance(DialogButtons);

                if (icon == null)
                    _icon = System.Drawing.SystemIcons.Error;
                else
                    _icon = icon;

                if (Caption == null)
                    _caption = Properties.Resources.ErrorMessage;
        }

        /// <summary>
        /// Maps the three physical buttons to results. Every button starts at None, and at most one
        /// branch then matches. For example, with YesNoCancel butOK returns Yes, butRety returns No
        /// and butCancel returns Cancel, so the middle button answers No. A value with no branch
        /// here leaves all three buttons at None.
        /// </summary>
        private void SetButtonsDialogResult(MessageBoxButtons DialogButtons)
        {
            butOK.DialogResult = DialogResult.None;
            butCancel.DialogResult = DialogResult.None;
            butRety.DialogResult = DialogResult.None;

            if (DialogButtons == MessageBoxButtons.OK)
            {
                butOK.DialogResult = DialogResult.OK;
            }

            if (DialogButtons == MessageBoxButtons.OKCancel)
            {
                butOK.DialogResult = DialogResult.OK;
                butCancel.DialogResult = DialogResult.Cancel;
            }

            if (DialogButtons == MessageBoxButtons.RetryCancel)
            {
                butCancel.DialogResult = DialogResult.Cancel;
                butRety.DialogResult = DialogResult.Retry;
            }

            if (DialogButtons == MessageBoxButtons.YesNo)
            {
                butOK.DialogResult = DialogResult.Yes;
                butCancel.DialogResult = DialogResult.No;
            }

            if (DialogButtons == MessageBoxButtons.YesNoCancel)
            {
                butOK.DialogResult = DialogResult.Yes;
                butCancel.DialogResult = DialogResult.Cancel;
                butRety.DialogResult = DialogResult.No;
            }

            if (DialogButtons == MessageBoxButtons.AbortRetryIgnore)
            {
                butOK.DialogResult = DialogResult.Abort;
                butCancel.DialogResult = DialogResult.Ignore;
                butRety.DialogResult = DialogResult.Retry;
            }
        }

        /// <summary>
        /// Captions start from the OK, Cancel and Retry defaults and are then overwritten per
        /// layout. The same physical button can therefore read as Yes, Abort or OK, depending on
        /// DialogButtons.
        /// </summary>
        private void SetButtonsText(MessageBoxButtons DialogButtons)
        {
            butOK.Text = "تایید";
            butCancel.Text = "انصراف";
            butRety.Text = "تلاش مجدد";

            if (DialogButtons == MessageBoxButtons.OK)
            {
                butOK.Text = "تایید";
            }

            if (DialogButtons == MessageBoxButtons.OKCancel)
            {
                butOK.Text = "تایید";
                butCancel.Text = "انصراف";
            }

            if (DialogButtons == MessageBoxButtons.RetryCancel)
            {
                butCancel.Text = "انصراف";
                butRety.Text = "تلاش مجدد";
            }

            if (DialogButtons == MessageBoxButtons.YesNo)
            {
                butOK.Text = "بله";
                butCancel.Text = "خیر";
            }

            if (DialogButtons == MessageBoxButtons.YesNoCancel)
            {
                butOK.Text = "بله";
                butCancel.Text = "انصراف";
                butRety.Text = "خیر";
            }

            if (DialogButtons == MessageBoxButtons.AbortRetryIgnore)
            {
                butOK.Text = "توقف";
                butCancel.Text = "چشمپوشی";
                butRety.Text = "تلاش مجدد";
            }
        }

        /// <summary>
        /// All three buttons are hidden first, and only those the layout uses are shown again. They
        /// keep their designer positions, except in the single-button case.
        /// </summary>
        private void SetButtonsApperance(MessageBoxButtons DialogButtons)
        {
            butOK.Hide();
            butCancel.Hide();
            butRety.Hide();

            if (DialogButtons == MessageBoxButtons.OK)
            {
                butOK.Show();
                // Centers the lone button horizontally using integer division on the form's outer
                // Width; for a Width of 533, 266 - 37 = 229. The Y coordinate is kept.
                butOK.Location = new System.Drawing.Point(this.Width / 2 - butOK.Width / 2, butOK.Location.Y);
            }

            if (DialogButtons == MessageBoxButtons.OKCancel)
            {
                butOK.Show();
                butCancel.Show();
            }

            if (DialogButtons == MessageBoxButtons.RetryCancel)
            {
                butCancel.Show();
                butRety.Show();
            }

            if (DialogButtons == MessageBoxButtons.YesNo)
            {
                butOK.Show();
                butCancel.Show();
            }

            if (DialogButtons == MessageBoxButtons.YesNoCancel)
            {
                butOK.Show();
                butCancel.Show();
                butRety.Show();
            }

            if (DialogButtons == MessageBoxButtons.AbortRetryIgnore)
            {
                butOK.Show();
                butCancel.Show();
                butRety.Show();
            }
        }

        /// <summary>
        /// Runs when ShowDialog first displays the form, so the title, message and image reflect
        /// whatever the properties hold at that moment.
        /// </summary>
        private void LanlafenMessageBox_Load(object sender, EventArgs e)
        {
            this.Text = _caption;
            labMessage.Text = _message;
            icon.Image = _icon.ToBitmap();
        }

        /// <summary>
        /// Each click handler only closes the form; ShowDialog then returns the result
        /// SetButtonsDialogResult assigned to the clicked button.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butRety_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so this handler sees Ctrl+C even when a button
        /// has focus. It copies the label text, which Load set to the message, to the clipboard.
        /// </summary>
        private void LanlafenMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            string str = "";

            if (e.Control && e.KeyCode == Keys.C)
            {
                str = labMessage.Text;

                Clipboard.SetText(str);
            }
        }
    }
}
