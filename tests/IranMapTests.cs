/*
 * Tests run the IranMap widget inside a dashboard on a host form. The constructor seeds the
 * database: one page with the widget, three ranges for ratio 5, ratios 5 and 6, and drill-downs 1
 * and 2 of ratio 5. It also stores five provinces, four of which have drill-down values. Each
 * province's colour is read from the widget's picture at a fixed offset inside its block, taken
 * from the private _MapInfo by reflection. Dialogs answer the configuration and message dialogs,
 * and Picks queues the choices that the selection button consumes in order, as the refusal test
 * shows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using IranMap;
using TELRANIX;
using Xunit;
using MapWidget = IranMap.IranMap;

namespace Tests
{
    /// <summary>
    /// The IranMap widget on a page of the dashboard as the example host runs it. Ratio 5 has
    /// three coloured ranges and drill-down 1 by province, whose procedure __FRDrillDownProvinces__
    /// lists __ProvinceValues__; ratio 6 has no ranges.
    /// </summary>
    public class IranMapTests : IDisposable
    {
        /// <summary>
        /// Start fills both fields; Dispose releases the host form after each test.
        /// </summary>
        Form _Host;
        Dashboard _Dashboard;

        public IranMapTests()
        {
            // Every table the tests read or change is cleared first. Ratio 5 gets three range rows
            // spanning 0–10, 10–20 and 20–30.
            TestDb.Exec("DELETE FROM __DashboardPageWidget__; DELETE FROM __DashboardPage__; DELETE FROM host_options; DELETE FROM host_picks; DELETE FROM __ProvinceValues__; " +
                "DELETE FROM host_drilldown_values WHERE ratio_id = 5; DELETE FROM host_drilldowns WHERE ratio_id = 5; DELETE FROM host_ratio_ranges WHERE ratio_id IN (5, 6); DELETE FROM host_ratios WHERE id IN (5, 6); " +
                "INSERT INTO __DashboardPage__ (Id, UserId, PageOrder, PageTitle) VALUES (1, 1, 1, '0054'); " +
                "INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetClassName, X, Y, W, H) VALUES (1, 1, 'IranMap.IranMap', 0, 0, 700, 660); " +
                "INSERT INTO host_ratio_ranges VALUES (5, 0, 0, 10, 1), (5, 1, 10, 20, 3), (5, 2, 20, 30, 4)");
            CalendarTests.Register("IranMap.dll", "IranMap.IranMap");
            // Names are stored as legacy bytes through Host; drill-downs 1 and 2 share the same
            // procedure.
            TestDb.Exec("INSERT INTO host_ratios VALUES (5, @p0, 0, 30), (6, @p1, 0, 30); INSERT INTO host_drilldowns VALUES (5, 1, @p2, '__FRDrillDownProvinces__', 0), (5, 2, @p2, '__FRDrillDownProvinces__', 0)",
                Host("نسبت جاری"), Host("نسبت بدهی"), Host("استان"));
            string[] provinces = { "تهران", "فارس", "اصفهان", "گیلان", "کرمان" };
            // Only four values exist for five provinces, so the fifth (Kerman) gets 0 in
            // __ProvinceValues__ and no drill-down rows. Drill-down 2 stores each value plus 20,
            // so Tehran's 4.5 becomes 24.5.
            double[] values = { 4.5, 12, 25.25, 35 };
            for (int i = 0; i < provinces.Length; i++)
            {
                TestDb.Exec("INSERT INTO __ProvinceValues__ VALUES (@p0, @p1, @p2, @p3, 0)", i + 1, "P" + i, CalendarTests.Legacy(provinces[i]), i < values.Length ? values[i] : 0);
                if (i < values.Length)
                    TestDb.Exec("INSERT INTO host_drilldown_values VALUES (5, 1, @p0, @p1), (5, 2, @p0, @p2)", "P" + i, values[i], values[i] + 20);
            }
        }

        public void Dispose()
        {
            if (_Host != null)
                _Host.Dispose();
        }

        /// <summary>A name as the host keeps it: legacy bytes.</summary>
        static byte[] Host(string s)
        {
            // Code page 1256 is the Windows Arabic code page.
            return Encoding.GetEncoding(1256).GetBytes(CalendarTests.Legacy(s));
        }

        MapWidget Start()
        {
            return CalendarTests.Start<MapWidget>(ref _Host, out _Dashboard);
        }

        static Bitmap Picture(MapWidget map)
        {
            return (Bitmap)CalendarTests.Find<PictureBox>(map).Image;
        }

        static ItemMapInfo[] Regions(MapWidget map)
        {
            // _MapInfo is private, so it is read by reflection; Parts holds one block per map
            // region.
            return ((MapInfo)typeof(MapWidget).GetField("_MapInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(map)).Parts;
        }

        static ItemMapInfo Region(MapWidget map, string name)
        {
            return Regions(map).Single(p => p.FarsiName == name);
        }

        static Color Colour(MapWidget map, string province)
        {
            ItemMapInfo r = Region(map, province);
            // The sample point is 3 pixels inside the top-left corner of the region's block.
            return Picture(map).GetPixel(r.DrawX + 3, r.DrawY + 3);
        }

        /// <summary>The tint is added to the overlay's blocks of (1, 1, 1).</summary>
        static void AssertColour(Color expected, Color actual)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= 1 && Math.Abs(expected.G - actual.G) <= 1 && Math.Abs(expected.B - actual.B) <= 1, actual.ToString());
        }

        /// <summary>Whether the region has text on it (dark pixels).</summary>
        static bool Labelled(MapWidget map, string province)
        {
            ItemMapInfo r = Region(map, province);
            Bitmap picture = Picture(map);
            // The block's interior is scanned with a 2-pixel margin; any pixel with brightness
            // below 0.3 counts as text.
            for (int x = r.DrawX + 2; x < r.DrawX + r.Width - 2; x++)
                for (int y = r.DrawY + 2; y < r.DrawY + r.Height - 2; y++)
                    if (picture.GetPixel(x, y).GetBrightness() < 0.3)
                        return true;
            return false;
        }

        static Action<Form> Choose(DialogResult result)
        {
            // The selection button is pressed, then DialogResult is set, which ends the modal
            // dialog with that result.
            return f => { ((Button)f.Controls.Find("btnSelectRatio", true)[0]).PerformClick(); f.DialogResult = result; };
        }

        static void Picks(params object[] kindAndId)
        {
            // Arguments are read in kind/id pairs, so an odd count throws
            // IndexOutOfRangeException.
            for (int i = 0; i < kindAndId.Length; i += 2)
                TestDb.Exec("INSERT INTO host_picks (kind, item_id) VALUES (@p0, @p1)", kindAndId[i], kindAndId[i + 1]);
        }

        [Fact]
        public void PlainMapShowsTheMainPicture()
        {
            MapWidget map = Start();
            Assert.Equal(new Size(652, 590), Picture(map).Size);
            AssertColour(Color.FromArgb(0xE8, 0xE8, 0xE8), Colour(map, "تهران"));
            // Only regions with a Farsi name are counted, and the map has 30 of them.
            Assert.Equal(30, Regions(map).Count(r => r.FarsiName != null));
        }

        [Fact]
        public void ChosenRatioColoursAndLabelsTheProvincesByRange()
        {
            MapWidget map = Start();
            // a point one pixel past a region's block is outside every region, before and after the tints
            MapInfo info = (MapInfo)typeof(MapWidget).GetField("_MapInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(map);
            ItemMapInfo kerman = Region(map, "کرمان");
            // InArea gives -1 for a point outside every region; the same point is checked again
            // after tinting.
            Assert.Equal(-1, info.InArea(kerman.DrawX + kerman.Width, kerman.DrawY + 10));
            Picks("ratio", 5, "drilldown", 1);
            using (new Dialogs(Choose(DialogResult.OK)))
                Assert.True(map.DoConfigDialog());

            Assert.Equal(5, map.RatioId);
            Assert.Equal(1, map.DrillDownId);
            // Tehran 4.5 lies in the first range, Fars 12 in the second and Isfahan 25.25 in the
            // third.
            AssertColour(FRRangeColor.Red.ToColor(), Colour(map, "تهران"));
            AssertColour(FRRangeColor.Yellow.ToColor(), Colour(map, "فارس"));
            AssertColour(FRRangeColor.Green.ToColor(), Colour(map, "اصفهان"));
            // Gilan's 35 falls past every range and stays white but is still labelled; Kerman and
            // Yazd have no drill-down value, so they stay white and get no label.
            AssertColour(Color.White, Colour(map, "گیلان"));
            AssertColour(Color.White, Colour(map, "کرمان"));
            AssertColour(Color.White, Colour(map, "یزد"));
            Assert.True(Labelled(map, "تهران") && Labelled(map, "گیلان"));
            Assert.False(Labelled(map, "کرمان") || Labelled(map, "یزد"));
            Assert.Equal(-1, info.InArea(kerman.DrawX + kerman.Width, kerman.DrawY + 10));
        }

        [Fact]
        public void ConfigRefusesARatioWithoutRangesAndCancelPutsTheOldChoiceBack()
        {
            MapWidget map = Start();
            // Setting the ids and calling DataLoadFinished draws the old choice before the dialog
            // opens.
            map.RatioId = 5;
            map.DrillDownId = 1;
            map.DataLoadFinished();

            // The first press takes ratio 6, which has no ranges and is refused; the second takes
            // ratio 5 with drill-down 2, where Tehran's 24.5 colours it green.
            Picks("ratio", 6, "ratio", 5, "drilldown", 2);
            int ratioAfterRefusal = 0, drillDownAfterChoice = 0;
            Color tehranAfterChoice = Color.Empty;
            string[] texts;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                Button select = (Button)f.Controls.Find("btnSelectRatio", true)[0];
                select.PerformClick();
                ratioAfterRefusal = map.RatioId;
                select.PerformClick();
                drillDownAfterChoice = map.DrillDownId;
                tehranAfterChoice = Colour(map, "تهران");
                f.DialogResult = DialogResult.Cancel;
            }, f => f.Close()))
            {
                Assert.False(map.DoConfigDialog());
                texts = dialogs.Texts.ToArray();
            }
            Assert.Equal(5, ratioAfterRefusal);
            Assert.Equal(2, drillDownAfterChoice);
            AssertColour(FRRangeColor.Green.ToColor(), tehranAfterChoice);
            Assert.Contains("برای این شاخص بازه تعریف نشده است.", texts[1]);
            // Cancel restores ratio 5 with drill-down 1, so Tehran is red again.
            Assert.Equal(5, map.RatioId);
            Assert.Equal(1, map.DrillDownId);
            AssertColour(FRRangeColor.Red.ToColor(), Colour(map, "تهران"));
        }

        [Fact]
        public void ChoiceIsSavedWithTheLayoutAndRestored()
        {
            Start();
            Picks("ratio", 5, "drilldown", 1);
            // the host's way: the page configuration form's "configure widget" button
            using (new Dialogs(f =>
            {
                // Only the page form's toolbar item with the configure caption is clicked; Choose
                // then answers the widget's own dialog.
                foreach (ToolStrip bar in f.Controls.OfType<ToolStrip>())
                    foreach (ToolStripItem item in bar.Items)
                        if (item.Text == "پیکربندی ابزارک")
                            item.PerformClick();
                f.Close();
            }, Choose(DialogResult.OK)))
                _Dashboard.ManagePages();
            // Storing the layout before Start builds a new host is what lets the second widget
            // read the choice back.
            _Dashboard.StoreLayout();

            MapWidget map = Start();
            Assert.Equal(5, map.RatioId);
            Assert.Equal(1, map.DrillDownId);
            AssertColour(FRRangeColor.Yellow.ToColor(), Colour(map, "فارس"));
        }

        [Fact]
        public void RefreshRedrawsWithTheNewValues()
        {
            MapWidget map = Start();
            map.RatioId = 5;
            map.DrillDownId = 1;
            map.DataLoadFinished();
            AssertColour(FRRangeColor.Red.ToColor(), Colour(map, "تهران"));

            // P0 is Tehran; 15 falls in the second range, so it turns yellow after the refresh.
            TestDb.Exec("UPDATE host_drilldown_values SET value = 15 WHERE ratio_id = 5 AND drilldown_id = 1 AND item_id = 'P0'");
            _Dashboard.RefreshAllWidgets();
            AssertColour(FRRangeColor.Yellow.ToColor(), Colour(map, "تهران"));

            // equal values are coloured too
            TestDb.Exec("UPDATE host_drilldown_values SET value = 25 WHERE ratio_id = 5 AND drilldown_id = 1");
            _Dashboard.RefreshAllWidgets();
            AssertColour(FRRangeColor.Green.ToColor(), Colour(map, "تهران"));

            // ranges that cannot be read leave the provinces white
            TestDb.Exec("DELETE FROM host_ratios WHERE id = 5");
            // With the ratio row gone, the refresh raises a dialog, which this handler closes so
            // the refresh can return.
            using (new Dialogs(f => f.Close()))
                _Dashboard.RefreshAllWidgets();
            AssertColour(Color.White, Colour(map, "تهران"));
        }
    }
}
