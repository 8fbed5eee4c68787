/*
 * Each test gets its own SQLite database file in the temp directory, built by running the site's
 * schema script, and can run business objects or raw SQL against it. The constructor must run
 * first because it sets Path. Both the connection string handed to business sessions and the
 * direct connection opened in Sql point at that file.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using RALVIBEX.Bll.Base;
using RALVIBEX.Dal.Base;
using RALVIBEX.Data;

namespace RALVIBEX.Tests
{
    /// <summary>
    /// 每个测试一个由站点结构文件新建的数据库
    /// </summary>
    public class Db
    {
        public readonly string Path;

        public Db()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent directories from the base directory until one holds the schema script;
            // the trailing slash is trimmed so GetDirectoryName moves up a level.
            while (!File.Exists(System.IO.Path.Combine(dir, "RALVIBEX.Web/App_Data/MyData.sql")))
                dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
            // A GUID in "N" format gives each instance a distinct file name.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
            SqliteConnection.CreateFile(Path);
            // The whole script goes through Sql as a single command text.
            Sql(File.ReadAllText(System.IO.Path.Combine(dir, "RALVIBEX.Web/App_Data/MyData.sql")));
        }

        public string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path; }
        }

        /// <summary>
        /// 像页面一样运行业务对象，只是会话指向本测试的数据库
        /// </summary>
        public T Run<T>(T business, bool isTran = false) where T : BusinessAdapter
        {
            DataSession session = new DataSession(CommonBase.Driver);
            session.ConnectionString = ConnectionString;
            // Swapping in this session before RunBusiness is what points the business object at
            // this test's file instead of the site's database.
            business.DataUnit = session;
            business.RunBusiness(isTran);
            return business;
        }

        public object Sql(string sql)
        {
            // Every call opens and disposes its own connection, and returns the first column of
            // the first row, or null when the SQL returns no rows.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                    return cmd.ExecuteScalar();
            }
        }
    }
}
