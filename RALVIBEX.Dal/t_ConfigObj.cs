/*
 * Builds IDbCommand objects for the Config table, which is read as a single row. Query returns at
 * most one row, and QueryType returns the ID and LinkType of the row with the highest ID. Add and
 * Update write twelve settings columns by filling numbered templates with column names and binding
 * one parameter per column. UpdateType writes only LinkType on the highest-ID row. Each builder
 * takes a command from Driver, and every builder except Add passes the caller's filter to
 * AddCommandFilter. FileterSn filters by ID, and SingleObj shares one lazily created instance.
 */
using System;
using System.Data;
using RALVIBEX.Entitys;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;

namespace RALVIBEX.Dal
{
	/// <summary>
	/// 类名：t_ConfigObj
	/// </summary>
	public class t_ConfigObj: CommonBase
	{
			/// <summary>
			/// 查询sql语句
			/// </summary>
			private const string SQL_SELECT="SELECT TOP 1 * FROM Config";
            /// <summary>
            /// 查询sql语句
            /// </summary>
            private const string SQL_SELECTTYPE = "SELECT TOP 1 ID, LinkType FROM Config ORDER BY ID DESC";
			/// <summary>
			/// 插入sql语句
			/// </summary>
            private const string SQL_ADD = "INSERT INTO Config({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5},@{6},@{7},@{8},@{9},@{10},@{11})";
			/// <summary>
			/// 更新sql语句
			/// </summary>
            private const string SQL_UPDATE = "UPDATE Config SET {0}=@{0},{1}=@{1},{2}=@{2},{3}=@{3},{4}=@{4},{5}=@{5},{6}=@{6},{7}=@{7},{8}=@{8},{9}=@{9},{10}=@{10},{11}=@{11}";
            /// <summary>
            /// Targets the row with the largest ID, which is the same row SQL_SELECTTYPE reads, so
            /// LinkType is read and written on one row; UpdateType fills {0} with the column name.
            /// </summary>
            private const string SQL_UPDATETYPE = "UPDATE Config SET {0}=@{0} WHERE ID=(SELECT MAX(ID) FROM Config)";


            /// <summary>
            /// Null until SingleObj is first read.
            /// </summary>
            private static t_ConfigObj mSingleObj = null;
            public static t_ConfigObj SingleObj
            {
                get
                {
                    // Creates the instance on first read; the same object is returned afterwards.
                    if (mSingleObj == null) mSingleObj = new t_ConfigObj();
                    return mSingleObj;
                }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            public t_ConfigObj()
		    {   

		    }
			
		    /// <summary>
		    /// 查询命令
		    /// </summary>
        public IDbCommand Query( IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            // SQL_SELECT uses TOP 1, so at most one row comes back however many rows the filter
            // matches.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 查询命令
        /// </summary>
        public IDbCommand QueryType(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // SQL_SELECTTYPE reads only the ID and LinkType columns, taken from the row with the
            // highest ID.
            cmd.CommandText = SQL_SELECTTYPE;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

			/// <summary>
			/// 插入命令
			/// </summary>
        public IDbCommand Add( t_Config pEntitys)
        {
            IDbCommand cmd=Driver.Command;
            // The twelve column names fill placeholders {0} to {11} in both the column list and
            // the VALUES list; for example, {0} gives Close_Reason and @Close_Reason. Each
            // parameter added below must carry its column name with an @ prefix.
            cmd.CommandText = string.Format(SQL_ADD,  "Close_Reason",  "EnableUploadFile",  "MailObject",  "MailServer",  "MailServerPassWord",  "MailServerUserName",  "Site_Profession",  "SiteAbout",  "SiteKey",  "SiteName",  "UpFileType",  "Web_Site");
            // LinkType is not among these twelve columns; it is written only through UpdateType.
            cmd.Parameters.Add(Driver.GetParameter("@Close_Reason", pEntitys.Close_Reason));
            cmd.Parameters.Add(Driver.GetParameter("@EnableUploadFile", pEntitys.EnableUploadFile));
            cmd.Parameters.Add(Driver.GetParameter("@MailObject", pEntitys.MailObject));
            cmd.Parameters.Add(Driver.GetParameter("@MailServer", pEntitys.MailServer));
            cmd.Parameters.Add(Driver.GetParameter("@MailServerPassWord", pEntitys.MailServerPassWord));
            cmd.Parameters.Add(Driver.GetParameter("@MailServerUserName", pEntitys.MailServerUserName));
            cmd.Parameters.Add(Driver.GetParameter("@Site_Profession", pEntitys.Site_Profession));
            cmd.Parameters.Add(Driver.GetParameter("@SiteAbout", pEntitys.SiteAbout));
            cmd.Parameters.Add(Driver.GetParameter("@SiteKey", pEntitys.SiteKey));
            cmd.Parameters.Add(Driver.GetParameter("@SiteName", pEntitys.SiteName));
            cmd.Parameters.Add(Driver.GetParameter("@UpFileType", pEntitys.UpFileType));
            cmd.Parameters.Add(Driver.GetParameter("@Web_Site", pEntitys.Web_Site));
            return cmd;

        }
			/// <summary>
			/// 更新命令
			/// </summary>
        public IDbCommand Update( t_Config pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // Uses the same twelve columns as Add, producing SET Close_Reason=@Close_Reason,
            // EnableUploadFile=@EnableUploadFile and so on through Web_Site.
            cmd.CommandText = string.Format(SQL_UPDATE, "Close_Reason", "EnableUploadFile", "MailObject", "MailServer", "MailServerPassWord", "MailServerUserName", "Site_Profession", "SiteAbout", "SiteKey", "SiteName", "UpFileType", "Web_Site");
            cmd.Parameters.Add(Driver.GetParameter("@Close_Reason", pEntitys.Close_Reason));
            cmd.Parameters.Add(Driver.GetParameter("@EnableUploadFile", pEntitys.EnableUploadFile));
            cmd.Parameters.Add(Driver.GetParameter("@MailObject", pEntitys.MailObject));
            cmd.Parameters.Add(Driver.GetParameter("@MailServer", pEntitys.MailServer));
            cmd.Parameters.Add(Driver.GetParameter("@MailServerPassWord", pEntitys.MailServerPassWord));
            cmd.Parameters.Add(Driver.GetParameter("@MailServerUserName", pEntitys.MailServerUserName));
            cmd.Parameters.Add(Driver.GetParameter("@Site_Profession", pEntitys.Site_Profession));
            cmd.Parameters.Add(Driver.GetParameter("@SiteAbout", pEntitys.SiteAbout));
            cmd.Parameters.Add(Driver.GetParameter("@SiteKey", pEntitys.SiteKey));
            cmd.Parameters.Add(Driver.GetParameter("@SiteName", pEntitys.SiteName));
            cmd.Parameters.Add(Driver.GetParameter("@UpFileType", pEntitys.UpFileType));
            cmd.Parameters.Add(Driver.GetParameter("@Web_Site", pEntitys.Web_Site));
            // The filter goes to AddCommandFilter only after all twelve column parameters are
            // bound.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 更新交换类型
        /// </summary>
        public IDbCommand UpdateType(t_Config pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // Produces UPDATE Config SET LinkType=@LinkType WHERE ID=(SELECT MAX(ID) FROM Config);
            // only pEntitys.LinkType is read from the entity.
            cmd.CommandText = string.Format(SQL_UPDATETYPE, "LinkType");
            cmd.Parameters.Add(Driver.GetParameter("@LinkType", pEntitys.LinkType));
            AddCommandFilter(cmd, filter);
            return cmd;
        }
			
			/// <summary>
			/// 过滤查询：Sn
			/// </summary>
            [Serializable]
            public class FileterSn : FilterAdapter
            {

                /// <summary>
                /// Sn属性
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
                    // The second argument Sn has no placeholder, so the text is always ID=@ID and
                    // the value is supplied by GetParamenters.
                    return string.Format(sq, "ID", Sn);
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // Named @ID to pair with the placeholder from GetFilter; Sn is passed to
                    // Driver.GetParameter as it stands.
                    IDataParameter dp = Driver.GetParameter("@ID", Sn);
                    return new IDataParameter[] { dp };
                }
            }
    }

	
}
