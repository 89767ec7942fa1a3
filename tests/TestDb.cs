using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Test data through the SQL Server stand-in (LANLAFEN_WORKSPACE); values go as @p0, @p1, ...
    /// </summary>
    public static class TestDb
    {
        public static string ConnectionString
        {
            get { return Environment.GetEnvironmentVariable("LANLAFEN_WORKSPACE").Replace("Provider=SQLOLEDB;", ""); }
        }

        static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static int Exec(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs a call opens, in the order they open: each new modal form is
    /// handed to the next action (e.g. f => f.DialogResult = DialogResult.Yes). Dispose checks that
    /// every action ran.
    /// </summary>
    public class Dialogs : IDisposable
    {
        readonly Queue<Action<Form>> _Actions;
        readonly List<Form> _Seen = new List<Form>();
        readonly Timer _Timer = new Timer();
        public readonly List<string> Texts = new List<string>();
        int _Unexpected;
        Exception _Error;

        public Dialogs(params Action<Form>[] actions)
        {
            _Actions = new Queue<Action<Form>>(actions);
            _Timer.Interval = 100;
            _Timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (!f.Modal || !f.Visible || _Seen.Contains(f))
                        continue;
                    _Seen.Add(f);
                    Texts.Add(f.Text + ": " + AllText(f));
                    if (_Actions.Count == 0)
                    {
                        // an unexpected dialog is cancelled, so that the test fails rather than hangs
                        _Unexpected++;
                        f.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    // run outside Tick, so that the timer goes on answering the dialogs this one opens
                    Action<Form> action = _Actions.Dequeue();
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        try { action(f); }
                        catch (Exception ex) { _Error = _Error ?? ex; f.DialogResult = DialogResult.Cancel; }
                    });
                }
            };
            _Timer.Start();
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        static string AllText(Control c)
        {
            string s = "";
            foreach (Control child in c.Controls)
                s += child.Text + " " + AllText(child);
            return s;
        }

        public void Dispose()
        {
            _Timer.Dispose();
            if (_Error != null)
                throw new Exception("a dialog action failed", _Error);
            if (_Actions.Count != 0 || _Unexpected != 0)
                throw new Exception(_Actions.Count + " dialog(s) did not open, " + _Unexpected + " unexpected; seen: " + string.Join(" | ", Texts));
        }

        /// <summary>Lets queued work (widget loading, timers) run for up to the given time, or until done() holds.</summary>
        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
