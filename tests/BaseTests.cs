/*
 * Checks the shared plugin helpers without a running host: conversion between legacy visual-order
 * text and logical Unicode, Shamsi calendar lookups, the message box and the plugin about form.
 * ShowAndRead drives the modal message box by polling open forms from a WinForms timer while Show
 * blocks. The about form is shown modeless, and its labels are read after one DoEvents.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using RenvolioStringUtility;
using TadbirDataModel;
using TELRANIX.CPConverter;
using Xunit;

namespace Tests
{
    public class BaseTests
    {
        static readonly string NL = Environment.NewLine;

        // Host legacy bytes (177, 132, 185, 130 are the Persian digits 1, 4, 0, 2) as the host hands them over.
        static string LegacyDigits(params byte[] bytes)
        {
            // Decodes through code page 1256, so the test string holds the same characters that
            // the host's bytes would give.
            return Encoding.GetEncoding(1256).GetString(bytes);
        }

        /// <summary>
        /// The two Persian words swap places and each is read back to front, the Arabic yeh of the
        /// legacy text comes out as the Persian yeh, and the Latin word and the number keep their
        /// left-to-right order.
        /// </summary>
        [Fact]
        public void RTLStringTurnsLegacyLineWithLatinWordAndDigitsIntoLogicalOrder()
        {
            // Legacy visual order: the line reads left to right as shown on screen.
            Assert.Equal("سلام ABC 123 دنیا", Direction.GetRTLString("ايند ABC 123 مالس"));
        }

        [Fact]
        public void RTLStringConvertsEachLineAndPersianDigits()
        {
            string legacy = "لاير 12,500 غلبم" + NL + LegacyDigits(177, 132, 185, 130) + " لاس";
            // Each line is turned on its own and the newline is kept; in the second line the
            // legacy digit bytes become Persian digits that follow the word.
            Assert.Equal("مبلغ 12,500 ریال" + NL + "سال ۱۴۰۲", Direction.GetRTLString(legacy));
        }

        [Fact]
        public void LTRStringGivesLegacyVisualOrder()
        {
            string unicode = "سلام ABC 123 دوست" + NL + "سال ۱۴۰۲";
            Assert.Equal("تسود ABC 123 مالس" + NL + LegacyDigits(177, 132, 185, 130) + " لاس", Direction.GetLTRString(unicode));
        }

        [Fact]
        public void ConverterMapsPersianDigitsToTheirLegacyBytes()
        {
            RenvolioConverter converter = new RenvolioConverter();
            byte[] legacy = converter.UnicodeToRenvolio("سال ۱۴۰۲");
            // The converter keeps logical order with one byte per character, so "سال " fills bytes
            // 0 to 3 and the digits start at index 4.
            Assert.Equal(new byte[] { 177, 132, 185, 130 }, legacy.Skip(4).ToArray());
            Assert.Equal("سال ۱۴۰۲", converter.RenvolioToUnicode(legacy));
        }

        [Fact]
        public void ShamsiDate()
        {
            // Without the second argument the date comes back wrapped in single quotes; false
            // gives the bare date. 2024-03-19 is the last day of 1402.
            Assert.Equal("'1402/01/01'", TELRANIXDateConvertor.ToShamsi("2023-03-21"));
            Assert.Equal("1402/12/29", TELRANIXDateConvertor.ToShamsi("2024-03-19", false));
        }

        [Fact]
        public void ShamsiMonthSeasonAndWeek()
        {
            Assert.Equal("اردیبهشت", TELRANIXDateConvertor.GetMonthName("2023-05-01"));
            // 2023-06-22 is the first day of Tir, so it already counts as summer.
            Assert.Equal("تابستان", TELRANIXDateConvertor.GetSeasonName("2023-06-22"));
            // 1402/01/01 is a Tuesday; weeks start on Saturday, so 2023-03-25 opens week 2.
            Assert.Equal(1, TELRANIXDateConvertor.GetWeekOfYear("2023-03-24"));
            Assert.Equal(2, TELRANIXDateConvertor.GetWeekOfYear("2023-03-25"));
        }

        // Shows the box, reads what is on screen from a timer, then clicks the named button.
        static DialogResult ShowAndRead(Func<DialogResult> show, string click, out string caption, out string message, out string[] buttons)
        {
            // Lambdas cannot capture out parameters, so the tick writes these locals and they are
            // copied out after show returns.
            string c = null, m = null;
            string[] b = null;
            // A WinForms timer ticks on the UI thread, and the modal loop inside show keeps
            // pumping messages, so the tick runs while the box is open; the timer starts first
            // because show blocks.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<LanlafenMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                // Stopped before the click, so the box is read and answered only once.
                timer.Stop();
                c = box.Text;
                m = box.Controls["labMessage"].Text;
                // Only visible buttons are taken, and they are sorted so that the assertion does
                // not depend on layout order.
                b = box.Controls.OfType<Button>().Where(x => x.Visible).Select(x => x.Text).OrderBy(x => x).ToArray();
                ((Button)box.Controls[click]).PerformClick();
            };
            timer.Start();
            DialogResult result = show();
            timer.Dispose();
            caption = c;
            message = m;
            buttons = b;
            return result;
        }

        [Fact]
        public void MessageBoxShowsCaptionMessageAndButtons()
        {
            DialogResult result = ShowAndRead(() => LanlafenMessageBox.Show("صفحه حذف شود؟", "حذف صفحه", MessageBoxButtons.YesNo),
                "butCancel", out string caption, out string message, out string[] buttons);
            Assert.Equal("حذف صفحه", caption);
            Assert.Equal("صفحه حذف شود؟", message);
            Assert.Equal(new[] { "بله", "خیر" }, buttons);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void MessageBoxWithoutCaptionShowsErrorCaptionAndOK()
        {
            DialogResult result = ShowAndRead(() => LanlafenMessageBox.Show("خطا در ذخیره"),
                "butOK", out string caption, out string message, out string[] buttons);
            Assert.Equal("خطا", caption);
            Assert.Equal(new[] { "تایید" }, buttons);
            Assert.Equal(DialogResult.OK, result);
        }

        /// <summary>
        /// Only the name and the description come from the plugin; the version is expected from the
        /// assembly that holds the plugin type.
        /// </summary>
        class TestPlugin : ILanlafenPluginInterface
        {
            public string GetPluginName() { return "تقویم"; }
            public string GetPluginDescription() { return "نمایش تاریخ روز"; }
        }

        [Fact]
        public void AboutFormShowsPluginNameDescriptionAndVersion()
        {
            using (PluginAboutForm form = new PluginAboutForm(new TestPlugin()))
            {
                form.Show();
                // Lets the shown form handle its pending load messages before the labels are read.
                Application.DoEvents();
                Assert.Equal("تقویم", form.Controls["lblPluginName"].Text);
                Assert.Equal("نمایش تاریخ روز", form.Controls["lblPluginDescription"].Text);
                Assert.Equal(typeof(TestPlugin).Assembly.GetName().Version.ToString(), form.Controls["lblPluginVersion"].Text);
                form.Close();
            }
        }
    }
}
