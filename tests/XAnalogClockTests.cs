/*
 * Tests the analog clock widget from outside, driving it the way the dashboard does. One test sets
 * a time zone, finishes loading, then reads the hour, minute and second scales and the label of
 * the private gauge against the zone's current time. Another runs the config dialog through
 * Dialogs, once cancelling and once confirming the same edits. A third writes the settings to a
 * page widget row through WidgetSerializer and reads them into a new clock.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using TELRANIX;
using Xunit;
using Clock = XAnalogClock.XAnalogClock;

namespace Tests
{
    /// <summary>
    /// The analog clock widget (009) as the dashboard runs it: constructed, loaded, configured
    /// through its dialog, serialized into its page widget row and read back.
    /// </summary>
    public class XAnalogClockTests
    {
        /// <summary>
        /// Reads the private gauge field by reflection, so renaming that field breaks every test
        /// that uses it.
        /// </summary>
        static CircularGauge Gauge(Clock c)
        {
            return (CircularGauge)typeof(Clock).GetField("circularGauge1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
        }

        static Control Find(Control c, string name)
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return c.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowsTheTimeOfTheChosenZoneAndTicks()
        {
            using (Clock c = new Clock())
            {
                c.TimeZone = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tokyo");
                c.CheckName = 1;
                c.DataLoadFinished();
                DateTime tokyo = TimeZoneInfo.ConvertTime(DateTime.UtcNow, c.TimeZone);
                CircularGauge g = Gauge(c);
                // Hour hand runs 0–12 with fractional minutes: 14:30 gives 2 + 30/60 = 2.5,
                // checked to one decimal place.
                Assert.Equal(tokyo.Hour % 12 + tokyo.Minute / 60F, g.Scales[0].Value, 1);
                Assert.Equal(tokyo.Minute, (int)g.Scales[1].Value);
                Assert.Equal(c.TimeZone.DisplayName, g.Labels[0].Text);

                // The second hand must move on its own, so the test polls until its value changes
                // rather than asserting right away.
                float second = g.Scales[2].Value;
                Dialogs.Pump(2500, () => g.Scales[2].Value != second);
                Assert.NotEqual(second, g.Scales[2].Value);
            }
        }

        [Fact]
        public void ConfigDialogSetsZoneNameAndBackgroundAndCancelPutsThemBack()
        {
            using (Clock c = new Clock())
            {
                c.DataLoadFinished();
                TimeZoneInfo zone = c.TimeZone;
                Action<Form> change = f =>
                {
                    ((ComboBox)Find(f, "cmbTimeZone")).SelectedItem = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tehran").DisplayName;
                    ((CheckBox)Find(f, "chkName")).Checked = true;
                    ((ComboBox)Find(f, "cmbBackgroundStyle")).SelectedIndex = 0;
                };
                using (new Dialogs(f => { change(f); ((Button)Find(f, "btnCancel")).PerformClick(); }))
                    Assert.False(c.DoConfigDialog());
                // After Cancel every setting must still hold its loaded value, including the
                // background of (BackgroundLayerShapeType)56.
                Assert.Same(zone, c.TimeZone);
                Assert.Equal(0, c.CheckName);
                Assert.Equal((BackgroundLayerShapeType)56, c.BkDesignClock);

                using (new Dialogs(f => { change(f); ((Button)Find(f, "btnOK")).PerformClick(); }))
                    Assert.True(c.DoConfigDialog());
                // The zone is compared by offset, not by instance, since the combo selects it by
                // display name.
                Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("Asia/Tehran").BaseUtcOffset, c.TimeZone.BaseUtcOffset);
                Assert.Equal(1, c.CheckName);
                Assert.Equal(BackgroundLayerShapeType.Layered, c.BkDesignClock);
                Assert.Equal(c.TimeZone.DisplayName, Gauge(c).Labels[0].Text);
            }
        }

        [Fact]
        public void SettingsAreSavedWithTheLayoutAndRestored()
        {
            // Deleting first lets reruns start from an empty row with the fixed Id that both
            // clocks point at.
            TestDb.Exec("DELETE FROM __DashboardPageWidget__ WHERE Id = 9301");
            TestDb.Exec("INSERT INTO __DashboardPageWidget__ (Id, PageId, WidgetClassName) VALUES (9301, 9301, 'XAnalogClock.XAnalogClock')");
            using (Clock c = new Clock())
            {
                c.PageWidgetId = 9301;
                c.TimeZone = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
                c.CheckName = 1;
                c.BkDesignClock = (BackgroundLayerShapeType)193;
                Assert.True(WidgetSerializer.SerializeWidget(c));
            }
            // A fresh clock ensures the checked values can only come from the stored row, loaded
            // between BeginLoadData and DataLoadFinished.
            using (Clock c = new Clock())
            {
                c.PageWidgetId = 9301;
                c.BeginLoadData();
                Assert.True(WidgetSerializer.DeserializeWidget(c));
                c.DataLoadFinished();
                Assert.Equal("America/New_York", c.TimeZone.Id);
                Assert.Equal(1, c.CheckName);
                Assert.Equal((BackgroundLayerShapeType)193, c.BkDesignClock);
            }
        }
    }
}
