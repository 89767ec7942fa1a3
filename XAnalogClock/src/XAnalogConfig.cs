using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;

namespace XAnalogClock
{
    /// <summary>
    /// A fixed modal dialog that edits three settings of one XAnalogClock: its time zone, whether
    /// the zone name is shown, and its background shape. Each control's change handler writes
    /// straight to the owner, so the clock is already updated before OK or Cancel closes the
    /// dialog. The two buttons only set the DialogResult.
    /// </summary>
    public class XAnalogConfig : Form
    {
        #region Fields (3) 

        /// <summary>
        /// Maps each offered background shape to its label in the background combo box. Only the
        /// keys added in FillBackDesigns are offered. The labels also serve as the lookup key when
        /// the user picks one, so each label must stay unique.
        /// </summary>
        private Dictionary<BackgroundLayerShapeType, string> _FillBackDic = null;
        /// <summary>
        /// The clock being configured. It is read once to preselect the controls and written by
        /// every change handler.
        /// </summary>
        private XAnalogClock _Owner;
        /// <summary>
        /// Designer container. The tooltip is created inside it, so Dispose releases the tooltip
        /// too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        #endregion Fields 
        #region Constructors (1) 
         
        /// <summary>
        /// Order matters here. InitializeComponent must run first so the combo boxes and checkbox
        /// exist, and _Owner must be set before the fill methods because both read the owner's
        /// current settings. The handlers are wired in InitializeComponent, so the preselection
        /// done by the fill methods also fires them, and they write the matching values back to the
        /// owner.
        /// </summary>
        public XAnalogConfig(XAnalogClock TimeZone)
        {         
            _Owner = TimeZone;
            InitializeComponent();
            FillcmbTimeZone();     
            FillBackDesigns();
        }

        #endregion Constructors 
        #region Methods (7) 

        // Private Methods (6) 

        private void FillBackDesigns()
        {
             // Keys are BackgroundLayerShapeType values cast from integers. Any enum value left
             // out of this list never appears in the combo box. A repeated key would make Add
             // throw ArgumentException during construction.
             _FillBackDic =
                new Dictionary<BackgroundLayerShapeType, string>();
            _FillBackDic.Add((BackgroundLayerShapeType)0, "خطی پیش فرض");
            _FillBackDic.Add((BackgroundLayerShapeType)1, "خطی شماره ۱");
            _FillBackDic.Add((BackgroundLayerShapeType)9, "خطی شماره ۹");
            _FillBackDic.Add((BackgroundLayerShapeType)11, "خطی شماره ۱۱");
            _FillBackDic.Add((BackgroundLayerShapeType)12, "خطی شماره ۱۲");
            _FillBackDic.Add((BackgroundLayerShapeType)14, "خطی شماره ۱۴");
            _FillBackDic.Add((BackgroundLayerShapeType)15, "خطی شماره ۱۵");
            _FillBackDic.Add((BackgroundLayerShapeType)16, "خطی شماره ۱۶");
            _FillBackDic.Add((BackgroundLayerShapeType)17, "خطی شماره ۱۷");
            _FillBackDic.Add((BackgroundLayerShapeType)18, "خطی شماره ۱۸");
            _FillBackDic.Add((BackgroundLayerShapeType)20, "خطی شماره ۲۰");
            _FillBackDic.Add((BackgroundLayerShapeType)22, "خطی شماره ۲۲");
            _FillBackDic.Add((BackgroundLayerShapeType)24, "خطی شماره ۲۴");
            _FillBackDic.Add((BackgroundLayerShapeType)26, "خطی شماره ۲۶");
            _FillBackDic.Add((BackgroundLayerShapeType)27, "دایره ای پیش فرض");
            _FillBackDic.Add((BackgroundLayerShapeType)28, "دایره ای شماره ۱");
            _FillBackDic.Add((BackgroundLayerShapeType)31, "دایره ای شماره ۴");
            _FillBackDic.Add((BackgroundLayerShapeType)33, "دایره ای شماره ۵");
            _FillBackDic.Add((BackgroundLayerShapeType)36, "دایره ای شماره ۷");
            _FillBackDic.Add((BackgroundLayerShapeType)38, "دایره ای شماره ۹");
            _FillBackDic.Add((BackgroundLayerShapeType)40, "دایره ای شماره ۱۱");
            _FillBackDic.Add((BackgroundLayerShapeType)41, "دایره ای شماره ۱۲");
            _FillBackDic.Add((BackgroundLayerShapeType)43, "دایره ای شماره ۱۴");
            _FillBackDic.Add((BackgroundLayerShapeType)44, "دایره ای شماره ۱۵");
            _FillBackDic.Add((BackgroundLayerShapeType)45, "دایره ای شماره ۱۶");
            _FillBackDic.Add((BackgroundLayerShapeType)46, "دایره ای شماره ۱۷");
            _FillBackDic.Add((BackgroundLayerShapeType)47, "دایره ای شماره ۱۸");
            _FillBackDic.Add((BackgroundLayerShapeType)49, "دایره ای شماره ۲۰");
            _FillBackDic.Add((BackgroundLayerShapeType)51, "دایره ای شماره ۲۲");
            _FillBackDic.Add((BackgroundLayerShapeType)53, "دایره ای شماره ۲۴");
            _FillBackDic.Add((BackgroundLayerShapeType)55, "دایره ای شماره ۲۶");
            _FillBackDic.Add((BackgroundLayerShapeType)56, "دایره ای - ساعت");
            _FillBackDic.Add((BackgroundLayerShapeType)59, "نیم دایره ای پیش فرض");
            _FillBackDic.Add((BackgroundLayerShapeType)68, "نیم دایره ای شماره ۹");
            _FillBackDic.Add((BackgroundLayerShapeType)70, "نیم دایره ای شماره ۱۱");
            _FillBackDic.Add((BackgroundLayerShapeType)71, "نیم دایره ای شماره ۱۲");
            _FillBackDic.Add((BackgroundLayerShapeType)73, "نیم دایره ای شماره ۱۴");
            _FillBackDic.Add((BackgroundLayerShapeType)74, "نیم دایره ای شماره ۱۵");
            _FillBackDic.Add((BackgroundLayerShapeType)75, "نیم دایره ای شماره ۱۶");
            _FillBackDic.Add((BackgroundLayerShapeType)76, "نیم دایره ای شماره ۱۷");
            _FillBackDic.Add((BackgroundLayerShapeType)77, "نیم دایره ای شماره ۱۸");
            _FillBackDic.Add((BackgroundLayerShapeType)79, "نیم دایره ای شماره ۲۰");
            _FillBackDic.Add((BackgroundLayerShapeType)81, "نیم دایره ای شماره ۲۲");
            _FillBackDic.Add((BackgroundLayerShapeType)83, "نیم دایره ای شماره ۲۴");
            _FillBackDic.Add((BackgroundLayerShapeType)85, "نیم دایره ای شماره ۲۶");
            _FillBackDic.Add((BackgroundLayerShapeType)87,
                       "ربع دایره ای پیش فرض - چپ");
            _FillBackDic.Add((BackgroundLayerShapeType)88,
                       "ربع دایره ای شماره ۱- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)94,
                       "ربع دایره ای شماره ۷- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)96,
                          "ربع دایره ای شماره ۹- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)98,
                          "ربع دایره ای شماره ۱۱- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)99,
                          "ربع دایره ای شماره ۱۲- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)101,
                          "ربع دایره ای شماره ۱۴- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)102,
                          "ربع دایره ای شماره ۱۵- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)103,
                          "ربع دایره ای شماره ۱۶- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)105,
                          "ربع دایره ای شماره ۱۸- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)107,
                          "ربع دایره ای شماره ۲۰- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)109,
                          "ربع دایره ای شماره ۲۲- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)113,
                          "ربع دایره ای شماره ۲۶- چپ ");
            _FillBackDic.Add((BackgroundLayerShapeType)114,
                         "ربع دایره ای پیش فرض - راست");
            _FillBackDic.Add((BackgroundLayerShapeType)115,
                       "ربع دایره ای شماره ۱- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)121,
                       "ربع دایره ای شماره ۷- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)123,
                          "ربع دایره ای شماره ۹- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)125,
                          "ربع دایره ای شماره ۱۱- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)126,
                          "ربع دایره ای شماره ۱۲- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)128,
                          "ربع دایره ای شماره ۱۴- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)129,
                          "ربع دایره ای شماره ۱۵- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)130,
                          "ربع دایره ای شماره ۱۶- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)132,
                          "ربع دایره ای شماره ۱۸- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)134,
                          "ربع دایره ای شماره ۲۰- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)136,
                          "ربع دایره ای شماره ۲۲- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)138,
                          "ربع دایره ای شماره ۲۴- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)140,
                          "ربع دایره ای شماره ۲۶- راست ");
            _FillBackDic.Add((BackgroundLayerShapeType)141,
                          "سه چهارم دایره ای پیش فرض ");
            _FillBackDic.Add((BackgroundLayerShapeType)148,
                          "سه چهارم دایره ای شماره ۷");
            _FillBackDic.Add((BackgroundLayerShapeType)150,
                          "سه چهارم دایره ای شماره ۹");
            _FillBackDic.Add((BackgroundLayerShapeType)152,
                          "سه چهارم دایره ای شماره ۱۱");
            _FillBackDic.Add((BackgroundLayerShapeType)153,
                          "سه چهارم دایره ای شماره ۱۲");
            _FillBackDic.Add((BackgroundLayerShapeType)155,
                          "سه چهارم دایره ای شماره ۱۴");
            _FillBackDic.Add((BackgroundLayerShapeType)156,
                          "سه چهارم دایره ای شماره ۱۵");
            _FillBackDic.Add((BackgroundLayerShapeType)157,
                          "سه چهارم دایره ای شماره ۱۶");
            _FillBackDic.Add((BackgroundLayerShapeType)159,
                          "سه چهارم دایره ای شماره ۱۸");
            _FillBackDic.Add((BackgroundLayerShapeType)161,
                          "سه چهارم دایره ای شماره ۲۰");
            _FillBackDic.Add((BackgroundLayerShapeType)163,
                          "سه چهارم دایره ای شماره ۲۲");
            _FillBackDic.Add((BackgroundLayerShapeType)165,
                          "سه چهارم دایره ای شماره ۲۴");
            _FillBackDic.Add((BackgroundLayerShapeType)167,
                          "سه چهارم دایره ای شماره ۲۶");
            _FillBackDic.Add((BackgroundLayerShapeType)168,
                          "دایره ای عریض شماره ۱");
            _FillBackDic.Add((BackgroundLayerShapeType)169,
                          "دایره ای عریض شماره ۱_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)171,
                          "دایره ای عریض شماره ۲_۲");
            _FillBackDic.Add((BackgroundLayerShapeType)173,
                          "دایره ای عریض شماره ۳_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)178,
                          "دایره ای عریض شماره ۶_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)180,
                          "دایره ای عریض شماره ۷_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)184,
                          "دایره ای عریض شماره ۹_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)186,
                          "دایره ای عریض شماره ۱۱");
            _FillBackDic.Add((BackgroundLayerShapeType)187,
                          "دایره ای عریض شماره ۱۲");
            _FillBackDic.Add((BackgroundLayerShapeType)188,
                          "دایره ای عریض شماره ۱۲_۱");
            _FillBackDic.Add((BackgroundLayerShapeType)193,
                          "دایره ای عریض شماره ۱۵");

        	 // Items are added in Enum.GetValues order, which is sorted by underlying value,
        	 // rather than in dictionary order, so the list order is fixed. Enum values with no
        	 // key, such as any value between 1 and 9, are skipped. The list therefore goes from
        	 // the label for 1 straight to the label for 9.
        	 foreach (BackgroundLayerShapeType _shape in Enum.GetValues(typeof(BackgroundLayerShapeType)))
            {
                if (_FillBackDic.ContainsKey(_shape))
                    cmbBackgroundStyle.Items.Add(_FillBackDic[_shape]);
            }
            // The owner's current shape must be one of the keys. Otherwise the indexer throws
            // KeyNotFoundException and the constructor fails. This assignment raises
            // SelectedIndexChanged, which maps the label back to the same shape.
            cmbBackgroundStyle.SelectedItem = _FillBackDic[_Owner.BkDesignClock];
        }

        private void FillcmbTimeZone()
        {
            // Lists every entry of the shared TimeInfo array by display name, in array order.
            for (int i = 0; i < XAnalogClock.TimeInfo.Length;i++)
            {
                cmbTimeZone.Items.Add(XAnalogClock.TimeInfo[i].DisplayName);
            }
           
            // Matches by display name because the items are plain strings. This assignment also
            // fires cmbTimeZone_SelectedIndexChanged.
            cmbTimeZone.SelectedItem = _Owner.TimeZone.DisplayName;
            // CheckName is an int flag: only 1 shows as checked, and any other value shows as
            // unchecked. Setting Checked to true fires chkName_CheckedChanged, which stores 1
            // again.
            if (_Owner.CheckName == 1)
                chkName.Checked = true;
            else
                chkName.Checked = false;
        }

        /// <summary>
        /// Finds the TimeInfo entry whose display name equals the selected text and assigns it to
        /// the owner. The loop does not break, so if two entries share a display name the last one
        /// wins. If none matches, the owner's zone is left unchanged.
        /// </summary>
        private void cmbTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _cmbName = cmbTimeZone.SelectedItem.ToString();

            for (int i = 0; i < XAnalogClock.TimeInfo.Length; i++)
            {
                if (XAnalogClock.TimeInfo[i].DisplayName == _cmbName)
                    _Owner.TimeZone = XAnalogClock.TimeInfo[i];
            }  
        }

        private void chkName_CheckedChanged(object sender, EventArgs e)
        {

            // Writes the flag as 1 or 0, the same encoding FillcmbTimeZone reads back when the
            // dialog opens.
            if (chkName.Checked)
                _Owner.CheckName = 1;
            else
                _Owner.CheckName = 0;

        }

        /// <summary>
        /// Looks up the shape from its label: scans the dictionary keys for the first one whose
        /// label equals the selected text and stops there. The combo box is a DropDownList, so the
        /// selected text is one of the labels added in FillBackDesigns.
        /// </summary>
        private void cmbBackgroundStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _cmbBack = cmbBackgroundStyle.SelectedItem.ToString();
            foreach (BackgroundLayerShapeType _shape in _FillBackDic.Keys)
            {
                if (_FillBackDic[_shape] == _cmbBack)
                {
                    _Owner.BkDesignClock = _shape;
                    break;
                }
            }
        }

        /// <summary>
        /// Releases the designer container, and the tooltip with it, before the base form disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The buttons carry DialogResult OK and Cancel, and AcceptButton and
        /// CancelButton map Enter and Esc to them, so ShowDialog returns that result without any
        /// click handlers. The whole form is set to right-to-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbTimeZone = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.cmbBackgroundStyle = new System.Windows.Forms.ComboBox();
            this.lblBackground = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Location = new System.Drawing.Point(12, 12);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbTimeZone.Size = new System.Drawing.Size(283, 21);
            this.cmbTimeZone.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbTimeZone, "انتخاب منطقه زمانی");
            this.cmbTimeZone.SelectedIndexChanged += new System.EventHandler(this.cmbTimeZone_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(12, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.toolTip1.SetToolTip(this.btnCancel, "انصراف");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(93, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "تأیید";
            this.toolTip1.SetToolTip(this.btnOK, "تأیید");
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(321, 15);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = ":انتخاب منطقه زمانی";
            // 
            // chkName
            // 
            this.chkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkName.AutoSize = true;
            this.chkName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkName.Location = new System.Drawing.Point(286, 81);
            this.chkName.Name = "chkName";
            this.chkName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkName.Size = new System.Drawing.Size(138, 17);
            this.chkName.TabIndex = 2;
            this.chkName.Text = "نمایش  نام منطقه زمانی";
            this.toolTip1.SetToolTip(this.chkName, "نمایش  نام منطقه زمانی");
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.chkName_CheckedChanged);
            // 
            // cmbBackgroundStyle
            // 
            this.cmbBackgroundStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBackgroundStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackgroundStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbBackgroundStyle.FormattingEnabled = true;
            this.cmbBackgroundStyle.Location = new System.Drawing.Point(12, 43);
            this.cmbBackgroundStyle.Name = "cmbBackgroundStyle";
            this.cmbBackgroundStyle.Size = new System.Drawing.Size(283, 21);
            this.cmbBackgroundStyle.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbBackgroundStyle, "طرح زمینه");
            this.cmbBackgroundStyle.SelectedIndexChanged += new System.EventHandler(this.cmbBackgroundStyle_SelectedIndexChanged);
            // 
            // lblBackground
            // 
            this.lblBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBackground.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBackground.Location = new System.Drawing.Point(324, 47);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblBackground.Size = new System.Drawing.Size(96, 13);
            this.lblBackground.TabIndex = 6;
            this.lblBackground.Text = "طرح زمینه:";
            // 
            // XAnalogConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(433, 167);
            this.Controls.Add(this.cmbBackgroundStyle);
            this.Controls.Add(this.lblBackground);
            this.Controls.Add(this.chkName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbTimeZone);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XAnalogConfig";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیکر بندی ساعت";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Methods 

        private System.Windows.Forms.ComboBox cmbTimeZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkName;
        private System.Windows.Forms.ComboBox cmbBackgroundStyle;
        private System.Windows.Forms.Label lblBackground;
        /// <summary>
        /// Created with components as its container, so it is disposed through that container
        /// rather than directly.
        /// </summary>
        private ToolTip toolTip1;
    }
}
