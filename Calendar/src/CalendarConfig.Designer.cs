namespace Calendar
{
    partial class CalendarConfig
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpBoxCalendarSetting = new System.Windows.Forms.GroupBox();
            this.chkCurFPId = new System.Windows.Forms.CheckBox();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.cmbDisplayType = new System.Windows.Forms.ComboBox();
            this.lbl_displayType = new System.Windows.Forms.Label();
            this.lbl_header = new System.Windows.Forms.Label();
            this.cmbSource = new System.Windows.Forms.ComboBox();
            this.lbl_desc = new System.Windows.Forms.Label();
            this.lbl_source = new System.Windows.Forms.Label();
            this.grpBoxTheme = new System.Windows.Forms.GroupBox();
            this.btnEventColor = new System.Windows.Forms.Button();
            this.btnDayOfWeek = new System.Windows.Forms.Button();
            this.btnSelectDayColor = new System.Windows.Forms.Button();
            this.btnCalendarColor = new System.Windows.Forms.Button();
            this.txtEventColor = new System.Windows.Forms.TextBox();
            this.txtDayOfWeek = new System.Windows.Forms.TextBox();
            this.txtSelectDayColor = new System.Windows.Forms.TextBox();
            this.txtCalendarColor = new System.Windows.Forms.TextBox();
            this.btnHeaderFont = new System.Windows.Forms.Button();
            this.txtHeaderFont = new System.Windows.Forms.TextBox();
            this.btnDateFont = new System.Windows.Forms.Button();
            this.txtDateFont = new System.Windows.Forms.TextBox();
            this.btnEventFont = new System.Windows.Forms.Button();
            this.txtEventFont = new System.Windows.Forms.TextBox();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.chkHijri = new System.Windows.Forms.CheckBox();
            this.chkMiladi = new System.Windows.Forms.CheckBox();
            this.lblDayOfWeek = new System.Windows.Forms.Label();
            this.lblSelectDayColor = new System.Windows.Forms.Label();
            this.lblEventColor = new System.Windows.Forms.Label();
            this.lblCalendarColor = new System.Windows.Forms.Label();
            this.lblDateFont = new System.Windows.Forms.Label();
            this.lblHeaderFont = new System.Windows.Forms.Label();
            this.lblEventFont = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpBoxCalendarSetting.SuspendLayout();
            this.grpBoxTheme.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(12, 524);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "انصراف";
            this.toolTip.SetToolTip(this.btnCancel, "انصراف");
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(93, 524);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "تأیید";
            this.toolTip.SetToolTip(this.btnOK, "تأیید");
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grpBoxCalendarSetting
            // 
            this.grpBoxCalendarSetting.Controls.Add(this.chkCurFPId);
            this.grpBoxCalendarSetting.Controls.Add(this.txtHeader);
            this.grpBoxCalendarSetting.Controls.Add(this.txtDesc);
            this.grpBoxCalendarSetting.Controls.Add(this.cmbDisplayType);
            this.grpBoxCalendarSetting.Controls.Add(this.lbl_displayType);
            this.grpBoxCalendarSetting.Controls.Add(this.lbl_header);
            this.grpBoxCalendarSetting.Controls.Add(this.cmbSource);
            this.grpBoxCalendarSetting.Controls.Add(this.lbl_desc);
            this.grpBoxCalendarSetting.Controls.Add(this.lbl_source);
            this.grpBoxCalendarSetting.Location = new System.Drawing.Point(12, 12);
            this.grpBoxCalendarSetting.Name = "grpBoxCalendarSetting";
            this.grpBoxCalendarSetting.Size = new System.Drawing.Size(444, 190);
            this.grpBoxCalendarSetting.TabIndex = 11;
            this.grpBoxCalendarSetting.TabStop = false;
            this.grpBoxCalendarSetting.Text = "تنظیمات تقویم";
            // 
            // chkCurFPId
            // 
            this.chkCurFPId.AutoSize = true;
            this.chkCurFPId.Location = new System.Drawing.Point(258, 155);
            this.chkCurFPId.Name = "chkCurFPId";
            this.chkCurFPId.Size = new System.Drawing.Size(170, 17);
            this.chkCurFPId.TabIndex = 5;
            this.chkCurFPId.Text = "فقط رویدادهای دوره مالی جاری";
            this.chkCurFPId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCurFPId.UseVisualStyleBackColor = true;
            this.chkCurFPId.CheckedChanged += new System.EventHandler(this.chkFPId_CheckedChanged);
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(13, 86);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(318, 21);
            this.txtHeader.TabIndex = 3;
            this.txtHeader.TextChanged += new System.EventHandler(this.txtHeader_TextChanged);
            // 
            // txtDesc
            // 
            this.txtDesc.Enabled = false;
            this.txtDesc.Location = new System.Drawing.Point(13, 56);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.txtDesc.Size = new System.Drawing.Size(318, 21);
            this.txtDesc.TabIndex = 2;
            // 
            // cmbDisplayType
            // 
            this.cmbDisplayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayType.FormattingEnabled = true;
            this.cmbDisplayType.Location = new System.Drawing.Point(13, 116);
            this.cmbDisplayType.Name = "cmbDisplayType";
            this.cmbDisplayType.Size = new System.Drawing.Size(318, 21);
            this.cmbDisplayType.TabIndex = 4;
            this.cmbDisplayType.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayType_SelectedIndexChanged);
            // 
            // lbl_displayType
            // 
            this.lbl_displayType.AutoSize = true;
            this.lbl_displayType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_displayType.Location = new System.Drawing.Point(364, 119);
            this.lbl_displayType.Name = "lbl_displayType";
            this.lbl_displayType.Size = new System.Drawing.Size(67, 13);
            this.lbl_displayType.TabIndex = 18;
            this.lbl_displayType.Text = "نحوه نمایش :";
            this.lbl_displayType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_header
            // 
            this.lbl_header.AutoSize = true;
            this.lbl_header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_header.Location = new System.Drawing.Point(363, 89);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(68, 13);
            this.lbl_header.TabIndex = 17;
            this.lbl_header.Text = "عنوان تقویم :";
            this.lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbSource
            // 
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.Location = new System.Drawing.Point(13, 26);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Size = new System.Drawing.Size(318, 21);
            this.cmbSource.TabIndex = 1;
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmb_source_SelectedIndexChanged);
            // 
            // lbl_desc
            // 
            this.lbl_desc.AutoSize = true;
            this.lbl_desc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_desc.Location = new System.Drawing.Point(394, 59);
            this.lbl_desc.Name = "lbl_desc";
            this.lbl_desc.Size = new System.Drawing.Size(37, 13);
            this.lbl_desc.TabIndex = 14;
            this.lbl_desc.Text = "شرح :";
            this.lbl_desc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_source
            // 
            this.lbl_source.AutoSize = true;
            this.lbl_source.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_source.Location = new System.Drawing.Point(397, 29);
            this.lbl_source.Name = "lbl_source";
            this.lbl_source.Size = new System.Drawing.Size(34, 13);
            this.lbl_source.TabIndex = 11;
            this.lbl_source.Text = "منبع :";
            this.lbl_source.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBoxTheme
            // 
            this.grpBoxTheme.Controls.Add(this.btnEventColor);
            this.grpBoxTheme.Controls.Add(this.btnDayOfWeek);
            this.grpBoxTheme.Controls.Add(this.btnSelectDayColor);
            this.grpBoxTheme.Controls.Add(this.btnCalendarColor);
            this.grpBoxTheme.Controls.Add(this.txtEventColor);
            this.grpBoxTheme.Controls.Add(this.txtDayOfWeek);
            this.grpBoxTheme.Controls.Add(this.txtSelectDayColor);
            this.grpBoxTheme.Controls.Add(this.txtCalendarColor);
            this.grpBoxTheme.Controls.Add(this.btnHeaderFont);
            this.grpBoxTheme.Controls.Add(this.txtHeaderFont);
            this.grpBoxTheme.Controls.Add(this.btnDateFont);
            this.grpBoxTheme.Controls.Add(this.txtDateFont);
            this.grpBoxTheme.Controls.Add(this.btnEventFont);
            this.grpBoxTheme.Controls.Add(this.txtEventFont);
            this.grpBoxTheme.Controls.Add(this.chkHeader);
            this.grpBoxTheme.Controls.Add(this.chkHijri);
            this.grpBoxTheme.Controls.Add(this.chkMiladi);
            this.grpBoxTheme.Controls.Add(this.lblDayOfWeek);
            this.grpBoxTheme.Controls.Add(this.lblSelectDayColor);
            this.grpBoxTheme.Controls.Add(this.lblEventColor);
            this.grpBoxTheme.Controls.Add(this.lblCalendarColor);
            this.grpBoxTheme.Controls.Add(this.lblDateFont);
            this.grpBoxTheme.Controls.Add(this.lblHeaderFont);
            this.grpBoxTheme.Controls.Add(this.lblEventFont);
            this.grpBoxTheme.Location = new System.Drawing.Point(12, 214);
            this.grpBoxTheme.Name = "grpBoxTheme";
            this.grpBoxTheme.Size = new System.Drawing.Size(444, 295);
            this.grpBoxTheme.TabIndex = 20;
            this.grpBoxTheme.TabStop = false;
            this.grpBoxTheme.Text = "تنظیمات محیطی";
            // 
            // btnEventColor
            // 
            this.btnEventColor.Location = new System.Drawing.Point(13, 114);
            this.btnEventColor.Name = "btnEventColor";
            this.btnEventColor.Size = new System.Drawing.Size(34, 23);
            this.btnEventColor.TabIndex = 9;
            this.btnEventColor.Text = "...";
            this.btnEventColor.UseVisualStyleBackColor = true;
            this.btnEventColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnDayOfWeek
            // 
            this.btnDayOfWeek.Location = new System.Drawing.Point(13, 209);
            this.btnDayOfWeek.Name = "btnDayOfWeek";
            this.btnDayOfWeek.Size = new System.Drawing.Size(34, 23);
            this.btnDayOfWeek.TabIndex = 12;
            this.btnDayOfWeek.Text = "...";
            this.btnDayOfWeek.UseVisualStyleBackColor = true;
            this.btnDayOfWeek.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnSelectDayColor
            // 
            this.btnSelectDayColor.Location = new System.Drawing.Point(13, 177);
            this.btnSelectDayColor.Name = "btnSelectDayColor";
            this.btnSelectDayColor.Size = new System.Drawing.Size(34, 23);
            this.btnSelectDayColor.TabIndex = 11;
            this.btnSelectDayColor.Text = "...";
            this.btnSelectDayColor.UseVisualStyleBackColor = true;
            this.btnSelectDayColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnCalendarColor
            // 
            this.btnCalendarColor.Location = new System.Drawing.Point(13, 146);
            this.btnCalendarColor.Name = "btnCalendarColor";
            this.btnCalendarColor.Size = new System.Drawing.Size(34, 23);
            this.btnCalendarColor.TabIndex = 10;
            this.btnCalendarColor.Text = "...";
            this.btnCalendarColor.UseVisualStyleBackColor = true;
            this.btnCalendarColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // txtEventColor
            // 
            this.txtEventColor.Enabled = false;
            this.txtEventColor.Location = new System.Drawing.Point(53, 117);
            this.txtEventColor.MaximumSize = new System.Drawing.Size(238, 20);
            this.txtEventColor.MinimumSize = new System.Drawing.Size(238, 20);
            this.txtEventColor.Name = "txtEventColor";
            this.txtEventColor.ReadOnly = true;
            this.txtEventColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEventColor.Size = new System.Drawing.Size(238, 21);
            this.txtEventColor.TabIndex = 33;
            // 
            // txtDayOfWeek
            // 
            this.txtDayOfWeek.Enabled = false;
            this.txtDayOfWeek.Location = new System.Drawing.Point(53, 211);
            this.txtDayOfWeek.MaximumSize = new System.Drawing.Size(238, 20);
            this.txtDayOfWeek.MinimumSize = new System.Drawing.Size(238, 20);
            this.txtDayOfWeek.Name = "txtDayOfWeek";
            this.txtDayOfWeek.ReadOnly = true;
            this.txtDayOfWeek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDayOfWeek.Size = new System.Drawing.Size(238, 21);
            this.txtDayOfWeek.TabIndex = 33;
            // 
            // txtSelectDayColor
            // 
            this.txtSelectDayColor.Enabled = false;
            this.txtSelectDayColor.Location = new System.Drawing.Point(53, 179);
            this.txtSelectDayColor.MaximumSize = new System.Drawing.Size(238, 20);
            this.txtSelectDayColor.MinimumSize = new System.Drawing.Size(238, 20);
            this.txtSelectDayColor.Name = "txtSelectDayColor";
            this.txtSelectDayColor.ReadOnly = true;
            this.txtSelectDayColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSelectDayColor.Size = new System.Drawing.Size(238, 21);
            this.txtSelectDayColor.TabIndex = 33;
            // 
            // txtCalendarColor
            // 
            this.txtCalendarColor.Enabled = false;
            this.txtCalendarColor.Location = new System.Drawing.Point(53, 148);
            this.txtCalendarColor.MaximumSize = new System.Drawing.Size(238, 20);
            this.txtCalendarColor.MinimumSize = new System.Drawing.Size(238, 20);
            this.txtCalendarColor.Name = "txtCalendarColor";
            this.txtCalendarColor.ReadOnly = true;
            this.txtCalendarColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCalendarColor.Size = new System.Drawing.Size(238, 21);
            this.txtCalendarColor.TabIndex = 33;
            // 
            // btnHeaderFont
            // 
            this.btnHeaderFont.Location = new System.Drawing.Point(13, 54);
            this.btnHeaderFont.Name = "btnHeaderFont";
            this.btnHeaderFont.Size = new System.Drawing.Size(34, 23);
            this.btnHeaderFont.TabIndex = 7;
            this.btnHeaderFont.Text = "...";
            this.btnHeaderFont.UseVisualStyleBackColor = true;
            this.btnHeaderFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtHeaderFont
            // 
            this.txtHeaderFont.Location = new System.Drawing.Point(53, 56);
            this.txtHeaderFont.Name = "txtHeaderFont";
            this.txtHeaderFont.ReadOnly = true;
            this.txtHeaderFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHeaderFont.Size = new System.Drawing.Size(238, 21);
            this.txtHeaderFont.TabIndex = 31;
            // 
            // btnDateFont
            // 
            this.btnDateFont.Location = new System.Drawing.Point(13, 83);
            this.btnDateFont.Name = "btnDateFont";
            this.btnDateFont.Size = new System.Drawing.Size(34, 23);
            this.btnDateFont.TabIndex = 8;
            this.btnDateFont.Text = "...";
            this.btnDateFont.UseVisualStyleBackColor = true;
            this.btnDateFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtDateFont
            // 
            this.txtDateFont.Location = new System.Drawing.Point(53, 85);
            this.txtDateFont.Name = "txtDateFont";
            this.txtDateFont.ReadOnly = true;
            this.txtDateFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDateFont.Size = new System.Drawing.Size(238, 21);
            this.txtDateFont.TabIndex = 29;
            // 
            // btnEventFont
            // 
            this.btnEventFont.Location = new System.Drawing.Point(13, 24);
            this.btnEventFont.Name = "btnEventFont";
            this.btnEventFont.Size = new System.Drawing.Size(34, 23);
            this.btnEventFont.TabIndex = 6;
            this.btnEventFont.Text = "...";
            this.btnEventFont.UseVisualStyleBackColor = true;
            this.btnEventFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtEventFont
            // 
            this.txtEventFont.Location = new System.Drawing.Point(53, 26);
            this.txtEventFont.Name = "txtEventFont";
            this.txtEventFont.ReadOnly = true;
            this.txtEventFont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEventFont.Size = new System.Drawing.Size(238, 21);
            this.txtEventFont.TabIndex = 27;
            // 
            // chkHeader
            // 
            this.chkHeader.AutoSize = true;
            this.chkHeader.Location = new System.Drawing.Point(326, 258);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(102, 17);
            this.chkHeader.TabIndex = 14;
            this.chkHeader.Text = "نمایش سرستون";
            this.chkHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHeader.UseVisualStyleBackColor = true;
            this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
            // 
            // chkHijri
            // 
            this.chkHijri.AutoSize = true;
            this.chkHijri.Location = new System.Drawing.Point(13, 258);
            this.chkHijri.Name = "chkHijri";
            this.chkHijri.Size = new System.Drawing.Size(110, 17);
            this.chkHijri.TabIndex = 16;
            this.chkHijri.Text = "نمایش تاریخ قمری";
            this.chkHijri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHijri.UseVisualStyleBackColor = true;
            this.chkHijri.CheckedChanged += new System.EventHandler(this.chkHijri_CheckedChanged);
            // 
            // chkMiladi
            // 
            this.chkMiladi.AutoSize = true;
            this.chkMiladi.Location = new System.Drawing.Point(175, 258);
            this.chkMiladi.Name = "chkMiladi";
            this.chkMiladi.Size = new System.Drawing.Size(116, 17);
            this.chkMiladi.TabIndex = 15;
            this.chkMiladi.Text = "نمایش تاریخ میلادی";
            this.chkMiladi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMiladi.UseVisualStyleBackColor = true;
            this.chkMiladi.CheckedChanged += new System.EventHandler(this.chkMiladi_CheckedChanged);
            // 
            // lblDayOfWeek
            // 
            this.lblDayOfWeek.AutoSize = true;
            this.lblDayOfWeek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayOfWeek.Location = new System.Drawing.Point(319, 214);
            this.lblDayOfWeek.Name = "lblDayOfWeek";
            this.lblDayOfWeek.Size = new System.Drawing.Size(112, 13);
            this.lblDayOfWeek.TabIndex = 18;
            this.lblDayOfWeek.Text = "رنگ نام روزهای هفته :";
            this.lblDayOfWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelectDayColor
            // 
            this.lblSelectDayColor.AutoSize = true;
            this.lblSelectDayColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectDayColor.Location = new System.Drawing.Point(356, 182);
            this.lblSelectDayColor.Name = "lblSelectDayColor";
            this.lblSelectDayColor.Size = new System.Drawing.Size(75, 13);
            this.lblSelectDayColor.TabIndex = 18;
            this.lblSelectDayColor.Text = "رنگ روز جاری :";
            this.lblSelectDayColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEventColor
            // 
            this.lblEventColor.AutoSize = true;
            this.lblEventColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEventColor.Location = new System.Drawing.Point(359, 120);
            this.lblEventColor.Name = "lblEventColor";
            this.lblEventColor.Size = new System.Drawing.Size(72, 13);
            this.lblEventColor.TabIndex = 18;
            this.lblEventColor.Text = "رنگ رویدادها :";
            this.lblEventColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalendarColor
            // 
            this.lblCalendarColor.AutoSize = true;
            this.lblCalendarColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalendarColor.Location = new System.Drawing.Point(371, 151);
            this.lblCalendarColor.Name = "lblCalendarColor";
            this.lblCalendarColor.Size = new System.Drawing.Size(60, 13);
            this.lblCalendarColor.TabIndex = 18;
            this.lblCalendarColor.Text = "رنگ تقویم :";
            this.lblCalendarColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDateFont
            // 
            this.lblDateFont.AutoSize = true;
            this.lblDateFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFont.Location = new System.Drawing.Point(343, 88);
            this.lblDateFont.Name = "lblDateFont";
            this.lblDateFont.Size = new System.Drawing.Size(88, 13);
            this.lblDateFont.TabIndex = 17;
            this.lblDateFont.Text = "قلم نمایش تاریخ :";
            this.lblDateFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderFont
            // 
            this.lblHeaderFont.AutoSize = true;
            this.lblHeaderFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderFont.Location = new System.Drawing.Point(343, 59);
            this.lblHeaderFont.Name = "lblHeaderFont";
            this.lblHeaderFont.Size = new System.Drawing.Size(88, 13);
            this.lblHeaderFont.TabIndex = 14;
            this.lblHeaderFont.Text = "قلم عنوان تقویم :";
            this.lblHeaderFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEventFont
            // 
            this.lblEventFont.AutoSize = true;
            this.lblEventFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEventFont.Location = new System.Drawing.Point(360, 29);
            this.lblEventFont.Name = "lblEventFont";
            this.lblEventFont.Size = new System.Drawing.Size(71, 13);
            this.lblEventFont.TabIndex = 11;
            this.lblEventFont.Text = "قلم رویدادها :";
            this.lblEventFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalendarConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(467, 562);
            this.Controls.Add(this.grpBoxTheme);
            this.Controls.Add(this.grpBoxCalendarSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalendarConfig";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ایجاد / اصلاح ستون تقویم";
            this.grpBoxCalendarSetting.ResumeLayout(false);
            this.grpBoxCalendarSetting.PerformLayout();
            this.grpBoxTheme.ResumeLayout(false);
            this.grpBoxTheme.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpBoxCalendarSetting;
        private System.Windows.Forms.CheckBox chkCurFPId;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.ComboBox cmbDisplayType;
        private System.Windows.Forms.Label lbl_displayType;
        private System.Windows.Forms.Label lbl_header;
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Label lbl_desc;
        private System.Windows.Forms.Label lbl_source;
        private System.Windows.Forms.GroupBox grpBoxTheme;
        private System.Windows.Forms.CheckBox chkMiladi;
        private System.Windows.Forms.Label lblCalendarColor;
        private System.Windows.Forms.Label lblDateFont;
        private System.Windows.Forms.Label lblHeaderFont;
        private System.Windows.Forms.Label lblEventFont;
        private System.Windows.Forms.CheckBox chkHeader;
        private System.Windows.Forms.CheckBox chkHijri;
        private System.Windows.Forms.Button btnHeaderFont;
        private System.Windows.Forms.TextBox txtHeaderFont;
        private System.Windows.Forms.Button btnDateFont;
        private System.Windows.Forms.TextBox txtDateFont;
        private System.Windows.Forms.Button btnEventFont;
        private System.Windows.Forms.TextBox txtEventFont;
        private System.Windows.Forms.Button btnCalendarColor;
        private System.Windows.Forms.TextBox txtCalendarColor;
        private System.Windows.Forms.Button btnEventColor;
        private System.Windows.Forms.TextBox txtEventColor;
        private System.Windows.Forms.Label lblEventColor;
        private System.Windows.Forms.Button btnSelectDayColor;
        private System.Windows.Forms.TextBox txtSelectDayColor;
        private System.Windows.Forms.Label lblSelectDayColor;
        private System.Windows.Forms.Button btnDayOfWeek;
        private System.Windows.Forms.TextBox txtDayOfWeek;
        private System.Windows.Forms.Label lblDayOfWeek;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
