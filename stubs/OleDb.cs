// 替身（stand-in）：代替 System.Data.OleDb 与 Microsoft Jet 4.0 引擎。
// Mono 的 OleDb 未实现，本机也没有 Jet。这里的 OleDbConnection/OleDbCommand/OleDbDataAdapter/
// OleDbParameter 通过 Mono.Data.Sqlite 操作 "Data Source" 指向的文件（该 .mdb 实为 SQLite 数据库）。
// 编译进 RALVIBEX.Data，本地类型优先（CS0436），SqlDriver 因而不变。
// 运行前把 Access SQL 中 SQLite 读法不同之处改写：SELECT TOP n → LIMIT n，文本的 + 连接 → ||。
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDbConnection
    {
        private string mConnectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public string ConnectionString
        {
            get { return mConnectionString; }
            set { mConnectionString = value; }
        }

        /// <summary>
        /// Jet 连接串中 Data Source 指向的数据库文件
        /// </summary>
        internal static string DataSourceOf(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            return b.ContainsKey("Data Source") ? b["Data Source"].ToString() : "";
        }

        internal static SqliteConnection OpenFile(string path)
        {
            // 与 Jet 一样，数据库文件不存在时打开失败
            if (!File.Exists(path))
                throw new FileNotFoundException("找不到数据库文件", path);
            SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3");
            conn.Open();
            return conn;
        }

        public void Open()
        {
            // A missing file throws FileNotFoundException in this stub, whereas System.Data.OleDb
            // reports a failed open as an OleDbException.
            Inner = OpenFile(DataSourceOf(mConnectionString));
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner.Dispose();
                Inner = null;
            }
        }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public IDbTransaction BeginTransaction()
        {
            // On a connection that was never opened, Inner is null and this throws
            // NullReferenceException; System.Data.OleDb throws InvalidOperationException instead.
            return Inner.BeginTransaction();
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            return Inner.BeginTransaction(il);
        }

        public IDbCommand CreateCommand()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this;
            return cmd;
        }

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public int ConnectionTimeout
        {
            get { return 15; }
        }

        public string Database
        {
            get { return ""; }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbParameter : DbParameter
    {
        private string mName = "";
        private object mValue;
        private ParameterDirection mDirection = ParameterDirection.Input;
        private DbType mDbType = DbType.Object;

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            mName = name;
            mValue = value;
        }

        public override string ParameterName { get { return mName; } set { mName = value; } }
        public override object Value { get { return mValue; } set { mValue = value; } }
        public override ParameterDirection Direction { get { return mDirection; } set { mDirection = value; } }
        public override DbType DbType { get { return mDbType; } set { mDbType = value; } }
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override void ResetDbType() { mDbType = DbType.Object; }
    }

    public class OleDbParameterCollection : ArrayList, IDataParameterCollection
    {
        public object this[string parameterName]
        {
            get { return this[IndexOf(parameterName)]; }
            set { this[IndexOf(parameterName)] = value; }
        }

        public bool Contains(string parameterName)
        {
            return IndexOf(parameterName) >= 0;
        }

        public int IndexOf(string parameterName)
        {
            for (int i = 0; i < Count; i++)
            {
                if (((IDataParameter)this[i]).ParameterName == parameterName)
                    return i;
            }
            return -1;
        }

        public void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }
    }

    public class OleDbCommand : IDbCommand
    {
        private OleDbParameterCollection mParameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandText = "";
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.None;
        }

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }

        public IDataParameterCollection Parameters
        {
            get { return mParameters; }
        }

        /// <summary>
        /// 把 Access SQL 改成 SQLite 的写法
        /// </summary>
        private static string ToSqlite(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            // '%'+@Title+'%' → '%'||@Title||'%'
            return Regex.Replace(sql, @"'\s*\+|\+\s*'", delegate(Match m) { return m.Value.Replace("+", "||"); });
        }

        private SqliteCommand Build()
        {
            OleDbConnection conn = (OleDbConnection)Connection;
            SqliteCommand cmd = conn.Inner.CreateCommand();
            cmd.CommandText = ToSqlite(CommandText);
            cmd.CommandTimeout = CommandTimeout;
            if (Transaction != null)
                cmd.Transaction = (SqliteTransaction)Transaction;
            // 参数按名称绑定；语句中没有出现的参数不绑定
            foreach (IDataParameter p in mParameters)
            {
                // System.Data.OleDb ignores parameter names and binds by position, so there the
                // order of Parameters matters; this stub matches by name and drops parameters
                // whose names do not appear in the text.
                if (!Regex.IsMatch(cmd.CommandText, Regex.Escape(p.ParameterName) + @"\b"))
                    continue;
                object v = p.Value == null ? DBNull.Value : p.Value;
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, v));
            }
            return cmd;
        }

        public IDataReader ExecuteReader()
        {
            return Build().ExecuteReader();
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return Build().ExecuteReader(behavior);
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public IDbDataParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>
        /// Prepare and Cancel do nothing in this stub, while OleDbCommand prepares the statement or
        /// tries to cancel it.
        /// </summary>
        public void Prepare()
        {
        }

        public void Cancel()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 由 DbDataAdapter 从任意 IDbCommand 填充
    /// </summary>
    public class OleDbDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// Only a parameterless constructor exists here, unlike OleDbDataAdapter, which can also be
        /// built from a command or from a select string with a connection.
        /// </summary>
        public OleDbDataAdapter()
        {
        }
    }
}
