/*
 * Wraps a local SQLite file with static helpers. Every call opens its own connection, runs one
 * command or one transaction and disposes it, so no connection is shared between calls. Init
 * should run first; until then DbFile is the bare name, which resolves against the current
 * directory. Arguments bind in order to ? markers, and Insert builds the key/value pairs that
 * ExecuteTran consumes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace MILELOR.Cloud.POS.DAL
{
    /// <summary>
    /// 本地 SQLite 数据库；参数以 ? 按顺序传入
    /// </summary>
    public static class DbHelper
    {
        public static string DbFile = "pos.db";

        /// <summary>
        /// 打开数据库，文件不存在时按 schema.sql 新建
        /// </summary>
        public static void Init(string dbFile)
        {
            // A relative name is anchored to the program folder, so the database location does not
            // depend on the working directory.
            DbFile = Path.IsPathRooted(dbFile) ? dbFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbFile);
            // An existing file is opened as it is; the schema script runs only when the file is
            // absent, and opening the connection creates the file.
            if (File.Exists(DbFile)) return;
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            using (var con = Open())
            using (var cmd = new SqliteCommand(schema, con))
                cmd.ExecuteNonQuery();
        }

        static SqliteConnection Open()
        {
            var con = new SqliteConnection("Data Source=" + DbFile + ";Version=3;");
            con.Open();
            return con;
        }

        static SqliteCommand Command(SqliteConnection con, string sql, object[] args)
        {
            var cmd = new SqliteCommand(sql, con);
            foreach (object a in args)
                cmd.Parameters.Add(new SqliteParameter { Value = a ?? DBNull.Value });
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (var con = Open())
            using (var cmd = Command(con, sql, args))
            using (var rd = cmd.ExecuteReader())
            {
                var dt = new DataTable();
                // Load reads the whole reader before the using blocks close it.
                dt.Load(rd);
                return dt;
            }
        }

        /// <summary>
        /// 查询结果按列名填入 T 的同名属性
        /// </summary>
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            var list = new List<T>();
            DataTable dt = Query(sql, args);
            foreach (DataRow row in dt.Rows)
            {
                T t = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    // GetProperty is case-sensitive, so a column fills only a property with
                    // exactly its name. Missing or read-only properties and NULL values are
                    // skipped, which leaves the default value.
                    var p = typeof(T).GetProperty(col.ColumnName);
                    if (p == null || !p.CanWrite || row[col] is DBNull) continue;
                    // Unwrapping Nullable lets ChangeType target the underlying type; for example,
                    // an integer column fills a decimal? property through decimal.
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(t, Convert.ChangeType(row[col], type, System.Globalization.CultureInfo.InvariantCulture));
                }
                list.Add(t);
            }
            return list;
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var con = Open())
            using (var cmd = Command(con, sql, args))
                return cmd.ExecuteScalar();
        }

        public static int Execute(string sql, params object[] args)
        {
            using (var con = Open())
            using (var cmd = Command(con, sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 表的列名
        /// </summary>
        public static HashSet<string> Columns(string table)
        {
            return new HashSet<string>(Query("PRAGMA table_info(" + table + ")").Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        }

        /// <summary>
        /// cols 各列的 INSERT 语句，值由 value 按列名取
        /// </summary>
        public static KeyValuePair<string, object[]> Insert(string table, IList<string> cols, Func<string, object> value)
        {
            // For example, table t with cols [a, b] gives "INSERT INTO t (a, b) VALUES (?, ?)"
            // with the values [value("a"), value("b")].
            return new KeyValuePair<string, object[]>("INSERT INTO " + table + " (" + string.Join(", ", cols) + ") VALUES ("
                + string.Join(", ", cols.Select(c => "?")) + ")", cols.Select(value).ToArray());
        }

        /// <summary>
        /// 在一个事务中执行多条语句，任一失败全部回滚
        /// </summary>
        public static void ExecuteTran(IEnumerable<KeyValuePair<string, object[]>> sqls)
        {
            using (var con = Open())
            using (var tran = con.BeginTransaction())
            {
                foreach (var s in sqls)
                    using (var cmd = Command(con, s.Key, s.Value))
                    {
                        // Each command must join the transaction. An exception skips Commit, and
                        // disposing the uncommitted transaction rolls it back.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                tran.Commit();
            }
        }
    }
}
