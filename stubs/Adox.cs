// 替身（stand-in）：代替 COM 组件 ADOX 的 Catalog，只有 Create：建立一个空的数据库文件（SQLite，见 OleDb.cs）。
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        public void Create(string ConnectString)
        {
            SqliteConnection.CreateFile(OleDbConnection.DataSourceOf(ConnectString));
        }
    }
}
