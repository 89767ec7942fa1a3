namespace ValneLix
{
  partial class XRatioConfig
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.btnSelectRatio = new System.Windows.Forms.Button();
      this.lblSelectedRatio = new System.Windows.Forms.Label();
      this.txtSelectedRatio = new System.Windows.Forms.TextBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.lblBackground = new System.Windows.Forms.Label();
      this.cmbBackgroundStyle = new System.Windows.Forms.ComboBox();
      this.cmbMajorTicks = new System.Windows.Forms.ComboBox();
      this.lblMajorTicks = new System.Windows.Forms.Label();
      this.cmbMinorTicks = new System.Windows.Forms.ComboBox();
      this.lblMinorTicks = new System.Windows.Forms.Label();
      this.cmbNeedleDesign = new System.Windows.Forms.ComboBox();
      this.lblNeedleDesign = new System.Windows.Forms.Label();
      this.cmbTickmarkColor = new DevExpress.XtraEditors.ColorPickEdit();
      this.lblTickmarkColor = new System.Windows.Forms.Label();
      this.tBarShapeOffset = new DevExpress.XtraEditors.TrackBarControl();
      this.lblShapeOffset = new System.Windows.Forms.Label();
      this.lblDecimalPoint = new System.Windows.Forms.Label();
      this.numDecimalPoint = new System.Windows.Forms.NumericUpDown();
      this.btnFormulas = new System.Windows.Forms.Button();
      this.chkUpdate = new System.Windows.Forms.CheckBox();
      this.numericUpdate = new System.Windows.Forms.NumericUpDown();
      this.lblPeriod = new System.Windows.Forms.Label();
      this.chkUpdateHour = new System.Windows.Forms.CheckBox();
      this.chkCurVal = new System.Windows.Forms.CheckBox();
      this.lblMinute = new System.Windows.Forms.Label();
      this.btnFont = new System.Windows.Forms.Button();
      this.txtTitleFont = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.txtCurValFont = new System.Windows.Forms.TextBox();
      this.btnCurValFont = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.txtTickFont = new System.Windows.Forms.TextBox();
      this.btnTickFont = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.cmbTickmarkColor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tBarShapeOffset)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tBarShapeOffset.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDecimalPoint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).BeginInit();
      this.SuspendLayout();
      // 
      // btnSelectRatio
      // 
      this.btnSelectRatio.Location = new System.Drawing.Point(12, 13);
      this.btnSelectRatio.Name = "btnSelectRatio";
      this.btnSelectRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.btnSelectRatio.Size = new System.Drawing.Size(34, 23);
      this.btnSelectRatio.TabIndex = 1;
      this.btnSelectRatio.Text = "...";
      this.btnSelectRatio.UseVisualStyleBackColor = true;
      this.btnSelectRatio.Click += new System.EventHandler(this.btnSelectRatio_Click);
      // 
      // lblSelectedRatio
      // 
      this.lblSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSelectedRatio.Location = new System.Drawing.Point(419, 16);
      this.lblSelectedRatio.Name = "lblSelectedRatio";
      this.lblSelectedRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblSelectedRatio.Size = new System.Drawing.Size(96, 13);
      this.lblSelectedRatio.TabIndex = 0;
      this.lblSelectedRatio.Text = "شاخص:";
      // 
      // txtSelectedRatio
      // 
      this.txtSelectedRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSelectedRatio.Location = new System.Drawing.Point(52, 13);
      this.txtSelectedRatio.Name = "txtSelectedRatio";
      this.txtSelectedRatio.ReadOnly = true;
      this.txtSelectedRatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.txtSelectedRatio.Size = new System.Drawing.Size(345, 21);
      this.txtSelectedRatio.TabIndex = 0;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(12, 462);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 31;
      this.btnCancel.Text = "انصراف";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(93, 462);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 30;
      this.btnOK.Text = "تأیید";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblBackground
      // 
      this.lblBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblBackground.Location = new System.Drawing.Point(419, 98);
      this.lblBackground.Name = "lblBackground";
      this.lblBackground.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblBackground.Size = new System.Drawing.Size(96, 13);
      this.lblBackground.TabIndex = 5;
      this.lblBackground.Text = "طرح زمینه:";
      // 
      // cmbBackgroundStyle
      // 
      this.cmbBackgroundStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbBackgroundStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBackgroundStyle.FormattingEnabled = true;
      this.cmbBackgroundStyle.Location = new System.Drawing.Point(52, 95);
      this.cmbBackgroundStyle.Name = "cmbBackgroundStyle";
      this.cmbBackgroundStyle.Size = new System.Drawing.Size(344, 21);
      this.cmbBackgroundStyle.TabIndex = 6;
      this.cmbBackgroundStyle.SelectedIndexChanged += new System.EventHandler(this.cmbBackgroundStyle_SelectedIndexChanged);
      // 
      // cmbMajorTicks
      // 
      this.cmbMajorTicks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbMajorTicks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMajorTicks.FormattingEnabled = true;
      this.cmbMajorTicks.Location = new System.Drawing.Point(52, 120);
      this.cmbMajorTicks.Name = "cmbMajorTicks";
      this.cmbMajorTicks.Size = new System.Drawing.Size(344, 21);
      this.cmbMajorTicks.TabIndex = 8;
      this.cmbMajorTicks.SelectedIndexChanged += new System.EventHandler(this.cmbMajorTicks_SelectedIndexChanged);
      // 
      // lblMajorTicks
      // 
      this.lblMajorTicks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMajorTicks.Location = new System.Drawing.Point(419, 123);
      this.lblMajorTicks.Name = "lblMajorTicks";
      this.lblMajorTicks.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblMajorTicks.Size = new System.Drawing.Size(96, 13);
      this.lblMajorTicks.TabIndex = 7;
      this.lblMajorTicks.Text = "طرح تیکهای اصلی:";
      // 
      // cmbMinorTicks
      // 
      this.cmbMinorTicks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbMinorTicks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMinorTicks.FormattingEnabled = true;
      this.cmbMinorTicks.Location = new System.Drawing.Point(52, 147);
      this.cmbMinorTicks.Name = "cmbMinorTicks";
      this.cmbMinorTicks.Size = new System.Drawing.Size(344, 21);
      this.cmbMinorTicks.TabIndex = 10;
      this.cmbMinorTicks.SelectedIndexChanged += new System.EventHandler(this.cmbMinorTicks_SelectedIndexChanged);
      // 
      // lblMinorTicks
      // 
      this.lblMinorTicks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMinorTicks.Location = new System.Drawing.Point(419, 150);
      this.lblMinorTicks.Name = "lblMinorTicks";
      this.lblMinorTicks.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblMinorTicks.Size = new System.Drawing.Size(96, 21);
      this.lblMinorTicks.TabIndex = 9;
      this.lblMinorTicks.Text = "طرح تیکهای فرعی:";
      // 
      // cmbNeedleDesign
      // 
      this.cmbNeedleDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNeedleDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNeedleDesign.FormattingEnabled = true;
      this.cmbNeedleDesign.Location = new System.Drawing.Point(52, 174);
      this.cmbNeedleDesign.Name = "cmbNeedleDesign";
      this.cmbNeedleDesign.Size = new System.Drawing.Size(344, 21);
      this.cmbNeedleDesign.TabIndex = 12;
      this.cmbNeedleDesign.SelectedIndexChanged += new System.EventHandler(this.cmbNeedleDesign_SelectedIndexChanged);
      // 
      // lblNeedleDesign
      // 
      this.lblNeedleDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblNeedleDesign.Location = new System.Drawing.Point(419, 177);
      this.lblNeedleDesign.Name = "lblNeedleDesign";
      this.lblNeedleDesign.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblNeedleDesign.Size = new System.Drawing.Size(96, 13);
      this.lblNeedleDesign.TabIndex = 11;
      this.lblNeedleDesign.Text = "طرح عقربه:";
      // 
      // cmbTickmarkColor
      // 
      this.cmbTickmarkColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbTickmarkColor.EditValue = System.Drawing.Color.Empty;
      this.cmbTickmarkColor.Location = new System.Drawing.Point(52, 201);
      this.cmbTickmarkColor.Name = "cmbTickmarkColor";
      this.cmbTickmarkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cmbTickmarkColor.Size = new System.Drawing.Size(344, 20);
      this.cmbTickmarkColor.TabIndex = 14;
      this.cmbTickmarkColor.EditValueChanged += new System.EventHandler(this.cmbTickmarkColor_EditValueChanged);
      // 
      // lblTickmarkColor
      // 
      this.lblTickmarkColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTickmarkColor.Location = new System.Drawing.Point(418, 204);
      this.lblTickmarkColor.Name = "lblTickmarkColor";
      this.lblTickmarkColor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblTickmarkColor.Size = new System.Drawing.Size(96, 13);
      this.lblTickmarkColor.TabIndex = 13;
      this.lblTickmarkColor.Text = "رنگ تیک:";
      // 
      // tBarShapeOffset
      // 
      this.tBarShapeOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tBarShapeOffset.EditValue = -30;
      this.tBarShapeOffset.Location = new System.Drawing.Point(52, 227);
      this.tBarShapeOffset.Name = "tBarShapeOffset";
      this.tBarShapeOffset.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.tBarShapeOffset.Properties.Appearance.Options.UseBackColor = true;
      this.tBarShapeOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.tBarShapeOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.tBarShapeOffset.Properties.Maximum = 30;
      this.tBarShapeOffset.Properties.Minimum = -30;
      this.tBarShapeOffset.Size = new System.Drawing.Size(344, 45);
      this.tBarShapeOffset.TabIndex = 16;
      this.tBarShapeOffset.Value = -30;
      this.tBarShapeOffset.EditValueChanged += new System.EventHandler(this.trackBarControl1_EditValueChanged);
      // 
      // lblShapeOffset
      // 
      this.lblShapeOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblShapeOffset.Location = new System.Drawing.Point(404, 239);
      this.lblShapeOffset.Name = "lblShapeOffset";
      this.lblShapeOffset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblShapeOffset.Size = new System.Drawing.Size(110, 13);
      this.lblShapeOffset.TabIndex = 15;
      this.lblShapeOffset.Text = "فاصله بازه\u200Cها از مرکز:";
      // 
      // lblDecimalPoint
      // 
      this.lblDecimalPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDecimalPoint.Location = new System.Drawing.Point(405, 282);
      this.lblDecimalPoint.Name = "lblDecimalPoint";
      this.lblDecimalPoint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblDecimalPoint.Size = new System.Drawing.Size(110, 17);
      this.lblDecimalPoint.TabIndex = 17;
      this.lblDecimalPoint.Text = "تعداد ارقام اعشار:";
      // 
      // numDecimalPoint
      // 
      this.numDecimalPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.numDecimalPoint.Location = new System.Drawing.Point(298, 280);
      this.numDecimalPoint.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
      this.numDecimalPoint.Name = "numDecimalPoint";
      this.numDecimalPoint.Size = new System.Drawing.Size(98, 21);
      this.numDecimalPoint.TabIndex = 18;
      this.numDecimalPoint.ValueChanged += new System.EventHandler(this.numDecimalPoint_ValueChanged);
      // 
      // btnFormulas
      // 
      this.btnFormulas.Location = new System.Drawing.Point(52, 69);
      this.btnFormulas.Name = "btnFormulas";
      this.btnFormulas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.btnFormulas.Size = new System.Drawing.Size(345, 21);
      this.btnFormulas.TabIndex = 4;
      this.btnFormulas.Text = "معرفی شاخصهای کلیدی عملکرد";
      this.btnFormulas.UseVisualStyleBackColor = true;
      this.btnFormulas.Click += new System.EventHandler(this.btnFormulas_Click);
      // 
      // chkUpdate
      // 
      this.chkUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkUpdate.AutoSize = true;
      this.chkUpdate.Location = new System.Drawing.Point(394, 316);
      this.chkUpdate.Name = "chkUpdate";
      this.chkUpdate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chkUpdate.Size = new System.Drawing.Size(118, 17);
      this.chkUpdate.TabIndex = 19;
      this.chkUpdate.Text = "به روز رسانی خودکار";
      this.chkUpdate.UseVisualStyleBackColor = true;
      this.chkUpdate.CheckedChanged += new System.EventHandler(this.chkUpdate_CheckedChanged);
      // 
      // numericUpdate
      // 
      this.numericUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.numericUpdate.Location = new System.Drawing.Point(203, 314);
      this.numericUpdate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
      this.numericUpdate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpdate.Name = "numericUpdate";
      this.numericUpdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.numericUpdate.Size = new System.Drawing.Size(92, 21);
      this.numericUpdate.TabIndex = 21;
      this.numericUpdate.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.numericUpdate.Visible = false;
      // 
      // lblPeriod
      // 
      this.lblPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPeriod.AutoSize = true;
      this.lblPeriod.Location = new System.Drawing.Point(297, 316);
      this.lblPeriod.Name = "lblPeriod";
      this.lblPeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblPeriod.Size = new System.Drawing.Size(93, 13);
      this.lblPeriod.TabIndex = 20;
      this.lblPeriod.Text = "دوره به روز رسانی:";
      this.lblPeriod.Visible = false;
      // 
      // chkUpdateHour
      // 
      this.chkUpdateHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkUpdateHour.AutoSize = true;
      this.chkUpdateHour.Location = new System.Drawing.Point(380, 348);
      this.chkUpdateHour.Name = "chkUpdateHour";
      this.chkUpdateHour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chkUpdateHour.Size = new System.Drawing.Size(132, 17);
      this.chkUpdateHour.TabIndex = 23;
      this.chkUpdateHour.Text = "نمایش زمان به روز آوری";
      this.chkUpdateHour.UseVisualStyleBackColor = true;
      this.chkUpdateHour.CheckedChanged += new System.EventHandler(this.chkUpdateHour_CheckedChanged);
      // 
      // chkCurVal
      // 
      this.chkCurVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkCurVal.AutoSize = true;
      this.chkCurVal.Location = new System.Drawing.Point(401, 380);
      this.chkCurVal.Name = "chkCurVal";
      this.chkCurVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chkCurVal.Size = new System.Drawing.Size(111, 17);
      this.chkCurVal.TabIndex = 24;
      this.chkCurVal.Text = "نمایش مقدار جاری";
      this.chkCurVal.UseVisualStyleBackColor = true;
      this.chkCurVal.CheckedChanged += new System.EventHandler(this.chkCurVal_CheckedChanged);
      // 
      // lblMinute
      // 
      this.lblMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblMinute.AutoSize = true;
      this.lblMinute.Location = new System.Drawing.Point(166, 316);
      this.lblMinute.Name = "lblMinute";
      this.lblMinute.Size = new System.Drawing.Size(33, 13);
      this.lblMinute.TabIndex = 22;
      this.lblMinute.Text = "دقیقه";
      this.lblMinute.Visible = false;
      // 
      // btnFont
      // 
      this.btnFont.Location = new System.Drawing.Point(12, 40);
      this.btnFont.Name = "btnFont";
      this.btnFont.Size = new System.Drawing.Size(34, 23);
      this.btnFont.TabIndex = 3;
      this.btnFont.Text = "...";
      this.btnFont.UseVisualStyleBackColor = true;
      this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
      // 
      // txtTitleFont
      // 
      this.txtTitleFont.Location = new System.Drawing.Point(52, 42);
      this.txtTitleFont.Name = "txtTitleFont";
      this.txtTitleFont.ReadOnly = true;
      this.txtTitleFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtTitleFont.Size = new System.Drawing.Size(345, 21);
      this.txtTitleFont.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(450, 45);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(60, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "قلم عنوان :";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(304, 380);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(86, 13);
      this.label2.TabIndex = 25;
      this.label2.Text = "قلم مقدار جاری :";
      // 
      // txtCurValFont
      // 
      this.txtCurValFont.Location = new System.Drawing.Point(57, 376);
      this.txtCurValFont.Name = "txtCurValFont";
      this.txtCurValFont.ReadOnly = true;
      this.txtCurValFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtCurValFont.Size = new System.Drawing.Size(238, 21);
      this.txtCurValFont.TabIndex = 25;
      // 
      // btnCurValFont
      // 
      this.btnCurValFont.Location = new System.Drawing.Point(17, 374);
      this.btnCurValFont.Name = "btnCurValFont";
      this.btnCurValFont.Size = new System.Drawing.Size(34, 23);
      this.btnCurValFont.TabIndex = 26;
      this.btnCurValFont.Text = "...";
      this.btnCurValFont.UseVisualStyleBackColor = true;
      this.btnCurValFont.Click += new System.EventHandler(this.btnFont_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(436, 415);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(79, 13);
      this.label3.TabIndex = 27;
      this.label3.Text = "قلم اعداد تیک :";
      // 
      // txtTickFont
      // 
      this.txtTickFont.Location = new System.Drawing.Point(57, 412);
      this.txtTickFont.Name = "txtTickFont";
      this.txtTickFont.ReadOnly = true;
      this.txtTickFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txtTickFont.Size = new System.Drawing.Size(340, 21);
      this.txtTickFont.TabIndex = 27;
      // 
      // btnTickFont
      // 
      this.btnTickFont.Location = new System.Drawing.Point(17, 410);
      this.btnTickFont.Name = "btnTickFont";
      this.btnTickFont.Size = new System.Drawing.Size(34, 23);
      this.btnTickFont.TabIndex = 28;
      this.btnTickFont.Text = "...";
      this.btnTickFont.UseVisualStyleBackColor = true;
      this.btnTickFont.Click += new System.EventHandler(this.btnFont_Click);
      // 
      // XRatioConfig
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(520, 490);
      this.Controls.Add(this.btnTickFont);
      this.Controls.Add(this.btnCurValFont);
      this.Controls.Add(this.btnFont);
      this.Controls.Add(this.txtTickFont);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.txtCurValFont);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txtTitleFont);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblMinute);
      this.Controls.Add(this.chkCurVal);
      this.Controls.Add(this.chkUpdateHour);
      this.Controls.Add(this.lblPeriod);
      this.Controls.Add(this.numericUpdate);
      this.Controls.Add(this.chkUpdate);
      this.Controls.Add(this.btnFormulas);
      this.Controls.Add(this.numDecimalPoint);
      this.Controls.Add(this.lblDecimalPoint);
      this.Controls.Add(this.lblShapeOffset);
      this.Controls.Add(this.tBarShapeOffset);
      this.Controls.Add(this.lblTickmarkColor);
      this.Controls.Add(this.cmbTickmarkColor);
      this.Controls.Add(this.cmbNeedleDesign);
      this.Controls.Add(this.lblNeedleDesign);
      this.Controls.Add(this.cmbMinorTicks);
      this.Controls.Add(this.lblMinorTicks);
      this.Controls.Add(this.cmbMajorTicks);
      this.Controls.Add(this.lblMajorTicks);
      this.Controls.Add(this.cmbBackgroundStyle);
      this.Controls.Add(this.lblBackground);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnSelectRatio);
      this.Controls.Add(this.lblSelectedRatio);
      this.Controls.Add(this.txtSelectedRatio);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "XRatioConfig";
      this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "پیکربندی ابزارک نمایش مقدار شاخص";
      this.Load += new System.EventHandler(this.XRatioConfig_Load);
      ((System.ComponentModel.ISupportInitialize)(this.cmbTickmarkColor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tBarShapeOffset.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tBarShapeOffset)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numDecimalPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btnSelectRatio;
    private System.Windows.Forms.Label lblSelectedRatio;
    private System.Windows.Forms.TextBox txtSelectedRatio;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label lblBackground;
    private System.Windows.Forms.ComboBox cmbBackgroundStyle;
    private System.Windows.Forms.ComboBox cmbMajorTicks;
    private System.Windows.Forms.Label lblMajorTicks;
    private System.Windows.Forms.ComboBox cmbMinorTicks;
    private System.Windows.Forms.Label lblMinorTicks;
    private System.Windows.Forms.ComboBox cmbNeedleDesign;
    private System.Windows.Forms.Label lblNeedleDesign;
    private DevExpress.XtraEditors.ColorPickEdit cmbTickmarkColor;
    private System.Windows.Forms.Label lblTickmarkColor;
    private DevExpress.XtraEditors.TrackBarControl tBarShapeOffset;
    private System.Windows.Forms.Label lblShapeOffset;
    private System.Windows.Forms.Label lblDecimalPoint;
    private System.Windows.Forms.NumericUpDown numDecimalPoint;
    private System.Windows.Forms.Button btnFormulas;
    private System.Windows.Forms.CheckBox chkUpdate;
    private System.Windows.Forms.NumericUpDown numericUpdate;
    private System.Windows.Forms.Label lblPeriod;
    private System.Windows.Forms.CheckBox chkUpdateHour;
    private System.Windows.Forms.CheckBox chkCurVal;
    private System.Windows.Forms.Label lblMinute;
    private System.Windows.Forms.Button btnFont;
    private System.Windows.Forms.TextBox txtTitleFont;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtCurValFont;
    private System.Windows.Forms.Button btnCurValFont;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtTickFont;
    private System.Windows.Forms.Button btnTickFont;
  }
}
