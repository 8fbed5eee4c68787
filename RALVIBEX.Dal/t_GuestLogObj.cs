/*
 * Builds IDbCommand objects for the GuestLog table, which is only read, deleted from and inserted
 * into; there is no update command. Query and Delete set a fixed statement and pass the caller's
 * filter to AddCommandFilter. Add fills an eight-column insert template and binds one parameter
 * per column from a t_GuestLog entity. The nested FileterSn keys rows on the LogID column, and
 * SingleObj shares one lazily created instance.
 */
using System;
using System.Data;
using RALVIBEX.Entitys;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;

namespace RALVIBEX.Dal
{
	/// <summary>
	/// 类名：t_GuestLogObj
	/// </summary>
	public class t_GuestLogObj: CommonBase
	{
			/// <summary>
			/// 查询sql语句
			/// </summary>
			private const string SQL_SELECT="SELECT * FROM GuestLog";
			/// <summary>
			/// 删除sql语句
			/// </summary>
			private const string SQL_DELETE="DELETE FROM GuestLog";
			/// <summary>
			/// 插入sql语句
			/// </summary>
			private const string SQL_ADD="INSERT INTO GuestLog({0},{1},{2},{3},{4},{5},{6},{7}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5},@{6},@{7})";


            /// <summary>
            /// Null until SingleObj is first read.
            /// </summary>
            private static t_GuestLogObj mSingleObj = null;
            public static t_GuestLogObj SingleObj
            {
                get
                {
                    // Created on first access; the same object is returned on every later read.
                    if (mSingleObj == null) mSingleObj = new t_GuestLogObj();
                    return mSingleObj;
                }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            public t_GuestLogObj()
		    {   

		    }
			
		    /// <summary>
		    /// 查询命令
		    /// </summary>
        public IDbCommand Query( IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 删除命令
        /// </summary>
        public IDbCommand Delete( IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_DELETE;
            // SQL_DELETE carries no condition, so the rows removed are decided entirely by the
            // filter.
            AddCommandFilter(cmd, filter);
            return cmd;

        }
			/// <summary>
			/// 插入命令
			/// </summary>
        public IDbCommand Add( t_GuestLog pEntitys)
        {
            IDbCommand cmd=Driver.Command;
            // Column names fill {0} to {7} in both lists; for example, {1} gives LogID and @LogID,
            // so the caller supplies the LogID value through the entity.
            cmd.CommandText = string.Format(SQL_ADD,  "BrowserType",  "LogID",  "LogTime",  "Remarks",  "ScriptPage",  "SystemType",  "UserIP",  "UserMac");
            cmd.Parameters.Add(Driver.GetParameter("@BrowserType", pEntitys.BrowserType));
            cmd.Parameters.Add(Driver.GetParameter("@LogID", pEntitys.LogID));
            cmd.Parameters.Add(Driver.GetParameter("@LogTime", pEntitys.LogTime));
            cmd.Parameters.Add(Driver.GetParameter("@Remarks", pEntitys.Remarks));
            cmd.Parameters.Add(Driver.GetParameter("@ScriptPage", pEntitys.ScriptPage));
            cmd.Parameters.Add(Driver.GetParameter("@SystemType", pEntitys.SystemType));
            cmd.Parameters.Add(Driver.GetParameter("@UserIP", pEntitys.UserIP));
            cmd.Parameters.Add(Driver.GetParameter("@UserMac", pEntitys.UserMac));
            return cmd;

        }
			
			
			
			/// <summary>
			/// 实体参数适配器：主键
			/// </summary>
            [Serializable]
            public class FileterSn : FilterAdapter
            {

                /// <summary>
                /// 主键属性
                /// </summary>
                private string mSn;
                public string Sn
                {
                    get { return mSn; }
                    set { mSn = value; }
                }


                /// <summary>
                /// 属性过滤器
                /// </summary>
                /// <returns></returns>
                public override string GetFilter()
                {
                    string sq = "{0}=@{0}";
                    // Sn has no placeholder, so the text is always LogID=@LogID; the Sn value is
                    // compared against the LogID column.
                    return string.Format(sq, "LogID", Sn);
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // Binds Sn under the name @LogID to match the placeholder from GetFilter.
                    IDataParameter dp = Driver.GetParameter("@LogID", Sn);
                    return new IDataParameter[] { dp };
                }
            }
    }

	
}
