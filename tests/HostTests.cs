/*
 * Reads host data through LanlafenAPI and stores plugin options through PluginSettings and
 * LanlafenAPIExtender. HostSql writes rows straight into the host's tables through psql before
 * each read. The option tests write under a per-run prefix, so values left by earlier runs stay
 * out of the way. The Latin-mode read runs in a fresh AppDomain with LANLAFEN_LATIN set, and its
 * result comes back through the domain's data.
 */
using System;
using System.Diagnostics;
using System.Text;
using DotNetPluginCommon;
using Xunit;

namespace Tests
{
    public class HostTests
    {
        // Puts host data into the host stand-in's tables, as the host keeps it.
        internal static void HostSql(string sql)
        {
            // ON_ERROR_STOP makes psql quit with a nonzero exit code on the first failing
            // statement, and the assertion below turns that into a test failure; the database
            // comes from LANLAFEN_PG.
            ProcessStartInfo psi = new ProcessStartInfo("psql", "-q -v ON_ERROR_STOP=1 -d \"" + Environment.GetEnvironmentVariable("LANLAFEN_PG") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            using (Process psql = Process.Start(psi))
            {
                psql.StandardInput.WriteLine(sql);
                // Closing input ends the script; without it psql waits for more and WaitForExit
                // does not return.
                psql.StandardInput.Close();
                psql.WaitForExit();
                Assert.Equal(0, psql.ExitCode);
            }
        }

        class Settings : PluginSettings
        {
            /// <summary>
            /// UserLevel is shared static state that picks user or global scope, so each call sets
            /// it right before use.
            /// </summary>
            public static void Write(string name, string value, bool user) { UserLevel = user; UpdateUnicodeOptionValue(name, value); }
            public static string Read(string name, bool user) { UserLevel = user; return GetUnicodeStringOptionValue(name); }
        }

        /// <summary>
        /// A fresh GUID per run keeps the option names apart from values left by earlier runs, and
        /// the null checks below rely on that.
        /// </summary>
        static readonly string Prefix = "HostTests." + Guid.NewGuid().ToString("N") + ".";

        [Fact]
        public void RatioNameFromHostReadsAsPersianText()
        {
            // "پرگار ۱۴" as the host gives it in Persian mode: legacy bytes in visual order.
            HostSql("INSERT INTO dbo.host_ratios VALUES (9101, '\\xb18420d1c790d181', 0, 1) ON CONFLICT (id) DO UPDATE SET name = EXCLUDED.name");
            StringBuilder name = new StringBuilder(256);

            Assert.False(LanlafenAPI.IsLanlafenInLatinMode());
            // The buffer receives legacy text, as the last assertion shows by matching it with
            // GetRenvolioString of the same name.
            Assert.True(LanlafenAPI.GetFRatioNameFromId(9101, name));
            Assert.Equal("پرگار ۱۴", RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(name.ToString()));
            Assert.Equal(name.ToString(), RenvolioStringUtility.RenvolioStringUtility.GetRenvolioString("پرگار ۱۴"));
        }

        [Fact]
        public void PluginSettingsKeepUserAndGlobalValuesApart()
        {
            PluginSettings.OptionsPrefix = Prefix;
            Settings.Write("Title", "داشبورد من", true);
            // A user-level write leaves the global value unset.
            Assert.Null(Settings.Read("Title", false));

            Settings.Write("Title", "شرکت", false);
            // A later global write does not touch the user value.
            Assert.Equal("داشبورد من", Settings.Read("Title", true));
            Assert.Equal("شرکت", Settings.Read("Title", false));
        }

        [Fact]
        public void PluginSettingsAppendToUserAndGlobalLists()
        {
            string name = Prefix + "Sources";
            LanlafenAPIExtender.UnicodeAppendOptionValue(name, "الف", true);
            LanlafenAPIExtender.UnicodeAppendOptionValue(name, "ب", true);
            LanlafenAPIExtender.UnicodeAppendOptionValue(name, "ج", false);

            Assert.Equal("الف", LanlafenAPIExtender.UnicodeGetOptionValueAt(name, true, 0));
            Assert.Equal("ب", LanlafenAPIExtender.UnicodeGetOptionValueAt(name, true, 1));
            // Each scope keeps its own list, and an index past the end gives null.
            Assert.Null(LanlafenAPIExtender.UnicodeGetOptionValueAt(name, true, 2));
            Assert.Equal("ج", LanlafenAPIExtender.UnicodeGetOptionValueAt(name, false, 0));
            Assert.Null(LanlafenAPIExtender.UnicodeGetOptionValueAt(name, false, 1));
        }
    }

    [CollectionDefinition("Latin mode", DisableParallelization = true)]
    public class LatinModeCollection { }

    // The host's mode is read once per AppDomain, so Latin mode runs in one of its own, alone.
    [Collection("Latin mode")]
    public class HostLatinTests
    {
        [Fact]
        public void RatioNameFromHostReadsAsPersianTextInLatinMode()
        {
            // "پرگار يك ۱۴" as the Latin-mode host gives it: legacy bytes in the converter's order.
            HostTests.HostSql("INSERT INTO dbo.host_ratios VALUES (9102, '\\x81d190c7d120eddf20b184', 0, 1) ON CONFLICT (id) DO UPDATE SET name = EXCLUDED.name");
            string mode = Environment.GetEnvironmentVariable("LANLAFEN_LATIN");
            // The new domain copies this domain's setup, so it loads the same assemblies;
            // environment variables belong to the process, so the value set next is seen inside
            // it.
            AppDomain domain = AppDomain.CreateDomain("Latin", null, AppDomain.CurrentDomain.SetupInformation);
            Environment.SetEnvironmentVariable("LANLAFEN_LATIN", "1");
            try
            {
                domain.DoCallBack(ReadRatioName);
                Assert.Equal("پرگار یک ۱۴", domain.GetData("name"));
            }
            finally
            {
                // Setting null removes the variable again when it was unset before.
                Environment.SetEnvironmentVariable("LANLAFEN_LATIN", mode);
                AppDomain.Unload(domain);
            }
        }

        static void ReadRatioName()
        {
            StringBuilder name = new StringBuilder(256);
            LanlafenAPI.GetFRatioNameFromId(9102, name);
            // The result goes back as domain data, which the caller reads with GetData.
            AppDomain.CurrentDomain.SetData("name", RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(name.ToString()));
        }
    }
}
