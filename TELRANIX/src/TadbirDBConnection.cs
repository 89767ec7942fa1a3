/*
 * Runs stored procedures on the host workspace's SQL Server database and returns their rows as a
 * DataTable whose text has been converted by RenvolioStringUtility. One static SqlConnection is
 * shared by all callers and reused until the host's connection string changes or Disconnect
 * disposes it. RetrieveSPRecords builds an EXEC statement with positional parameters, fills a
 * table through Connection, then copies that table while converting column captions and string
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace TELRANIX
{
    public class TadbirDBConnection
    {
        static string _ConnectionStr
        {
            get
            {
                StringBuilder sb = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(sb);
                // Substring drops exactly the prefix's length of leading characters without
                // checking what they are, and a string shorter than the prefix makes it throw.
                return sb.ToString().Trim().Substring("Provider=SQLOLEDB;".Length);
            }
        }

        /// <summary>
        /// This is evaluated once when the type initializes, so unlike Connection it does not pick
        /// up later workspace changes.
        /// </summary>
        public static string ConnectionString = _ConnectionStr;

        static SqlConnection _Connection = null;
        static string _CachedConnectionStr = string.Empty;
        public static SqlConnection Connection
        {
            get
            {
                if (_Connection != null)
                {
                    // Each read of _ConnectionStr asks the host again, so a changed workspace
                    // disposes the old connection and a new one is opened below.
                    if (_CachedConnectionStr == _ConnectionStr)
                        return _Connection;
                    _Connection.Dispose();
                    _Connection = null;
                }

                _CachedConnectionStr = _ConnectionStr;

                try
                {
                    _Connection = new SqlConnection(_CachedConnectionStr);
                    _Connection.Open();
                }
                catch(Exception ex)
                {
                    // The caller gets null after the message box, and since _Connection is null
                    // again the next access retries the open.
                    if (_Connection != null)
                    {
                        _Connection.Dispose();
                        _Connection = null;
                    }
                    MessageBox.Show(ex.ToString());
                    return null;                    
                }

                return _Connection;
            }
        }

        public static DataTable RetrieveSPRecords(string SPName, string[] ParamNames, string[] ParamValues, out Exception expRun, out TimeSpan dtTimeSpan)
        {
            dtTimeSpan = TimeSpan.Zero;

            if (ParamNames.Length != ParamValues.Length)
            {
                expRun = new Exception("تعداد نامهای پارامترها با تعداد  مقادیر ارائه شده یکسان نیست.");
                return null;
            }

            foreach (string paramName in ParamNames)
            {
                // Names are spliced into the SQL text, so each must look like an identifier:
                // "@UserId" passes, while "UserId" or "@a b" is rejected.
                if (paramName == null || !Regex.IsMatch(paramName, @"^@[\p{L}_@#][\p{L}\p{Mn}\p{Nd}_@#$]*$"))
                {
                    expRun = new Exception("Invalid parameter name: " + paramName);
                    return null;
                }
            }

            // The procedure name is bracket-quoted with any ] doubled, and values travel only as
            // @p0, @p1 and so on. For example, SPName "Rep" with names {"@A","@B"} gives EXEC
            // [dbo].[Rep], then "@A = @p0, " and "@B = @p1" on separate lines.
            string Query = string.Format("EXEC [dbo].[{0}]", SPName.Replace("]", "]]"));
            for (int i = 0; i < ParamNames.Length; i++)
            {
                if (i > 0)
                    Query += ", ";

                Query += Environment.NewLine;
                Query += string.Format("{0} = @p{1}", ParamNames[i], i);
            }

            SqlDataAdapter adapter = new SqlDataAdapter(Query, Connection);
            using (adapter)
            {
                for (int i = 0; i < ParamValues.Length; i++)
                {
                    // Every value is sent as VarChar, and null becomes an empty string, so the
                    // procedure never receives NULL.
                    SqlParameter param = new SqlParameter("@p" + i, SqlDbType.VarChar);
                    param.Value = ParamValues[i] ?? string.Empty;
                    adapter.SelectCommand.Parameters.Add(param);
                }

                DataTable resultTable = new DataTable();

                DateTime dtStart, dtEnd;
                try
                {
                    dtStart = DateTime.Now;
                    adapter.Fill(resultTable);
                    dtEnd = DateTime.Now;

                    dtTimeSpan = dtEnd - dtStart;
                }
                catch (Exception ex)
                {
                    // Failures, including a null Connection left by a failed open, come back
                    // through expRun instead of being thrown.
                    expRun = ex;
                    return null;
                }

                expRun = null;

                DataTable resultTable2 = new DataTable();

                foreach (DataColumn dc in resultTable.Columns)
                {
                    // The converted caption becomes the new column's name.
                    DataColumn newDc = new DataColumn(FromRenvolio(dc.Caption), dc.DataType, dc.Expression);
                    resultTable2.Columns.Add(newDc);
                }


                foreach (DataRow dr in resultTable.Rows)
                {
                    DataRow newDr = resultTable2.NewRow();
                    List<object> lstItemArrayObjs = new List<object>();

                    foreach (object itemArrayObj in dr.ItemArray)
                    {
                        // Only string cells are converted, while DBNull, numbers and dates are
                        // copied unchanged.
                        if (itemArrayObj is string)
                        {
                            if (itemArrayObj == null)
                                lstItemArrayObjs.Add(string.Empty);
                            else
                                lstItemArrayObjs.Add(FromRenvolio(itemArrayObj.ToString()));
                        }
                        else
                            lstItemArrayObjs.Add(itemArrayObj);
                    }

                    newDr.ItemArray = lstItemArrayObjs.ToArray();
                    resultTable2.Rows.Add(newDr);
                }

                return resultTable2;
            }
        }

        /// <summary>
        /// Returns true only when a connection was disposed, and the next Connection access opens a
        /// fresh one.
        /// </summary>
        public static bool Disconnect()
        {
            if (_Connection != null)
            {
                _Connection.Dispose();
                _Connection = null;
                return true;
            }

            return false;
        }

        static string FromRenvolio(string strInput)
        {
            return RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strInput);
        }
    }
}
