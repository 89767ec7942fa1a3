/*
 * Draws a map of Iran's provinces, colouring each province by its value for a chosen ratio and
 * drill-down, inside a widget that holds one picture box. The constructor loads the region layout
 * from a settings file next to the executable and shows its base image. Either id being zero also
 * brings back that base map. When data loading finishes with both ids set, the ratio's colour
 * ranges are read, a prepared stored procedure is run, and each row's value is fetched through the
 * API and matched to a map region by name. A new image is then built region by region, and the
 * MapImage setter disposes the image it replaces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;

using TELRANIX;
using TELRANIX.Attributes;

using System.ComponentModel;
using System.Drawing;
using System.IO;

using RenvolioStringUtility;
using DotNetPluginCommon;


namespace IranMap
{
    /// <summary>
    /// These attributes give the widget's icon resource, description, display name and a default
    /// size of 662 wide by 630 high.
    /// </summary>
    [WidgetImage(typeof(IranMap), "IranMap.Properties.Resources", "iranmap")]
    [Description("نقشه استانهای ایران جهت نمایش شاخصهای هوش تجاری قابل تفکیک بر اساس استان")]
    [WidgetName("نقشه استانهای ایران")]
    [DefaultHeight(630)]
    [DefaultWidth(662)]
    [WidgetIsFinal(true)]


    public class IranMap : TELRANIX.Widget
    {
        #region Constants
        /// <summary>
        /// Field int name of Ranges Info
        /// <para>ستون شماره 
        ///    <para>"ItemId"</para>
        ///    <para>دریافت شده از کوئری FRatioDrillDownValuesQuery در لیست اطلاعات فیلدها</para>
        /// </para>
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLD_ITEMID = 0;
        /// <summary>
        /// Field name of Ranges Info
        /// <para>ستون شماره 
        ///    <para>"ItemName"</para>
        ///    <para>دریافت شده از کوئری FRatioDrillDownValuesQuery در لیست اطلاعات فیلدها</para>
        /// </para>
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLD_ITEMNAME = 1;
        /// <summary>
        /// Field name of Ranges Info
        /// <para>ستون شماره 
        ///    <para>"RAmount"</para>
        ///    <para>دریافت شده از کوئری FRatioDrillDownValuesQuery در لیست اطلاعات فیلدها</para>
        /// </para>
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLD_RAMOUNT = 2;
        /// <summary>
        /// Field  Id
        /// <para>ستون شماره 
        ///    <para>"Id"</para>
        ///    <para>دریافت شده از کوئری FRatioDrillDownValuesQuery در لیست اطلاعات فیلدها</para>
        /// </para>
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLD_ID = 3;
        /// <summary>
        /// Field Color
        /// <para>ستون شماره 
        ///    <para>"Color"</para>
        ///    <para>دریافت شده از کوئری FRatioDrillDownValuesQuery در لیست اطلاعات فیلدها</para>
        /// </para>
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLD_COLOR = 4;

        /// <summary>
        /// Field int count of  FRatioDrillDownValuesQuery in List of Fields Info
        /// </summary>
        private const int FRATIODRILLDOWNVALUESQUERY_FLDCOUNT = 5;
        #endregion
        #region Class:Private members
        /// <summary>
        /// _MapInfo
        /// </summary>
        MapInfo _MapInfo;
        /// <summary>
        /// Picture box filling the widget; the shown code replaces its image only through MapImage.
        /// </summary>
        PictureBox pbx;
        /// <summary>
        /// Backing field for RatioId; zero means no ratio is chosen, and DataLoadFinished then
        /// shows the plain map.
        /// </summary>
        int _RatioId;
        /// <summary>
        /// Colour ranges of the current ratio, rebuilt by LoadRangeInfo on every drawing pass; an
        /// empty array leaves every province white.
        /// </summary>
        FRRangeInfo[] RangesInfo = null;
        /// <summary>
        /// Backing field for DrillDownId; zero, like a zero RatioId, shows the plain map.
        /// </summary>
        int _DrillDownId = 0; 
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// init 
        /// </summary>
        public IranMap()
        {
            InitializeComponent();
            RatioId = 0;
            DrillDownId = 0;
            // The set file sits in the executable's folder; its Main image is shown until a ratio
            // and drill-down are drawn.
            _MapInfo = new MapInfo(Path.Combine(Application.StartupPath, "IranMap.set"));
            MapImage = _MapInfo.Main;
        }
                
        /// <summary>
        /// Does nothing; the map is built in DataLoadFinished.
        /// </summary>
        public override void BeginLoadData()
        {
        }

        #region Class:Private methods
        /// <summary>
        /// پر کردن اطلاعات رنجها
        /// </summary>
        private void LoadRangeInfo()
        {
            double MinValue, MaxValue;
            // Only the success of this call is used, because the range loop overwrites the limits
            // it returns. On failure no range is kept, so every province is drawn white.
            if (!LanlafenAPI.GetFinancialRatioLimites(RatioId, out MinValue, out MaxValue))
            {
                // "خطایی در استخراج بازه\u200Cهای شاخص پیش آمد."
                LanlafenMessageBox.Show("خطایی در استخراج بازه\u200Cهای شاخص پیش آمد.");
                RangesInfo = new FRRangeInfo[0];
                return;
            }
            List<FRRangeInfo> itemInfoList = new List<FRRangeInfo>();
            int RangeIndex = 0;
            FRRangeColor TheColor;
            // Range indices are asked for in order from zero until the API reports no range at
            // that index. Ranges with an Empty colour are skipped but still advance the index, so
            // the kept array follows the API's order, and that order decides which range wins
            // where two share a bound.
            while (LanlafenAPI.GetFinancialRatioRangeInfo(RatioId, RangeIndex, out MinValue, out MaxValue, out TheColor))
            {
                RangeIndex++;
                if (TheColor == FRRangeColor.Empty) continue;
                FRRangeInfo theItemInfo = new FRRangeInfo();
                theItemInfo.MinValue = (float)MinValue;
                theItemInfo.MaxValue = (float)MaxValue;
                theItemInfo.RangeColor = TheColor;
                itemInfoList.Add(theItemInfo);
            }
            RangesInfo = itemInfoList.ToArray();
        }
        #endregion
        /// <summary>
        /// Event Calling to Update the datagraph.
        /// </summary>
        public override void DataLoadFinished()
        {
            base.DataLoadFinished();
            Cursor.Current = Cursors.WaitCursor;
            // If either id is zero, the map is reloaded from the set file, so a widget that has
            // not been configured shows the blank map.
            if (_DrillDownId == 0 ||
                RatioId == 0)
            {
                _MapInfo = new MapInfo(Path.Combine(Application.StartupPath, "IranMap.set"));
                MapImage = _MapInfo.Main;
            }
            else
            {
                if (_DrillDownId != 0)
                {
                    if (RatioId != 0)
                    {                        
                        // Ranges are reloaded on every pass, so changes to the ratio's ranges
                        // appear on the next load.
                        LoadRangeInfo();
                        // The API writes the prepared procedure's name into this buffer; 255 is
                        // only its starting capacity.
                        StringBuilder sbProcedureName = new StringBuilder(255);                                                    
                        if (LanlafenAPI.PrepareDrillDownMethodSProc(RatioId, _DrillDownId, sbProcedureName))
                        {
                            SqlConnection connectTadbir = TadbirDBConnection.Connection;
                            // Doubling ] keeps the name inside the bracketed identifier, so a name
                            // containing ] cannot end it early.
                            string strQuery = string.Format("EXEC [dbo].[{0}]", sbProcedureName.ToString().Replace("]", "]]"));
                            // Index of the column whose text is passed to GetDrillDownFRatioValue
                            // to identify a row.
                            int UniqueColumnIndex = LanlafenAPI.GetDrillDownSProcUniqueColumnIndex(RatioId, DrillDownId);
                            try
                            {
                                using (SqlDataAdapter drillDownValuesDataAdapter = new SqlDataAdapter(strQuery, connectTadbir))
                                {
                                    DataTable drillDownValuesData = new DataTable();
                                    // اجرای پرسمان مربوطه و بر گرداندن مقادیر بر اساس استان
                                    drillDownValuesDataAdapter.Fill(drillDownValuesData);
                                    // Keyed by province name; Add throws on a second row with the
                                    // same name, which the catch below reports while the previous
                                    // image stays shown.
                                    Dictionary<string, double> provincesRatioValues = new Dictionary<string,double>();
                                    // Null values take no part in the map.
                                    foreach (DataRow row in drillDownValuesData.Rows)
                                    {
                                        // ItemArray length is the table's column count, so every
                                        // row is skipped when the procedure returns other than
                                        // five columns. No value is then read and the map is not
                                        // redrawn.
                                        if (row.ItemArray.Length != FRATIODRILLDOWNVALUESQUERY_FLDCOUNT) continue;
                                        bool RatioVNull;
                                        double RatioV = LanlafenAPI.GetDrillDownFRatioValue(RatioId, DrillDownId, row[UniqueColumnIndex].ToString(), out RatioVNull);
                                        if (!RatioVNull)
                                        {
                                            //unicode
                                            string provName = row[FRATIODRILLDOWNVALUESQUERY_FLD_ITEMNAME].ToString().GetUnicodeString();
                                            // The GetUnicodeString result is the key that must
                                            // equal a region's FarsiName for the value to be
                                            // drawn.
                                            provincesRatioValues.Add(provName ,RatioV);
                                        }
                                    }
                                    // The map is drawn once a province has a value; the ranges
                                    // colour it, so one value or equal values are drawn as well.
                                    if (provincesRatioValues.Count > 0)
                                    {
                                        // Each SetRegionVisualInfo call takes finalImage and
                                        // returns the next image; oldImage keeps the one just
                                        // replaced so it can be disposed.
                                        Image oldImage;
                                        Image finalImage = null;
                                        //reset
                                        for (int RegionIndex = 0; RegionIndex < _MapInfo.Parts.Length; RegionIndex++)
                                        {
                                            // The first pass paints every region white with no
                                            // label, starting from null, so provinces without a
                                            // value stay blank.
                                            oldImage = finalImage;
                                            //sets
                                            finalImage = _MapInfo.SetRegionVisualInfo(RegionIndex, Color.White, null, finalImage);
                                            if (oldImage != null)
                                            {
                                                oldImage.Dispose();
                                                GC.Collect();
                                            }
                                        }
                                        // The second pass colours and labels each province that
                                        // has a value.
                                        foreach (string key in provincesRatioValues.Keys)
                                        {
                                            //set                                            
                                            string FarsiName = key;
                                            bool foundInSet = false;
                                            for (int RegionIndex = 0; RegionIndex < _MapInfo.Parts.Length; RegionIndex++)
                                            {
                                                ItemMapInfo currMapInfo = _MapInfo.Parts[RegionIndex];
                                                // Regions are searched in order and the first with
                                                // an equal FarsiName is used.
                                                if (currMapInfo.FarsiName != FarsiName) continue;

                                                oldImage = finalImage;
                                                Color theRangeColor = Color.White;
                                                double provValue = provincesRatioValues[FarsiName];
                                                // The first range in array order whose limits hold
                                                // the value wins, and both limits are inclusive. For
                                                // example, with ranges 0–10 then 10–20, a value of
                                                // 10 takes the first range's colour, and 25 matches
                                                // neither and stays white.
                                                foreach (FRRangeInfo item in RangesInfo)
                                                {
                                                    if (provValue >= item.MinValue && provValue <= item.MaxValue)
                                                    {
                                                        theRangeColor = item.RangeColor.ToColor();
                                                        break;
                                                    }
                                                }
                                                // The label is the value's default double text.
                                                finalImage = _MapInfo.SetRegionVisualInfo(RegionIndex, theRangeColor, provincesRatioValues[FarsiName].ToString(), finalImage);
                                                if (oldImage != null)
                                                {
                                                    oldImage.Dispose();
                                                    GC.Collect();
                                                }
                                                foundInSet = true;
                                                break;
                                            }
                                            // A name with no matching region is shown in a message
                                            // box, one box per such name, and the remaining names
                                            // are still drawn.
                                            if(!foundInSet)
                                            {
                                                LanlafenMessageBox.Show(FarsiName);
                                            }
                                        }                                      
                                        // The built image passes to MapImage, which disposes the
                                        // image shown before.
                                        MapImage = finalImage;
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                // A failure in the query or the drawing is shown as the full
                                // exception text, and the map keeps its prior image.
                                MessageBox.Show(ex.ToString());
                            }
                            
                            // Runs whether or not the try block failed, pairing each successful
                            // PrepareDrillDownMethodSProc. When preparing fails, neither runs and
                            // the map is left unchanged.
                            LanlafenAPI.UnPrepareDrillDownMethodSProc(RatioId, _DrillDownId);
                        }                                                                        
                    }
                }
            }                        
            // Restores the cursor set to waiting at the start, on every path through the method.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Defers to the base class; RatioId and DrillDownId carry SerializeByDefaultProperty.
        /// </summary>
        public override byte[] Serialize()
        {
            return base.Serialize();
        }
        /// <summary>
        /// Defers to the base class, returning its result.
        /// </summary>
        public override bool Deserialize(byte[] serializationInfo)
        {
            return base.Deserialize(serializationInfo);
        }

        /// <summary>
        /// The ids are saved first because the dialog is given this widget and may change them in
        /// place.
        /// </summary>
        public override bool DoConfigDialog()
        {
            int tempRatioId = RatioId;
            int tempDrillDownId = DrillDownId;
            using (MapRatioConfig mapCFG = new MapRatioConfig(this))
            {
                // OK keeps whatever the dialog set and returns true.
                if (mapCFG.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                // Any other result undoes id changes the dialog made and redraws the map. If
                // nothing changed, the map is left as it is; either way false is returned.
                if (RatioId != tempRatioId || DrillDownId != tempDrillDownId)
                {
                    RatioId = tempRatioId;
                    DrillDownId = tempDrillDownId;
                    DataLoadFinished();
                }
            }
            return false;
        }

        #region Class:Property

        /// <summary>
        /// Write-only; setting it disposes the image shown before, so an image passed in must not
        /// be used or disposed elsewhere afterwards.
        /// </summary>
        public Image MapImage
        {
            set
            {
                Image finalImageOld = this.pbx.Image;
                if (finalImageOld != null)
                {
                    // The image is detached from the picture box before it is disposed.
                    this.pbx.Image = null;
                    finalImageOld.Dispose();
                    GC.Collect();
                }
                this.pbx.Image = value;
            }
        }


        /// <summary>
        /// شماره شاخص
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int RatioId
        {
            get 
            {
                return this._RatioId;
            }
            set 
            {
                this._RatioId = value;
            }
        }

        /// <summary>
        /// شماره روش تفکیک
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int DrillDownId
        {
            get { return _DrillDownId; }
            set
            {
                _DrillDownId = value;
            }
        }
        #endregion

        #region Class:Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Class:Designer generated code
        /// <summary>
        /// Builds the single picture box, docked to fill the widget.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbx = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbx)).BeginInit();
            this.SuspendLayout();
            // 
            // pbx
            // 
            this.pbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbx.Location = new System.Drawing.Point(0, 0);
            this.pbx.Name = "pbx";
            this.pbx.Size = new System.Drawing.Size(480, 413);
            this.pbx.TabIndex = 0;
            this.pbx.TabStop = false;
            // 
            // IranMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbx);
            this.Name = "IranMap";
            this.Size = new System.Drawing.Size(480, 413);
            ((System.ComponentModel.ISupportInitialize)(this.pbx)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Structure Of Range Info, including Min Value, Max Value and Range Color
        /// </summary>
        public class FRRangeInfo
        {
            /// <summary>
            ///کمترین مقدار
            /// </summary>
            public float MinValue;
            /// <summary>
            /// بیشترین مقدار
            /// </summary>
            public float MaxValue;

            /// <summary>
            /// Colour for values in this range, turned into a Color with ToColor when drawn;
            /// LoadRangeInfo never keeps a range whose colour is Empty.
            /// </summary>
            public FRRangeColor RangeColor;
        }
    }

}
