/*
 * Shows the names of an IranMap's chosen indicator and province breakdown, and lets the user pick
 * new ones through the API's selection dialogs. The constructor reads both ids from the owner and
 * fills the read-only boxes. The select button asks for an indicator, checks that it has at least
 * one range, then asks for a breakdown, writes both ids back and redraws the owner. OK and Cancel
 * only close the form with their DialogResult, so keeping or undoing a choice is left to the code
 * that shows the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using TELRANIX.Attributes;
using DotNetPluginCommon;

using RenvolioStringUtility;

namespace IranMap
{
    /// <summary>
    /// Dialog for choosing the indicator and province breakdown of an IranMap. It changes the owner
    /// as soon as both are chosen, so the owner restores its ids when the dialog closes without OK.
    /// </summary>
    public class MapRatioConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// The widget whose RatioId and DrillDownId this dialog reads in the constructor and
        /// replaces in btnSelectRatio_Click.
        /// </summary>
        private IranMap _Owner;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSelectRatio;
        private System.Windows.Forms.Label lblSelectedRatio;
        private System.Windows.Forms.TextBox txtSelectedRatio;
        private System.Windows.Forms.Label lblDrillDownMethod;
        private System.Windows.Forms.TextBox txtDrillDownMethod;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Constructor of the Configuration Window
        /// <para>
        /// بازتعیین مقدار نمایش شاخص و روش تفکیک
        /// </para>
        /// </summary>
        /// <param name="Owner">
        /// نمونه ای از ویجت
        /// نقشه استانها
        /// </param>
        public MapRatioConfig(IranMap Owner)
        {
            InitializeComponent();
            _Owner = Owner;
            // An id of zero means not chosen. The breakdown name needs both ids, so it is looked
            // up only when an indicator is set.
            if (_Owner.RatioId != 0)
            {
                // 255 characters of buffer for the name the API writes.
                StringBuilder SBRatioName = new StringBuilder(255);
                LanlafenAPI.GetFRatioNameFromId(_Owner.RatioId, SBRatioName);
                txtSelectedRatio.Text = SBRatioName.ToString().GetUnicodeString();
                // When an indicator is set but the breakdown id is zero, the breakdown box stays
                // empty.
                if (_Owner.DrillDownId != 0)
                {
                    StringBuilder SBDrillDownMethod = new StringBuilder(255);
                    LanlafenAPI.GetDrillDownMethodNameFromId(_Owner.RatioId, _Owner.DrillDownId, SBDrillDownMethod);
                    txtDrillDownMethod.Text = SBDrillDownMethod.ToString().GetUnicodeString();
                }
            }
        }

        /// <summary>
        /// کلیک کردن روی کلید
        /// انتخاب شاخص
        /// و روش تفکیک
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectRatio_Click(object sender, EventArgs e)
        {
            StringBuilder RatioName = new StringBuilder(255);
            // The returned id reaches the range check below before its sign is tested.
            int RatioId = LanlafenAPI.DoSelectFinancialRatio(RatioName);
            double MinValue, MaxValue;
            FRRangeColor TheColor;
            // Index 0 is requested first, so an indicator with no ranges is rejected before a
            // breakdown is offered, and the owner stays unchanged.
            if (!LanlafenAPI.GetFinancialRatioRangeInfo(RatioId, 0,
                                                out MinValue, out MaxValue, out TheColor))
            {
                // برای این شاخص بازه تعریف نشده است.
                LanlafenMessageBox.Show("برای این شاخص بازه تعریف نشده است.");
                return;
            }
            // A non-positive id leaves the text boxes and the owner unchanged. The owner is
            // updated only when both ids are positive.
            if (RatioId > 0)
            {
                StringBuilder SBDrillDownMethodName = new StringBuilder(255);
                int DrillDownMethodId = LanlafenAPI.DoSelectDrillDownMethod(RatioId, SBDrillDownMethodName);
                // A breakdown id of zero or less leaves both text boxes and the owner unchanged,
                // and the dialog stays open.
                if (DrillDownMethodId > 0)
                {
                    this.txtSelectedRatio.Text = RatioName.ToString().GetUnicodeString();
                    this.txtDrillDownMethod.Text = SBDrillDownMethodName.ToString().GetUnicodeString();
                    _Owner.RatioId = RatioId;
                    _Owner.DrillDownId = DrillDownMethodId;
                    // The map is redrawn at once with the new choice, before OK is pressed.
                    _Owner.DataLoadFinished();
                }
                return;
            }
        }

        #region Class:Dispose
        /// <summary>
        /// Only the designer's component container is disposed here. The owner widget is not
        /// disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Class:Designer generated buttons
        /// <summary>
        /// Cancel and OK close the dialog only through their DialogResult values, which
        /// CancelButton and AcceptButton also bind to Esc and Enter. btnSelectRatio is the only
        /// control given a Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSelectRatio = new System.Windows.Forms.Button();
            this.lblSelectedRatio = new System.Windows.Forms.Label();
            this.txtSelectedRatio = new System.Windows.Forms.TextBox();
            this.lblDrillDownMethod = new System.Windows.Forms.Label();
            this.txtDrillDownMethod = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(8, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(89, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnSelectRatio
            // 
            this.btnSelectRatio.Location = new System.Drawing.Point(9, 9);
            this.btnSelectRatio.Name = "btnSelectRatio";
            this.btnSelectRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnSelectRatio.Size = new System.Drawing.Size(34, 23);
            this.btnSelectRatio.TabIndex = 20;
            this.btnSelectRatio.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectRatio, "انتخاب شاخص و روش تفکیک");
            this.btnSelectRatio.UseVisualStyleBackColor = true;
            this.btnSelectRatio.Click += new System.EventHandler(this.btnSelectRatio_Click);
            // 
            // lblSelectedRatio
            // 
            this.lblSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedRatio.Location = new System.Drawing.Point(420, 12);
            this.lblSelectedRatio.Name = "lblSelectedRatio";
            this.lblSelectedRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSelectedRatio.Size = new System.Drawing.Size(114, 13);
            this.lblSelectedRatio.TabIndex = 18;
            this.lblSelectedRatio.Text = "شاخص:";
            // 
            // txtSelectedRatio
            // 
            this.txtSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedRatio.Location = new System.Drawing.Point(43, 9);
            this.txtSelectedRatio.Name = "txtSelectedRatio";
            this.txtSelectedRatio.ReadOnly = true;
            this.txtSelectedRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSelectedRatio.Size = new System.Drawing.Size(371, 21);
            this.txtSelectedRatio.TabIndex = 19;
            // 
            // lblDrillDownMethod
            // 
            this.lblDrillDownMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDrillDownMethod.Location = new System.Drawing.Point(420, 37);
            this.lblDrillDownMethod.Name = "lblDrillDownMethod";
            this.lblDrillDownMethod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDrillDownMethod.Size = new System.Drawing.Size(115, 13);
            this.lblDrillDownMethod.TabIndex = 23;
            this.lblDrillDownMethod.Text = "روش تفکیک استانی:";
            // 
            // txtDrillDownMethod
            // 
            this.txtDrillDownMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDrillDownMethod.Location = new System.Drawing.Point(43, 34);
            this.txtDrillDownMethod.Name = "txtDrillDownMethod";
            this.txtDrillDownMethod.ReadOnly = true;
            this.txtDrillDownMethod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDrillDownMethod.Size = new System.Drawing.Size(371, 21);
            this.txtDrillDownMethod.TabIndex = 24;
            // 
            // MapRatioConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(539, 94);
            this.Controls.Add(this.lblDrillDownMethod);
            this.Controls.Add(this.txtDrillDownMethod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelectRatio);
            this.Controls.Add(this.lblSelectedRatio);
            this.Controls.Add(this.txtSelectedRatio);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapRatioConfig";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیکربندی";
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion
    }
}
