// 替身（stand-in）：代替 COM 组件 JRO（Jet Replication Objects）的 JetEngine。
// 数据库文件实为 SQLite（见 OleDb.cs），压缩即 VACUUM INTO 目标文件。
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        /// <summary>
        /// 把源连接串的数据库压缩进目标连接串的文件；与 Jet 一样，目标文件已存在时失败
        /// </summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (SqliteConnection conn = OleDbConnection.OpenFile(OleDbConnection.DataSourceOf(SourceConnection)))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "VACUUM INTO @dest";
                cmd.Parameters.Add(new SqliteParameter("@dest", OleDbConnection.DataSourceOf(Destconnection)));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
