using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace AccessHelper
{
    /// <summary>
    ///     写入或更新的一个字段及其值
    /// </summary>
    public class AccessItem
    {
        public string name;
        public string val;
    }

    /// <summary>
    ///     查询或删除的一个条件：值为空时不参与筛选，fFuzzyQuery为true时模糊匹配
    /// </summary>
    public class AccessMultItems
    {
        public string name;
        public string val;
        public bool fFuzzyQuery;
    }

    /// <summary>
    ///     软件的数据库访问层。Jet/ACE(Access)在此无法运行，.mdb文件实为SQLite数据库；
    ///     psw参数保留但不使用。
    /// </summary>
    public class AccessHelp
    {
        private static SqliteConnection Open(string db)
        {
            var conn = new SqliteConnection("Data Source=" + db + ";Version=3;");
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, IList<string> vals)
        {
            var cmd = new SqliteCommand(sql, conn);
            for (var i = 0; i < vals.Count; i++) cmd.Parameters.AddWithValue("@p" + i, vals[i]);
            return cmd;
        }

        /// <summary>
        ///     由条件生成WHERE子句，值为空的条件略去，其余以AND相连
        /// </summary>
        private static string Where(AccessMultItems[] items, List<string> vals)
        {
            var conds = new List<string>();
            foreach (var item in items)
            {
                if (string.IsNullOrEmpty(item.val)) continue;
                conds.Add("[" + item.name + "]" + (item.fFuzzyQuery ? " LIKE " : " = ") + "@p" + vals.Count);
                vals.Add(item.fFuzzyQuery ? "%" + item.val + "%" : item.val);
            }

            return conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds);
        }

        private static DataSet Query(string db, string sql, List<string> vals)
        {
            var ds = new DataSet();
            try
            {
                using (var conn = Open(db))
                using (var adapter = new SqliteDataAdapter(Command(conn, sql, vals)))
                {
                    adapter.Fill(ds);
                }
            }
            catch (Exception ex)
            {
                ds = ErrorSet(ex);
            }

            return ds;
        }

        /// <summary>
        ///     数据库出错时返回的数据集：单列表，依次为错误码与错误信息
        /// </summary>
        private static DataSet ErrorSet(Exception ex)
        {
            var ds = new DataSet();
            var table = ds.Tables.Add();
            table.Columns.Add("error");
            var sqliteEx = ex as SqliteException;
            table.Rows.Add(sqliteEx != null ? sqliteEx.ErrorCode.ToString() : ex.HResult.ToString());
            table.Rows.Add(ex.Message);
            return ds;
        }

        private static int Execute(string db, string sql, List<string> vals)
        {
            try
            {
                using (var conn = Open(db))
                using (var cmd = Command(conn, sql, vals))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static string Scalar(string db, string sql, List<string> vals)
        {
            try
            {
                using (var conn = Open(db))
                using (var cmd = Command(conn, sql, vals))
                {
                    var result = cmd.ExecuteScalar();
                    return result == null || result == DBNull.Value ? "" : result.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        ///     创建数据表，数据库文件不存在时一并创建。adDate为日期时间列，其余为文本列
        /// </summary>
        public void CreateAccessTab(string db, string psw, string table, ADOX.Column[] columns)
        {
            if (!File.Exists(db)) SqliteConnection.CreateFile(db);
            var defs = new List<string>();
            foreach (var column in columns)
                defs.Add("[" + column.Name + "] " + (column.Type == ADOX.DataTypeEnum.adDate ? "DATETIME" : "TEXT"));
            Execute(db, "CREATE TABLE IF NOT EXISTS [" + table + "] (" + string.Join(", ", defs) + ")",
                new List<string>());
        }

        /// <summary>
        ///     插入一行，成功返回true
        /// </summary>
        public bool InsertNewVals(string db, string psw, string table, AccessItem[] items)
        {
            var names = new List<string>();
            var marks = new List<string>();
            var vals = new List<string>();
            foreach (var item in items)
            {
                names.Add("[" + item.name + "]");
                marks.Add("@p" + vals.Count);
                vals.Add(item.val);
            }

            return Execute(db, "INSERT INTO [" + table + "] (" + string.Join(", ", names) + ") VALUES (" +
                               string.Join(", ", marks) + ")", vals) > 0;
        }

        /// <summary>
        ///     取表中全部记录
        /// </summary>
        public DataSet GetTabAllRecord(string db, string psw, string table)
        {
            return Query(db, "SELECT * FROM [" + table + "]", new List<string>());
        }

        /// <summary>
        ///     取表中第一行某列的值，无记录或出错时返回""
        /// </summary>
        public string getFirstRowValue(string db, string psw, string table, string col)
        {
            return Scalar(db, "SELECT [" + col + "] FROM [" + table + "] LIMIT 1", new List<string>());
        }

        /// <summary>
        ///     按whereCol等于value精确查找，返回第一条记录selectCol列的值，找不到时返回""
        /// </summary>
        public string AccurateGetTabOneRecord(string db, string psw, string selectCol, string table, string whereCol,
            string value)
        {
            return Scalar(db, "SELECT [" + selectCol + "] FROM [" + table + "] WHERE [" + whereCol + "] = @p0 LIMIT 1",
                new List<string> {value});
        }

        /// <summary>
        ///     多条件查询，无有效条件时返回全部记录
        /// </summary>
        public DataSet MultCondGetTabRecord(string db, string psw, string table, AccessMultItems[] items)
        {
            var vals = new List<string>();
            return Query(db, "SELECT * FROM [" + table + "]" + Where(items, vals), vals);
        }

        /// <summary>
        ///     多条件并按时间段查询。起止时间为日期控件的显示文本，为空则不限；截止日期包含当天
        /// </summary>
        public DataSet MultCondGetTabRecordBetweenTime(string db, string psw, string table, string timeCol,
            string from, string to, AccessMultItems[] items)
        {
            var vals = new List<string>();
            var sql = "SELECT * FROM [" + table + "]" + Where(items, vals);
            try
            {
                if (from.Trim().Length > 0)
                {
                    sql += (vals.Count == 0 ? " WHERE " : " AND ") + "[" + timeCol + "] >= @p" + vals.Count;
                    vals.Add(DateTime.Parse(from, CultureInfo.CurrentCulture).Date.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                if (to.Trim().Length > 0)
                {
                    sql += (vals.Count == 0 ? " WHERE " : " AND ") + "[" + timeCol + "] < @p" + vals.Count;
                    vals.Add(DateTime.Parse(to, CultureInfo.CurrentCulture).Date.AddDays(1)
                        .ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            catch (FormatException ex)
            {
                return ErrorSet(ex);
            }

            return Query(db, sql, vals);
        }

        /// <summary>
        ///     按条件删除，删除了记录时返回true
        /// </summary>
        public bool MultCondDelTabRecord(string db, string psw, string table, AccessMultItems[] items)
        {
            var vals = new List<string>();
            return Execute(db, "DELETE FROM [" + table + "]" + Where(items, vals), vals) > 0;
        }

        /// <summary>
        ///     表中col列是否存在值为value的记录
        /// </summary>
        public bool MatchItemValue(string db, string psw, string table, string col, string value)
        {
            var count = Scalar(db, "SELECT COUNT(*) FROM [" + table + "] WHERE [" + col + "] = @p0",
                new List<string> {value});
            return count != "" && count != "0";
        }

        /// <summary>
        ///     按keyCol等于keyValue更新各字段，更新了记录时返回true
        /// </summary>
        public bool UpdateValue(string db, string psw, string table, string keyCol, string keyValue,
            AccessItem[] items)
        {
            var sets = new List<string>();
            var vals = new List<string>();
            foreach (var item in items)
            {
                sets.Add("[" + item.name + "] = @p" + vals.Count);
                vals.Add(item.val);
            }

            vals.Add(keyValue);
            return Execute(db, "UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE [" + keyCol +
                               "] = @p" + (vals.Count - 1), vals) > 0;
        }
    }
}
