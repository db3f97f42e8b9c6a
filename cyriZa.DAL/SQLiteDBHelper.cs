/*
 * Keeps a local SQLite file beside the executable that holds the server connection string and the
 * last login name. Open creates the file and both tables on first use and seeds the default
 * connection string. LoadCon copies that string into ConnectionString, which WarehouseBase reads
 * for every server connection. Each method opens and disposes its own connection.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace cyriZa.DAL
{
    /// <summary>
    /// 本地配置库（SQLite 文件 config.db，程序目录）：lt_connStr 服务器连接串，lt_Users 上次登录的用户名
    /// </summary>
    public static class SQLiteDBHelper
    {
        /// <summary>
        /// 本机数据库服务器（db/start-db.sh 启动的）
        /// </summary>
        const string DefaultConnStr = "Server=127.0.0.1;Port=3406;User ID=root;Password=;Database=cyriza";

        internal static string ConnectionString;

        static SQLiteDBHelper()
        {
            // The static constructor runs before any member is first used, so the native SQLite
            // provider is initialized before any connection opens.
            SQLitePCL.Batteries_V2.Init();
        }

        static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.db"); }
        }

        static SqliteConnection Open()
        {
            // Checked before the connection opens, because opening it creates a missing file.
            bool isNew = !File.Exists(FilePath);
            SqliteConnection conn = new SqliteConnection("Data Source=" + FilePath);
            conn.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = new SqliteCommand("create table lt_connStr (Lstr text); create table lt_Users (Lname text); insert into lt_connStr (Lstr) values (@Lstr)", conn))
                {
                    cmd.Parameters.AddWithValue("@Lstr", DefaultConnStr);
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        /// <summary>
        /// 读取服务器连接串，供 WarehouseBase 使用
        /// </summary>
        public static void LoadCon()
        {
            // ExecuteScalar yields null when the table has no row, and Convert.ToString turns that
            // null into an empty string.
            ConnectionString = Convert.ToString(GetSC("select Lstr from lt_connStr"));
        }

        public static object GetSC(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                return cmd.ExecuteScalar();
        }

        public static int IUData(string sql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                return cmd.ExecuteNonQuery();
        }
    }
}
