/*
 * Lets the user edit the settings of an XFRatioGauge in a modal right-to-left dialog, and writes
 * most changes onto the gauge as soon as a control changes rather than on OK. The constructor
 * stores the gauge, shows the selected ratio's name and fills three enum-to-label dictionaries
 * that drive the background, tick and needle combo boxes; XRatioConfig_Load then copies the
 * gauge's 0/1 flags into the check boxes. The combo handlers turn the chosen label back into an
 * enum value by searching the matching dictionary, so each label must be unique within its table.
 * Only the update period waits for OK, and nothing in this form restores earlier values when
 * Cancel closes it.
 */
using DevExpress.XtraGauges.Core.Model;
using DotNetPluginCommon;
using RenvolioStringUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ValneLix
{
  public partial class XRatioConfig : Form
  {
    /// <summary>
    /// The gauge being configured. It is set once in the constructor and read or written by nearly
    /// every handler, so it must be assigned before any control event can fire.
    /// </summary>
    private XFRatioGauge _Owner;
    /// <summary>
    /// Maps each background shape to its display label. FillBackDesigns builds it, and
    /// cmbBackgroundStyle_SelectedIndexChanged searches it by value, so it also serves as the
    /// reverse lookup from label to shape.
    /// </summary>
    private Dictionary<BackgroundLayerShapeType, string> _FillBackDic = null;
    /// <summary>
    /// One label table shared by the major and minor tick combo boxes, which therefore always offer
    /// the same list in the same order.
    /// </summary>
    private Dictionary<TickmarkShapeType, string> _FillTickShapeDic = null;
    /// <summary>
    /// Needle shape labels, filled by FillNeedleDesigns and searched by
    /// cmbNeedleDesign_SelectedIndexChanged.
    /// </summary>
    private Dictionary<NeedleShapeType, string> _NeedleDic = null;

    /// <summary>
    /// Builds the controls, then loads the gauge's current settings into them. The Fill methods
    /// assign SelectedItem and other values, which raises the change handlers that
    /// InitializeComponent has already wired, so those handlers write the same values straight back
    /// onto the gauge while the form is still being constructed.
    /// </summary>
    public XRatioConfig(XFRatioGauge gauge)
    {
      // Must run first, because every later step touches controls that exist only after it.
      InitializeComponent();
      // Assigned before the Fill calls because the change events they raise dereference _Owner.
      _Owner = gauge;

      // The ratio name is looked up only when the gauge already has a positive RatioId.
      ShowSelectedFRatioName();
      // Each Fill method both creates its dictionary and selects the gauge's current value, so no
      // dictionary is read before its own Fill call has built it.
      FillBackDesigns();
      FillTickShapeTypes();
      // Needle selection is loaded last; the handler it raises needs only _NeedleDic, which this
      // same call creates.
      FillNeedleDesigns();
      // The font summary is name, size and style joined by spaces; for example, a regular
      // 8.25-point Tahoma shows as "Tahoma 8.25 Regular". The size uses the current culture's
      // number format.
      txtTitleFont.Text = _Owner.TitleFont.Name + " " + _Owner.TitleFont.Size + " " + _Owner.TitleFont.Style;
      // The tick font is shown in the same format and, unlike the current-value font, is filled
      // whatever the check boxes say.
      txtTickFont.Text = _Owner.TickFont.Name + " " + _Owner.TickFont.Size + " " + _Owner.TickFont.Style;
      // The designer leaves chkCurVal unchecked, so the current-value font text stays empty here.
      // It is filled later, when XRatioConfig_Load checks the box and chkCurVal_CheckedChanged
      // runs.
      if (chkCurVal.Checked)
        txtCurValFont.Text = _Owner.CurValFont.Name + " " + _Owner.CurValFont.Size+" "+ _Owner.CurValFont.Style;
    }

    #region FillLists Methods
    /// <summary>
    /// Builds the background label table and fills cmbBackgroundStyle. It also loads the tick
    /// color, shape offset and decimal count from the gauge.
    /// </summary>
    private void FillBackDesigns()
    {
      // Rebuilt from scratch on each call; Add throws ArgumentException if the same shape is added
      // twice.
      _FillBackDic = new Dictionary<BackgroundLayerShapeType, string>();
      // Each Add pairs one enum member with the Persian label shown in the combo. That label text
      // is also what the reverse search matches on, so changing a label here renames that choice
      // everywhere.
      _FillBackDic.Add(BackgroundLayerShapeType.Layered, "خطی پیش فرض");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered1, "خطی شماره ۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered2, "خطی شماره ۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered3, "خطی شماره ۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered4, "خطی شماره ۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered5, "خطی شماره ۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered6, "خطی شماره ۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered7, "خطی شماره ۷");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered8, "خطی شماره ۸");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered9, "خطی شماره ۹");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered10, "خطی شماره ۱۰");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered11, "خطی شماره ۱۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered12, "خطی شماره ۱۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered13, "خطی شماره ۱۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered14, "خطی شماره ۱۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered15, "خطی شماره ۱۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered16, "خطی شماره ۱۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered17, "خطی شماره ۱۷");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered18, "خطی شماره ۱۸");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered19, "خطی شماره ۱۹");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered20, "خطی شماره ۲۰");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered21, "خطی شماره ۲۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered22, "خطی شماره ۲۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered23, "خطی شماره ۲۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered24, "خطی شماره ۲۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered25, "خطی شماره ۲۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Layered26, "خطی شماره ۲۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular, "دایره ای پیش فرض");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular1, "دایره ای شماره ۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular2, "دایره ای شماره ۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular3, "دایره ای شماره ۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular4, "دایره ای شماره ۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular4_1, "دایره ای شماره ۴_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular5, "دایره ای شماره ۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular5_1, "دایره ای شماره ۵_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular6, "دایره ای شماره ۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular7, "دایره ای شماره ۷");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular8, "دایره ای شماره ۸");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular9, "دایره ای شماره ۹");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular10, "دایره ای شماره ۱۰");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular11, "دایره ای شماره ۱۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular12, "دایره ای شماره ۱۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular13, "دایره ای شماره ۱۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular14, "دایره ای شماره ۱۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular15, "دایره ای شماره ۱۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular16, "دایره ای شماره ۱۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular17, "دایره ای شماره ۱۷");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular18, "دایره ای شماره ۱۸");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular19, "دایره ای شماره ۱۹");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular20, "دایره ای شماره ۲۰");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular21, "دایره ای شماره ۲۱");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular22, "دایره ای شماره ۲۲");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular23, "دایره ای شماره ۲۳");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular24, "دایره ای شماره ۲۴");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular25, "دایره ای شماره ۲۵");
      _FillBackDic.Add(BackgroundLayerShapeType.Circular26, "دایره ای شماره ۲۶");
      _FillBackDic.Add(BackgroundLayerShapeType.Clock, "دایره ای - ساعت");
      _FillBackDic.Add(BackgroundLayerShapeType.WorldClock, "دایره ای - ساعت جهانی");
      _FillBackDic.Add(BackgroundLayerShapeType.System, "دایره ای - اطلاعات سیستم");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular, "نیم دایره ای پیش فرض");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular1, "نیم دایره ای شماره ۱");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular2, "نیم دایره ای شماره ۲");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular3, "نیم دایره ای شماره ۳");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular4, "نیم دایره ای شماره ۴");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular5, "نیم دایره ای شماره ۵ ");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular6, "نیم دایره ای شماره ۶");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular7, "نیم دایره ای شماره ۷");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular8, "نیم دایره ای شماره ۸");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular9, "نیم دایره ای شماره ۹");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular10, "نیم دایره ای شماره ۱۰");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular11, "نیم دایره ای شماره ۱۱");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular12, "نیم دایره ای شماره ۱۲");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular13, "نیم دایره ای شماره ۱۳");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular14, "نیم دایره ای شماره ۱۴");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular15, "نیم دایره ای شماره ۱۵");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular16, "نیم دایره ای شماره ۱۶");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular17, "نیم دایره ای شماره ۱۷");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular18, "نیم دایره ای شماره ۱۸");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular19, "نیم دایره ای شماره ۱۹");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular20, "نیم دایره ای شماره ۲۰");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular21, "نیم دایره ای شماره ۲۱");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular22, "نیم دایره ای شماره ۲۲");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular23, "نیم دایره ای شماره ۲۳");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular24, "نیم دایره ای شماره ۲۴");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular25, "نیم دایره ای شماره ۲۵");
      _FillBackDic.Add(BackgroundLayerShapeType.HalfCircular26, "نیم دایره ای شماره ۲۶");
      _FillBackDic.Add(BackgroundLayerShapeType.PanelMeter, " نیم دایره ای - پنل ماشین");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft, "ربع دایره ای پیش فرض - چپ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft1, "ربع دایره ای شماره ۱- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft2, "ربع دایره ای شماره ۲- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft3, "ربع دایره ای شماره ۳- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft4, "ربع دایره ای شماره ۴- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft5, "ربع دایره ای شماره ۵- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft6, "ربع دایره ای شماره ۶- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft7, "ربع دایره ای شماره ۷- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft8, "ربع دایره ای شماره ۸- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft9, "ربع دایره ای شماره ۹- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft10, "ربع دایره ای شماره ۱۰- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft11, "ربع دایره ای شماره ۱۱- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft12, "ربع دایره ای شماره ۱۲- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft13, "ربع دایره ای شماره ۱۳- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft14, "ربع دایره ای شماره ۱۴- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft15, "ربع دایره ای شماره ۱۵- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft16, "ربع دایره ای شماره ۱۶- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft17, "ربع دایره ای شماره ۱۷- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft18, "ربع دایره ای شماره ۱۸- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft19, "ربع دایره ای شماره ۱۹- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft20, "ربع دایره ای شماره ۲۰- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft21, "ربع دایره ای شماره ۲۱- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft22, "ربع دایره ای شماره ۲۲- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft23, "ربع دایره ای شماره ۲۳- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft24, "ربع دایره ای شماره ۲۴- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft25, "ربع دایره ای شماره ۲۵- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantLeft26, "ربع دایره ای شماره ۲۶- چپ ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight, "ربع دایره ای پیش فرض - راست");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight1, "ربع دایره ای شماره ۱- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight2, "ربع دایره ای شماره ۲- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight3, "ربع دایره ای شماره ۳- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight4, "ربع دایره ای شماره ۴- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight5, "ربع دایره ای شماره ۵- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight6, "ربع دایره ای شماره ۶- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight7, "ربع دایره ای شماره ۷- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight8, "ربع دایره ای شماره ۸- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight9, "ربع دایره ای شماره ۹- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight10, "ربع دایره ای شماره ۱۰- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight11, "ربع دایره ای شماره ۱۱- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight12, "ربع دایره ای شماره ۱۲- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight13, "ربع دایره ای شماره ۱۳- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight14, "ربع دایره ای شماره ۱۴- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight15, "ربع دایره ای شماره ۱۵- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight16, "ربع دایره ای شماره ۱۶- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight17, "ربع دایره ای شماره ۱۷- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight18, "ربع دایره ای شماره ۱۸- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight19, "ربع دایره ای شماره ۱۹- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight20, "ربع دایره ای شماره ۲۰- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight21, "ربع دایره ای شماره ۲۱- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight22, "ربع دایره ای شماره ۲۲- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight23, "ربع دایره ای شماره ۲۳- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight24, "ربع دایره ای شماره ۲۴- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight25, "ربع دایره ای شماره ۲۵- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.QuadrantRight26, "ربع دایره ای شماره ۲۶- راست ");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant, "سه چهارم دایره ای پیش فرض ");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant1, "سه چهارم دایره ای شماره ۱");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant2, "سه چهارم دایره ای شماره ۲");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant3, "سه چهارم دایره ای شماره ۳");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant4, "سه چهارم دایره ای شماره ۴");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant5, "سه چهارم دایره ای شماره ۵");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant6, "سه چهارم دایره ای شماره ۶");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant7, "سه چهارم دایره ای شماره ۷");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant8, "سه چهارم دایره ای شماره ۸");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant9, "سه چهارم دایره ای شماره ۹");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant10, "سه چهارم دایره ای شماره ۱۰");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant11, "سه چهارم دایره ای شماره ۱۱");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant12, "سه چهارم دایره ای شماره ۱۲");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant13, "سه چهارم دایره ای شماره ۱۳");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant14, "سه چهارم دایره ای شماره ۱۴");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant15, "سه چهارم دایره ای شماره ۱۵");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant16, "سه چهارم دایره ای شماره ۱۶");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant17, "سه چهارم دایره ای شماره ۱۷");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant18, "سه چهارم دایره ای شماره ۱۸");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant19, "سه چهارم دایره ای شماره ۱۹");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant20, "سه چهارم دایره ای شماره ۲۰");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant21, "سه چهارم دایره ای شماره ۲۱");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant22, "سه چهارم دایره ای شماره ۲۲");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant23, "سه چهارم دایره ای شماره ۲۳");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant24, "سه چهارم دایره ای شماره ۲۴");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant25, "سه چهارم دایره ای شماره ۲۵");
      _FillBackDic.Add(BackgroundLayerShapeType.ThreeQuadrant26, "سه چهارم دایره ای شماره ۲۶");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular1, "دایره ای عریض شماره ۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular1_1, "دایره ای عریض شماره ۱_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.DoubleWideCircular2, "دایره ای عریض شماره ۲");
      _FillBackDic.Add(BackgroundLayerShapeType.DoubleWideCircular2_2, "دایره ای عریض شماره ۲_۲");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular3, "دایره ای عریض شماره ۳");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular3_1, "دایره ای عریض شماره ۳_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular4, "دایره ای عریض شماره ۴");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular4_1, "دایره ای عریض شماره ۴_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular5, "دایره ای عریض شماره ۵");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular6, "دایره ای عریض شماره ۶");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular6_1, "دایره ای عریض شماره ۶_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular7, "دایره ای عریض شماره ۷");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular7_1, "دایره ای عریض شماره ۷_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular8, "دایره ای عریض شماره ۸");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular8_1, "دایره ای عریض شماره ۸_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular9, "دایره ای عریض شماره ۹");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular9_1, "دایره ای عریض شماره ۹_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular10, "دایره ای عریض شماره ۱۰");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular11, "دایره ای عریض شماره ۱۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular12, "دایره ای عریض شماره ۱۲");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular12_1, "دایره ای عریض شماره ۱۲_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular13, "دایره ای عریض شماره ۱۳");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular13_1, "دایره ای عریض شماره ۱۳_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular14, "دایره ای عریض شماره ۱۴");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular14_1, "دایره ای عریض شماره ۱۴_۱");
      _FillBackDic.Add(BackgroundLayerShapeType.WideCircular15, "دایره ای عریض شماره ۱۵");
      // Items follow Enum.GetValues order, which is the ascending order of the enum's underlying
      // values, not the order of the Add calls above. The indexer throws KeyNotFoundException for
      // any enum value without an entry, so every BackgroundLayerShapeType member needs a label
      // here.
      foreach (BackgroundLayerShapeType shape in Enum.GetValues(typeof(BackgroundLayerShapeType)))
        cmbBackgroundStyle.Items.Add(_FillBackDic[shape]);

      // Selection matches a list item by string equality. It raises SelectedIndexChanged, whose
      // handler maps the label back to the same shape and stores it on the gauge. A BkDesign value
      // missing from the table throws here.
      cmbBackgroundStyle.SelectedItem = _FillBackDic[_Owner.BkDesign];
      // Setting Color raises EditValueChanged, which copies the color back into GaugeTextColor.
      cmbTickmarkColor.Color = _Owner.GaugeTextColor;
      // The cast drops any fractional part. The slider spans -30 to 30 as set in
      // InitializeComponent, and its EditValueChanged handler writes the whole-number value back
      // into ShapeOffset.
      tBarShapeOffset.Value = (int)_Owner.ShapeOffset;
      // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, here 0 (the
      // default minimum) to 12, so DecimalPoint must lie in that range when the dialog opens. The
      // ValueChanged event this raises stores the value back on the gauge.
      numDecimalPoint.Value = _Owner.DecimalPoint;
    }

    /// <summary>
    /// Fills the single tick-shape table, loads it into both tick combo boxes, and then selects the
    /// gauge's current minor and major shapes.
    /// </summary>
    private void FillTickShapeTypes()
    {
      _FillTickShapeDic = new Dictionary<TickmarkShapeType, string>();
      // The shape stored on the gauge comes from matching this label text, so no two entries in
      // this table may share a label.
      _FillTickShapeDic.Add(TickmarkShapeType.Circular, "پیش فرض");
      _FillTickShapeDic.Add(TickmarkShapeType.Line, "خطی");
      _FillTickShapeDic.Add(TickmarkShapeType.Dash, "جعبه");
      _FillTickShapeDic.Add(TickmarkShapeType.Rhombus, "الماس");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular1, "دایره ای  پیش فرض ۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular1_3, "دایره ای  پیش فرض ۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular1_1, "دایره ای  پیش فرض ۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular1_2, "دایره ای  پیش فرض ۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular2, "دایره ای شماره ۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular2_3, "دایره ای شماره ۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular2_1, "دایره ای شماره ۱_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular2_2, "دایره ای شماره ۱_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular3, "دایره ای شماره ۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular3_1, "دایره ای شماره ۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular4, "دایره ای شماره ۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular4_3, "دایره ای شماره ۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular4_1, "دایره ای شماره ۳_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular4_2, "دایره ای شماره ۳_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular5, "دایره ای شماره ۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular5_3, "دایره ای شماره ۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular5_1, "دایره ای شماره ۴_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular5_2, "دایره ای شماره ۴_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular6, "دایره ای شماره ۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular6_3, "دایره ای شماره ۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular6_1, "دایره ای شماره ۵_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular6_2, "دایره ای شماره ۵_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular6_4, "دایره ای شماره ۵_۵");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular7, "دایره ای شماره ۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular7_3, "دایره ای شماره ۶_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular7_1, "دایره ای شماره ۶_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular7_2, "دایره ای شماره ۶_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular7_4, "دایره ای شماره ۶_۵");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular8, "دایره ای شماره ۷_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular8_1, "دایره ای شماره ۷_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular9, "دایره ای شماره ۸_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular9_3, "دایره ای شماره ۸_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular9_1, "دایره ای شماره ۸_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular9_2, "دایره ای شماره ۸_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular9_4, "دایره ای شماره ۸_۵");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular10, "دایره ای شماره ۹_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular10_1, "دایره ای شماره ۹_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular11, "دایره ای شماره ۱۰_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular11_3, "دایره ای شماره ۱۰_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular11_1, "دایره ای شماره ۱۰_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular11_2, "دایره ای شماره ۱۰_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular12, "دایره ای شماره ۱۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular12_3, "دایره ای شماره ۱۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular12_1, "دایره ای شماره ۱۱_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular12_2, "دایره ای شماره ۱۱_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular13, "دایره ای شماره ۱۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular13_3, "دایره ای شماره ۱۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular13_1, "دایره ای شماره ۱۲_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular13_2, "دایره ای شماره ۱۲_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular14, "دایره ای شماره ۱۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular14_3, "دایره ای شماره ۱۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular14_1, "دایره ای شماره ۱۳_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular14_2, "دایره ای شماره ۱۳_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular14_4, "دایره ای شماره ۱۳_۵");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular15, "دایره ای شماره ۱۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular15_3, "دایره ای شماره ۱۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular15_1, "دایره ای شماره ۱۴_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular15_2, "دایره ای شماره ۱۴_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular15_4, "دایره ای شماره ۱۴_۵");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular16, "دایره ای شماره ۱۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular16_3, "دایره ای شماره ۱۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular16_1, "دایره ای شماره ۱۵_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular16_2, "دایره ای شماره ۱۵_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular17, "دایره ای شماره ۱۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular17_1, "دایره ای شماره ۱۶_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular18, "دایره ای شماره ۱۷_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular18_1, "دایره ای شماره ۱۷_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular19, "دایره ای شماره ۱۸_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular19_1, "دایره ای شماره ۱۸_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular20, "دایره ای شماره ۱۹_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular20_1, "دایره ای شماره ۱۹_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular21, "دایره ای شماره ۲۰_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular21_1, "دایره ای شماره ۲۰_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular22, "دایره ای شماره ۲۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular22_1, "دایره ای شماره ۲۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular23, "دایره ای شماره ۲۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular23_1, "دایره ای شماره ۲۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular24, "دایره ای شماره ۲۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular24_1, "دایره ای شماره ۲۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular25, "دایره ای شماره ۲۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular25_1, "دایره ای شماره ۲۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular26, "دایره ای شماره ۲۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular26_1, "دایره ای شماره ۲۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular27, "دایره ای شماره ۲۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Circular27_1, "دایره ای شماره ۲۶_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line1, "خطی پیش فرض ۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line1_3, "خطی پیش فرض ۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line2, "خطی شماره ۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line2_1, "خطی شماره ۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line3, "خطی شماره ۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line3_1, "خطی شماره ۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line4, "خطی شماره ۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line4_1, "خطی شماره ۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line5, "خطی شماره ۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line5_1, "خطی شماره ۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line6, "خطی شماره ۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line6_1, "خطی شماره ۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line6_4, "خطی شماره ۵_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line7, "خطی شماره ۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line7_1, "خطی شماره ۶_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line7_4, "خطی شماره ۶_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line8, "خطی شماره ۷_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line8_1, "خطی شماره ۷_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line8_4, "خطی شماره ۷_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line9, "خطی شماره ۸_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line9_1, "خطی شماره ۸_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line9_4, "خطی شماره ۸_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line10, "خطی شماره ۹_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line10_1, "خطی شماره ۹_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line10_4, "خطی شماره ۹_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line11, "خطی شماره ۱۰_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line11_1, "خطی شماره ۱۰_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line11_4, "خطی شماره ۱۰_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line12, "خطی شماره ۱۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line12_3, "خطی شماره ۱۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line12_1, "خطی شماره ۱۱_۳");
      _FillTickShapeDic.Add(TickmarkShapeType.Line12_2, "خطی شماره ۱۱_۴");
      _FillTickShapeDic.Add(TickmarkShapeType.Line13, "خطی شماره ۱۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line13_3, "خطی شماره ۱۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line14, "خطی شماره ۱۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line14_1, "خطی شماره ۱۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line15, "خطی شماره ۱۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line15_4, "خطی شماره ۱۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line16, "خطی شماره ۱۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line16_1, "خطی شماره ۱۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line17, "خطی شماره ۱۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line17_1, "خطی شماره ۱۶_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line18_1, "خطی شماره ۱۷_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line18_1_1, "خطی شماره ۱۷_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line18_1_2, "خطی شماره ۱۸_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line18_1_3, "خطی شماره ۱۸_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line19_1_1, "خطی شماره ۱۹_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line19_1_2, "خطی شماره ۱۹_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line20_1_1, "خطی شماره ۲۰_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line20_1_2, "خطی شماره ۲۰_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line21_1_1, "خطی شماره ۲۱_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line21_1_2, "خطی شماره ۲۱_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line22_1_1, "خطی شماره ۲۲_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line22_1_2, "خطی شماره ۲۲_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line23_1_1, "خطی شماره ۲۳_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line23_1_2, "خطی شماره ۲۳_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line24_1_1, "خطی شماره ۲۴_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line24_1_2, "خطی شماره ۲۴_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line25_1_1, "خطی شماره ۲۵_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line25_1_2, "خطی شماره ۲۵_۲");
      _FillTickShapeDic.Add(TickmarkShapeType.Line26_1_1, "خطی شماره ۲۶_۱");
      _FillTickShapeDic.Add(TickmarkShapeType.Line26_1_2, "خطی شماره ۲۶_۲");


      // Clearing first keeps the lists from doubling if the method is called again on the same
      // form.
      cmbMajorTicks.Items.Clear();
      cmbMinorTicks.Items.Clear();
      // Both boxes get the same Enum.GetValues order, so index N means the same shape in each. A
      // TickmarkShapeType member with no entry throws KeyNotFoundException.
      foreach (TickmarkShapeType shape in Enum.GetValues(typeof(TickmarkShapeType)))
      {
        cmbMinorTicks.Items.Add(_FillTickShapeDic[shape]);
        cmbMajorTicks.Items.Add(_FillTickShapeDic[shape]);
      }
      // Minor is selected before major. Each assignment raises its own handler, which stores the
      // matched shape back on the gauge.
      cmbMinorTicks.SelectedItem = _FillTickShapeDic[_Owner.MinorTickmarkShapeType];
      cmbMajorTicks.SelectedItem = _FillTickShapeDic[_Owner.MajorTickmarkShapeType];
    }

    /// <summary>
    /// Fills the needle label table and cmbNeedleDesign, then selects the gauge's current needle
    /// shape.
    /// </summary>
    private void FillNeedleDesigns()
    {
      _NeedleDic = new Dictionary<NeedleShapeType, string>();
      // This table is separate from the background table, so its labels may repeat text used there
      // without any conflict.
      _NeedleDic.Add(NeedleShapeType.DefaultFull, "دایره ای پیش فرض");
      _NeedleDic.Add(NeedleShapeType.EightPointedStarFull, "دایره ای شماره ۱");
      _NeedleDic.Add(NeedleShapeType.ArrowFull, "دایره ای شماره ۲");
      _NeedleDic.Add(NeedleShapeType.ArrowOutline, "دایره ای شماره ۳");
      _NeedleDic.Add(NeedleShapeType.BoardArrowFull, "دایره ای شماره ۴");
      _NeedleDic.Add(NeedleShapeType.DoubleArrowOutline, "دایره ای شماره ۵");
      _NeedleDic.Add(NeedleShapeType.WideArrowFull, "دایره ای شماره ۶");
      _NeedleDic.Add(NeedleShapeType.BoardDoubleArrowOutline, "دایره ای شماره ۷");
      _NeedleDic.Add(NeedleShapeType.FlatFull, "دایره ای شماره ۸");
      _NeedleDic.Add(NeedleShapeType.PieceFull, "دایره ای شماره ۹");
      _NeedleDic.Add(NeedleShapeType.PieceOutline, "دایره ای شماره ۱۰");
      _NeedleDic.Add(NeedleShapeType.BoardPieceFull, "دایره ای شماره ۱۱");
      _NeedleDic.Add(NeedleShapeType.PieceDoubleOutline, "دایره ای شماره ۱۲");
      _NeedleDic.Add(NeedleShapeType.WidePieceFull, "دایره ای شماره ۱۳");
      _NeedleDic.Add(NeedleShapeType.BoardPieceDoubleOutline, "دایره ای شماره ۱۴");
      _NeedleDic.Add(NeedleShapeType.WedgeFull, "دایره ای شماره ۱۵");
      _NeedleDic.Add(NeedleShapeType.WedgeOutline, "دایره ای شماره ۱۶");
      _NeedleDic.Add(NeedleShapeType.BoardWedgeFull, "دایره ای شماره ۱۷");
      _NeedleDic.Add(NeedleShapeType.WedgeDoubleOutline, "دایره ای شماره ۱۸");
      _NeedleDic.Add(NeedleShapeType.WideWedgeFull, "دایره ای شماره ۱۹");
      _NeedleDic.Add(NeedleShapeType.BoardWedgeDoubleOutline, "دایره ای شماره ۲۰");
      _NeedleDic.Add(NeedleShapeType.FlatTriangleFull, "دایره ای شماره ۲۱");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftPuncturedFull, "دایره ای شماره ۲۲");
      _NeedleDic.Add(NeedleShapeType.ArrowOutlinePunctured, "دایره ای شماره ۲۳");
      _NeedleDic.Add(NeedleShapeType.RoundedShaftArrowFull, "دایره ای شماره ۲۴");
      _NeedleDic.Add(NeedleShapeType.Baton, "دایره ای شماره ۲۵");
      _NeedleDic.Add(NeedleShapeType.RoundedParallelShaftFull, "دایره ای شماره ۲۶");
      _NeedleDic.Add(NeedleShapeType.Clock, "دایره ای -ساعت");
      _NeedleDic.Add(NeedleShapeType.HourHand, "دایره ای -ساعت شمار");
      _NeedleDic.Add(NeedleShapeType.MinuteHand, "دایره ای دقیقه شمار");
      _NeedleDic.Add(NeedleShapeType.SecondHand, "دایره ای -ثانیه شمار");
      _NeedleDic.Add(NeedleShapeType.BoardParallelShaftFull, "نیم دایره ای شماره ۲۳");
      _NeedleDic.Add(NeedleShapeType.TringleFull, "دایره ای عریض ۱");
      _NeedleDic.Add(NeedleShapeType.PuntoTringleFull, " دایره ای عریض ۲");
      _NeedleDic.Add(NeedleShapeType.ParallelFull, "دایره ای عریض ۳");
      _NeedleDic.Add(NeedleShapeType.SwordOutline, "دایره ای عریض ۴");
      _NeedleDic.Add(NeedleShapeType.ParallelOutline, "دایره ای عریض ۵");
      _NeedleDic.Add(NeedleShapeType.ParallelDoubleOutline, "دایره ای عریض ۶");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftFull, " دایره ای عریض ۷");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftOutline, " دایره ای عریض ۸");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftDoubleOutline, " دایره ای عریض ۹");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftTriangleOutline, " دایره ای عریض ۱۰");
      _NeedleDic.Add(NeedleShapeType.ParallelDoubleTriangleOutline, "دایره ای عریض ۱۱");
      _NeedleDic.Add(NeedleShapeType.ParallelPunctured, "دایره ای عریض ۱۲");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftTriangle, "دایره ای عریض ۱۳");
      _NeedleDic.Add(NeedleShapeType.ParallelShaftDoubleTriangle, "دایره ای عریض ۱۴");
      _NeedleDic.Add(NeedleShapeType.ParallelDoubleTriangle, "دایره ای عریض ۱۵");
      // Items are added in enum value order, and every NeedleShapeType member needs an entry or
      // the indexer below throws.
      cmbNeedleDesign.Items.Clear();
      foreach (NeedleShapeType shape in Enum.GetValues(typeof(NeedleShapeType)))
        cmbNeedleDesign.Items.Add(_NeedleDic[shape]);
      // Raises cmbNeedleDesign_SelectedIndexChanged, which writes the same shape back to the
      // gauge.
      cmbNeedleDesign.SelectedItem = _NeedleDic[_Owner.NeedleShapeType];
    }
    #endregion

    #region Event Methods
    /// <summary>
    /// Shows the name of the gauge's ratio in the read-only text box by asking LanlafenAPI for the
    /// name that belongs to RatioId.
    /// </summary>
    private void ShowSelectedFRatioName()
    {
      if (_Owner.RatioId > 0)
      {
        // A builder with a capacity of 256 is the buffer the API call writes the name into.
        StringBuilder ratioName = new StringBuilder(256);
        // When the lookup returns false, the box keeps whatever text it already had.
        if (LanlafenAPI.GetFRatioNameFromId(_Owner.RatioId, ratioName))
        {
          // The raw name passes through GetUnicodeString before it is displayed.
          txtSelectedRatio.Text = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(ratioName.ToString());
        }
      }
      else
      {
        txtSelectedRatio.Name = "";
      }
    }

    /// <summary>
    /// Lets the user pick a financial ratio, checks that the ratio has a usable range, and only
    /// then stores its id on the gauge.
    /// </summary>
    private void btnSelectRatio_Click(object sender, EventArgs e)
    {
      StringBuilder ratioName = new StringBuilder(256);
      // The returned id drives the rest of the method; -1 ends it after a message.
      int cctrlId = LanlafenAPI.DoSelectFinancialRatio(ratioName);
      // Checked before the limits call, so an id of -1 never reaches GetFinancialRatioLimites.
      if (cctrlId == -1)
      {
        LanlafenMessageBox.Show("سیستم تدبیر شما فاقد نسبتهای مالی است.");
        return;
      }
      // Limits are read before the id is stored, so a ratio whose limits cannot be read, or whose
      // range is empty, never reaches the gauge.
      double fMin, fMax;
      // fMin and fMax are filled through out parameters. A false return shows a message and leaves
      // the gauge untouched.
      if (!LanlafenAPI.GetFinancialRatioLimites(cctrlId, out fMin, out fMax))
      {
        LanlafenMessageBox.Show("خطایی در استخراج بازه‌های نسبت پیش آمد.");
        return;
      }
      // This is an exact equality test: limits of 5.0 and 5.0 are rejected, while 5.0 and 5.0001
      // pass.
      if (fMin == fMax)
      {
        LanlafenMessageBox.Show("مقدار کمینه و بیشینه یکی است لطفاً شاخص دیگری انتخاب کنید");
        return;
      }
      // An id of zero, or a negative id other than -1, falls through here with no change to the
      // gauge and no message.
      if (cctrlId > 0)
      {
        // Order matters: RatioId is set first so that ShowSelectedFRatioName reads the new id, and
        // DataLoadFinished is called on the gauge after that.
        _Owner.RatioId = cctrlId;
        ShowSelectedFRatioName();
        _Owner.DataLoadFinished();
      }
    }

    /// <summary>
    /// Turns the chosen background label back into its shape by scanning the dictionary for the
    /// first key whose label equals the selected text.
    /// </summary>
    private void cmbBackgroundStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedItem is null when nothing is selected, and ToString then throws.
      string selectedValue = cmbBackgroundStyle.SelectedItem.ToString();
      // A linear search over the whole table. If no label matches, the gauge keeps its previous
      // shape.
      foreach (BackgroundLayerShapeType shape in _FillBackDic.Keys)
        if (_FillBackDic[shape] == selectedValue)
        {
          // Written as soon as the selection changes, not when OK is pressed.
          _Owner.BkDesign = shape;
          // Stops at the first match, so if two shapes shared a label, the one enumerated first
          // would always win.
          break;
        }

    }

    /// <summary>
    /// Uses the same label-to-shape search as the background handler, but writes the major tick
    /// shape.
    /// </summary>
    private void cmbMajorTicks_SelectedIndexChanged(object sender, EventArgs e)
    {
      string selectedValue = cmbMajorTicks.SelectedItem.ToString();
      foreach (TickmarkShapeType shape in _FillTickShapeDic.Keys)
        if (_FillTickShapeDic[shape] == selectedValue)
        {
          _Owner.MajorTickmarkShapeType = shape;
          break;
        }

    }

    /// <summary>
    /// Mirrors the major-tick handler for the minor tick shape; both search the same shared table.
    /// </summary>
    private void cmbMinorTicks_SelectedIndexChanged(object sender, EventArgs e)
    {
      string selectedValue = cmbMinorTicks.SelectedItem.ToString();
      foreach (TickmarkShapeType shape in _FillTickShapeDic.Keys)
        if (_FillTickShapeDic[shape] == selectedValue)
        {
          _Owner.MinorTickmarkShapeType = shape;
          break;
        }

    }

    /// <summary>
    /// Maps the selected needle label back to its NeedleShapeType with the same first-match search.
    /// </summary>
    private void cmbNeedleDesign_SelectedIndexChanged(object sender, EventArgs e)
    {
      string selectedValue = cmbNeedleDesign.SelectedItem.ToString();
      foreach (NeedleShapeType shape in _NeedleDic.Keys)
        if (_NeedleDic[shape] == selectedValue)
        {
          _Owner.NeedleShapeType = shape;
          break;
        }
    }

    /// <summary>
    /// Applies the picked color to the gauge immediately; FillBackDesigns reads this same property
    /// when the form opens.
    /// </summary>
    private void cmbTickmarkColor_EditValueChanged(object sender, EventArgs e)
    {
      _Owner.GaugeTextColor = cmbTickmarkColor.Color;
    }

    /// <summary>
    /// Copies the slider's integer value, within -30..30, to the gauge's ShapeOffset on every
    /// change.
    /// </summary>
    private void trackBarControl1_EditValueChanged(object sender, EventArgs e)
    {
      _Owner.ShapeOffset = tBarShapeOffset.Value;
    }

    /// <summary>
    /// Value is a decimal, and the cast drops any fraction, leaving a whole number from 0 to 12.
    /// </summary>
    private void numDecimalPoint_ValueChanged(object sender, EventArgs e)
    {
      _Owner.DecimalPoint = (int)numDecimalPoint.Value;
    }

    /// <summary>
    /// Opens another form through LanlafenAPI with the Performance subsystem and
    /// LanlafenForm.Nothing, passing zeros and null for the remaining arguments. It writes nothing
    /// to the gauge.
    /// </summary>
    private void btnFormulas_Click(object sender, EventArgs e)
    {
      LanlafenAPI.DoShowForm(LanlafenSubsystem.Performance, DotNetPluginCommon.LanlafenForm.Nothing, 0, 0, null);
    }

    /// <summary>
    /// Shows or hides the period label, period box and minute label together, and records the
    /// choice on the gauge as 1 or 0.
    /// </summary>
    private void chkUpdate_CheckedChanged(object sender, EventArgs e)
    {
      // All three period controls start hidden in the designer, so this branch is what first
      // reveals them.
      if (chkUpdate.Checked)
      {
        lblPeriod.Visible = true;
        numericUpdate.Visible = true;
        lblMinute.Visible = true;
        // Stored as an integer flag rather than a bool; XRatioConfig_Load and btnOK_Click both
        // compare it with 1.
        _Owner.CheckUpdate = 1;
      }
      else
      {
        lblPeriod.Visible = false;
        numericUpdate.Visible = false;
        lblMinute.Visible = false;
        _Owner.CheckUpdate = 0;
      }
    }

    /// <summary>
    /// Runs when the form is first shown, after the constructor, and copies the gauge's integer
    /// flags into the three check boxes.
    /// </summary>
    private void XRatioConfig_Load(object sender, EventArgs e)
    {
      // The test is == 1, so a stored 0 or any other number leaves the period controls hidden.
      if (_Owner.CheckUpdate == 1)
      {
        lblPeriod.Visible = true;
        numericUpdate.Visible = true;
        lblMinute.Visible = true;
        // This is set before chkUpdate is checked, and only in this branch. PeriodVal must
        // therefore lie in the designer range of 1 to 360, or this throws
        // ArgumentOutOfRangeException. When updating is off, the box keeps its designer value of
        // 5.
        numericUpdate.Value = _Owner.PeriodVal;
        // Checking the box raises chkUpdate_CheckedChanged, which repeats the visibility changes
        // above and stores 1 again.
        chkUpdate.Checked = true;
      }
      else
      {
        lblPeriod.Visible = false;
        numericUpdate.Visible = false;
        lblMinute.Visible = false;
        chkUpdate.Checked = false;
      }

      // Changing Checked raises chkUpdateHour_CheckedChanged, which writes 1 or 0 back. Setting
      // false on a box that is already unchecked raises no event and leaves the gauge value as it
      // was.
      if (_Owner.UpdateHour == 1)
      {
        chkUpdateHour.Checked = true;
      }
      else
      {
        chkUpdateHour.Checked = false;
      }
      // When this checks the box, chkCurVal_CheckedChanged fills txtCurValFont, which the
      // constructor could not do.
      if (_Owner.ShowCurrentVal == 1)
        chkCurVal.Checked = true;
      else
      {
        chkCurVal.Checked = false;
      }

    }

    /// <summary>
    /// Runs before the form closes with the DialogResult.OK set on the button. It is also reached
    /// through Enter, because btnOK is the AcceptButton.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // The period is the only setting held back until OK. If the box shows 15 and automatic
      // update is on, PeriodVal becomes 15; if update is off, the gauge keeps its earlier
      // PeriodVal.
      if (_Owner.CheckUpdate == 1)
        _Owner.PeriodVal = (int)numericUpdate.Value;
    }

    /// <summary>
    /// Records on the gauge, as a 1/0 flag, whether the update time should be shown.
    /// </summary>
    private void chkUpdateHour_CheckedChanged(object sender, EventArgs e)
    {
      if (chkUpdateHour.Checked)
      {
        _Owner.UpdateHour = 1;
      }
      else
      {
        _Owner.UpdateHour = 0;
      }
    }

    /// <summary>
    /// Stores the show-current-value flag and keeps the font text box in step with it: filled from
    /// CurValFont when checked, cleared when not.
    /// </summary>
    private void chkCurVal_CheckedChanged(object sender, EventArgs e)
    {
      if (chkCurVal.Checked)
      {
        _Owner.ShowCurrentVal = 1;
        // Uses the same name-size-style format as the other font boxes.
        txtCurValFont.Text = _Owner.CurValFont.Name + " " + _Owner.CurValFont.Size + " " + _Owner.CurValFont.Style;
      }
      else
      {
        _Owner.ShowCurrentVal = 0;
        // Only the text is cleared; CurValFont itself stays on the gauge and reappears if the box
        // is checked again.
        txtCurValFont.Text = "";
      }

    }
    #endregion

    /// <summary>
    /// Shared Click handler for btnFont, btnCurValFont and btnTickFont. It tells them apart by the
    /// control's Name string, so a button renamed in the designer falls through to the title-font
    /// branch.
    /// </summary>
    private void btnFont_Click(object sender, EventArgs e)
    {
      // The using block disposes the dialog after its font has been read.
      using (System.Windows.Forms.FontDialog fd = new FontDialog())
      {
        // sender is the clicked button; the as cast yields null for any sender that is not a
        // Button.
        Button btn = (sender as Button);
        // Preloading the dialog with the current font makes it open on the gauge's existing
        // choice.
        if (btn.Name == "btnCurValFont")
          fd.Font = _Owner.CurValFont;
        else
          if (btn.Name == "btnTickFont")
            fd.Font = _Owner.TickFont;
          else
            fd.Font = _Owner.TitleFont;
        // If the dialog is cancelled, every font and text box is left unchanged.
        if (fd.ShowDialog() == DialogResult.OK)
        {
          // The same Name test is repeated here to decide where the chosen font goes.
          if (btn.Name == "btnCurValFont")
          {
            // The dialog's Font object is assigned directly to the gauge, and the summary text is
            // then rebuilt from it.
            _Owner.CurValFont = fd.Font;
            txtCurValFont.Text = _Owner.CurValFont.Name + " " + _Owner.CurValFont.Size + " " + _Owner.CurValFont.Style;
          }
          else
          {
            if (btn.Name == "btnTickFont")
            {
              // The tick font is stored and displayed the same way as the current-value font.
              _Owner.TickFont = fd.Font;
              txtTickFont.Text = _Owner.TickFont.Name + " " + _Owner.TickFont.Size + " " + _Owner.TickFont.Style;
            }
            else
            {
              // Any button name other than the two checked above lands here, which is how btnFont
              // edits the title font.
              _Owner.TitleFont = fd.Font;
              txtTitleFont.Text = _Owner.TitleFont.Name + " " + _Owner.TitleFont.Size + " " + _Owner.TitleFont.Style;
            }
          }
        }
      }
    }
  }
}
