/*
 * Generic data access over a MySQL server. Each instance is bound to one table name, and T's
 * public read-write properties are matched to columns by name, ignoring case. Insert and update
 * statements are built from those properties; the other methods run caller-written SQL with
 * positional @0, @1 parameters. Every method opens its own connection from
 * SQLiteDBHelper.ConnectionString, so LoadCon must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace cyriZa.DAL
{
    /// <summary>
    /// 数据访问基类：T 的公共属性按名称（不区分大小写）对应表的列
    /// </summary>
    public class WarehouseBase<T> where T : class, new()
    {
        private readonly string tableName;
        /// <summary>
        /// Computed once per closed type T and shared by all instances. Read-only and write-only
        /// properties are left out, so they are never inserted, updated or filled.
        /// </summary>
        private static readonly PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToArray();

        public WarehouseBase(string tableName)
        {
            this.tableName = tableName;
        }

        private static MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(SQLiteDBHelper.ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 语句中的 @0、@1 ... 依次取 values 的值
        /// </summary>
        private static MySqlCommand Command(string sql, MySqlConnection conn, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            // values[0] binds to @0, values[1] to @1, and so on. A null entry is sent as DBNull,
            // and a null array adds no parameters.
            for (int i = 0; values != null && i < values.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// 本对象最近一次执行的语句（GetInsert、UpdateSql）新增的行的自增 ID
        /// </summary>
        public long LastInsertedId { get; private set; }

        /// <summary>
        /// 执行语句并记下新增的 ID，返回影响行数
        /// </summary>
        private int Execute(MySqlCommand cmd)
        {
            int count = cmd.ExecuteNonQuery();
            // Overwritten on every Execute call, including UpdateSql statements that insert
            // nothing.
            LastInsertedId = cmd.LastInsertedId;
            return count;
        }

        private static bool IsKey(PropertyInfo p)
        {
            return string.Equals(p.Name, "Luid", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsEmptyKey(object value)
        {
            // null, "", 0 and "0" all count as unset; an int key of 0 reads as "0" through
            // Convert.ToString.
            return value == null || Convert.ToString(value) == "" || Convert.ToString(value) == "0";
        }

        private MySqlCommand InsertCommand(T entity, MySqlConnection conn)
        {
            // An unset Luid is dropped and left for the database to fill. For example, Luid 0 with
            // Lname "A" yields insert into t (`Lname`) values (@Lname). A set Luid is inserted as
            // given.
            List<PropertyInfo> cols = properties.Where(p => !(IsKey(p) && IsEmptyKey(p.GetValue(entity, null)))).ToList();
            MySqlCommand cmd = new MySqlCommand(string.Format("insert into {0} ({1}) values ({2})", tableName,
                string.Join(",", cols.Select(p => "`" + p.Name + "`")), string.Join(",", cols.Select(p => "@" + p.Name))), conn);
            foreach (PropertyInfo p in cols)
                cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(entity, null) ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// 新增一行，返回影响行数
        /// </summary>
        public int GetInsert(T entity)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = InsertCommand(entity, conn))
                return Execute(cmd);
        }

        /// <summary>
        /// 批量新增（同一事务）
        /// </summary>
        public int GetInsertList(List<T> entities)
        {
            // All rows share one connection and one transaction. If any insert throws, the
            // transaction is disposed without a commit and rolls back, so no row is kept.
            // LastInsertedId is not updated here.
            int count = 0;
            using (MySqlConnection conn = Open())
            using (MySqlTransaction tran = conn.BeginTransaction())
            {
                foreach (T entity in entities)
                {
                    using (MySqlCommand cmd = InsertCommand(entity, conn))
                    {
                        cmd.Transaction = tran;
                        count += cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
            return count;
        }

        /// <summary>
        /// 按 Luid 修改；IsCheck 为 true 时只改未审核（LStatus = 0）的单据
        /// </summary>
        public int GetUpdate(T entity, bool IsCheck)
        {
            // First throws when T has no property named Luid, so this method requires a key
            // property.
            PropertyInfo key = properties.First(IsKey);
            List<PropertyInfo> cols = properties.Where(p => !IsKey(p)).ToList();
            // Every non-key property is written, including ones still at their default values.
            // With IsCheck, the statement ends in where `Luid` = @Luid and LStatus = 0.
            string sql = string.Format("update {0} set {1} where `{2}` = @{2}{3}", tableName,
                string.Join(",", cols.Select(p => "`" + p.Name + "` = @" + p.Name)), key.Name, IsCheck ? " and LStatus = 0" : "");
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // Loops over all properties rather than only cols, so the key also gets its @Luid
                // parameter.
                foreach (PropertyInfo p in properties)
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(entity, null) ?? DBNull.Value);
                // Returns 0 when no row matches, for example when IsCheck is true and the row's
                // LStatus is no longer 0.
                return cmd.ExecuteNonQuery();
            }
        }

        public int GetDelete(string sql)
        {
            return UpdateSql(sql);
        }

        /// <summary>
        /// 执行语句（@0、@1 ... 为 values），返回影响行数
        /// </summary>
        public int UpdateSql(string sql, params object[] values)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(sql, conn, values))
                return Execute(cmd);
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable dataTable = new DataTable();
            using (MySqlConnection conn = Open())
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(Command(sql, conn, values)))
                adapter.Fill(dataTable);
            return dataTable;
        }

        public object GetScalar(string sql)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                return cmd.ExecuteScalar();
        }

        public List<T> FindList(string sql, params object[] values)
        {
            List<T> list = new List<T>();
            DataTable dataTable = GetDataTable(sql, values);
            // columns[i] is the property for result column i, or null when no property has that
            // name. The array stays aligned with the row's column indexes.
            PropertyInfo[] columns = dataTable.Columns.Cast<DataColumn>()
                .Select(dc => properties.FirstOrDefault(x => string.Equals(x.Name, dc.ColumnName, StringComparison.OrdinalIgnoreCase))).ToArray();
            foreach (DataRow dr in dataTable.Rows)
            {
                T entity = new T();
                for (int i = 0; i < columns.Length; i++)
                {
                    // Skipping leaves the property at the value new T() gave it.
                    if (columns[i] == null || dr[i] == DBNull.Value)
                        continue;
                    columns[i].SetValue(entity, ToType(dr[i], columns[i].PropertyType), null);
                }
                list.Add(entity);
            }
            return list;
        }

        private static object ToType(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value);
            if (type == typeof(bool) && value is string)
                return (string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
            // Remaining cases, such as a long column going into an int property, use
            // Convert.ChangeType, which throws when the value cannot convert or overflows.
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// 第一行，没有时为 null
        /// </summary>
        public T GetEntity(string sql, params object[] values)
        {
            return FindList(sql, values).FirstOrDefault();
        }

        /// <summary>
        /// 事务执行：全部成功或全部回滚；values[i] 为第 i 条语句的 @0、@1 ...
        /// </summary>
        public void SetExecuteSqlTransaction(List<string> sqls, List<object[]> values = null)
        {
            using (MySqlConnection conn = Open())
            using (MySqlTransaction tran = conn.BeginTransaction())
            {
                // When values is given, it needs an entry for every statement, matched by index.
                // If any statement throws, the commit is never reached and the transaction rolls
                // back on dispose.
                for (int i = 0; i < sqls.Count; i++)
                {
                    using (MySqlCommand cmd = Command(sqls[i], conn, values == null ? null : values[i]))
                    {
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// 保存图片：语句中的 @FileImage 为图片内容
        /// </summary>
        public int SetFileImage(string sql, byte[] image)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // Only @FileImage is bound, so any other parameter in sql stays unbound.
                cmd.Parameters.AddWithValue("@FileImage", image);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 调用存储过程；参数为 "名称,值"，名称为 out_str 的是输出参数，返回它的值
        /// </summary>
        public string GetMysqlExecuteProc(string procName, string[] parameters)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(procName, conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlParameter output = null;
                foreach (string parameter in parameters)
                {
                    // Splits at the first comma only, so "in_name,a,b" passes "a,b". An entry with
                    // no comma makes Substring throw.
                    int i = parameter.IndexOf(',');
                    string name = parameter.Substring(0, i);
                    if (name == "out_str")
                    {
                        // For out_str, the text after the comma is ignored. The value is read back
                        // as a VARCHAR of up to 100 characters.
                        output = new MySqlParameter(name, MySqlDbType.VarChar, 100) { Direction = ParameterDirection.Output };
                        cmd.Parameters.Add(output);
                    }
                    else
                        cmd.Parameters.AddWithValue(name, parameter.Substring(i + 1));
                }
                cmd.ExecuteNonQuery();
                // Returns an empty string when no out_str entry was given.
                return output == null ? "" : Convert.ToString(output.Value);
            }
        }
    }
}
