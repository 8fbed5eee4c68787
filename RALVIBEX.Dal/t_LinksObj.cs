/*
 * Builds IDbCommand objects for the Links table: a select, a delete, a four-column insert, a
 * four-column update, and a separate update of the sort column alone. Each builder takes a command
 * from Driver and sets its text from a constant template filled with column names. Every builder
 * except Add then hands the caller's filter to AddCommandFilter. FileterSn matches one Sn value.
 * FileterSql assembles optional exact-match conditions on Sn and WebUrl plus an optional, checked
 * order by clause. Its GetFilter and GetParamenters use the same tests, so placeholders and
 * parameters correspond.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using RALVIBEX.Entitys;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;

namespace RALVIBEX.Dal
{

	/// <summary>
	/// 类名：t_LinksObj
	/// </summary>
	public class t_LinksObj: CommonBase
	{
			/// <summary>
			/// 查询sql语句
			/// </summary>
			private const string SQL_SELECT="SELECT * FROM Links";
			/// <summary>
			/// 删除sql语句
			/// </summary>
			private const string SQL_DELETE="DELETE FROM Links";
			/// <summary>
			/// 插入sql语句
			/// </summary>
			private const string SQL_ADD="INSERT INTO Links({0},{1},{2},{3}) VALUES(@{0},@{1},@{2},@{3})";
			/// <summary>
			/// 更新sql语句
			/// </summary>
			private const string SQL_UPDATE="UPDATE Links SET {0}=@{0},{1}=@{1},{2}=@{2},{3}=@{3}";
			/// <summary>
			/// 更新排序sql语句
			/// </summary>
			private const string SQL_UPDATE_SORT="UPDATE Links SET {0}=@{0}";


            /// <summary>
            /// Null until SingleObj is first read.
            /// </summary>
            private static t_LinksObj mSingleObj = null;
            public static t_LinksObj SingleObj
            {
                get
                {
                    // Created on first access and returned unchanged on later reads.
                    if (mSingleObj == null) mSingleObj = new t_LinksObj();
                    return mSingleObj;
                }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            public t_LinksObj()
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
            // SQL_DELETE has no condition of its own, so which links are removed depends entirely
            // on the filter.
            AddCommandFilter(cmd, filter);
            return cmd;

        }
			/// <summary>
			/// 插入命令
			/// </summary>
        public IDbCommand Add( t_Links pEntitys)
        {
            IDbCommand cmd=Driver.Command;
            // Fills {0} to {3} in both lists; for example, {3} gives WebUrl and @WebUrl. The sort
            // column is not part of the insert, so it is left to the table's own handling for new
            // rows.
            cmd.CommandText = string.Format(SQL_ADD,  "LinkType",  "LogoUrl",  "WebName",  "WebUrl");
            cmd.Parameters.Add(Driver.GetParameter("@LinkType", pEntitys.LinkType));
            cmd.Parameters.Add(Driver.GetParameter("@LogoUrl", pEntitys.LogoUrl));
            cmd.Parameters.Add(Driver.GetParameter("@WebName", pEntitys.WebName));
            cmd.Parameters.Add(Driver.GetParameter("@WebUrl", pEntitys.WebUrl));
            return cmd;

        }
			/// <summary>
			/// 更新命令
			/// </summary>
        public IDbCommand Update( t_Links pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // Uses the same four columns as Add, giving SET
            // LinkType=@LinkType,LogoUrl=@LogoUrl,WebName=@WebName,WebUrl=@WebUrl; sort is left
            // unchanged.
            cmd.CommandText = string.Format(SQL_UPDATE,  "LinkType",  "LogoUrl",  "WebName",  "WebUrl");
            cmd.Parameters.Add(Driver.GetParameter("@LinkType", pEntitys.LinkType));
            cmd.Parameters.Add(Driver.GetParameter("@LogoUrl", pEntitys.LogoUrl));
            cmd.Parameters.Add(Driver.GetParameter("@WebName", pEntitys.WebName));
            cmd.Parameters.Add(Driver.GetParameter("@WebUrl", pEntitys.WebUrl));
            AddCommandFilter(cmd, filter);
            return cmd;
        }
			/// <summary>
			/// 更新排序命令
			/// </summary>
        public IDbCommand UpdateSort( t_Links pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // Writes only sort, as UPDATE Links SET sort=@sort, so reordering a link leaves its
            // other columns untouched.
            cmd.CommandText = string.Format(SQL_UPDATE_SORT,  "sort");
            cmd.Parameters.Add(Driver.GetParameter("@sort", pEntitys.sort));
            // The filter is applied after the single sort parameter is bound.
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
                    // Sn has no placeholder, so the text is always Sn=@Sn and the value travels in
                    // GetParamenters.
                    return string.Format(sq, "Sn", Sn);
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // The name must match the @Sn placeholder that GetFilter emits.
                    IDataParameter dp = Driver.GetParameter("@Sn", Sn);
                    return new IDataParameter[] { dp };
                }
            }
			
			
			/// <summary>
			/// 过滤查询：SQL
			/// </summary>
            [Serializable]
            public class FileterSql : FilterAdapter
            {

                /// <summary>
                /// 属性
                /// </summary>
                private string mSn;
                /// <summary>
                /// Optional exact-match filter on WebUrl; a null or empty value leaves the
                /// condition out.
                /// </summary>
                private string mWebUrl;
                public string Sn
                {
                    get { return mSn; }
                    set { mSn = value; }
                }
                public string WebUrl
                {
                    get { return mWebUrl; }
                    set { mWebUrl = value; }
                }
                /// <summary>
                /// 排序字段
                /// </summary>
                private string mOrderByField;
                /// <summary>
                /// 排序字段
                /// </summary>
                public string OrderByField
                {
                    get { return mOrderByField; }
                    set { mOrderByField = value; }
                }

                /// <summary>
                /// 排序方式
                /// </summary>
                private string mOrderBySort;
                /// <summary>
                /// 排序方式
                /// </summary>
                public string OrderBySort
                {
                    get { return mOrderBySort; }
                    set { mOrderBySort = value; }
                }
                /// <summary>
                /// 属性过滤器
                /// </summary>
                /// <returns></returns>
                private StringBuilder appSB = new StringBuilder();

                /// <summary>
                /// appSB and colls are per-instance buffers, cleared at the start of GetFilter and
                /// GetParamenters respectively, so repeated calls rebuild the text and parameters
                /// instead of accumulating them.
                /// </summary>
                private ArrayList colls = new ArrayList();
                public override string GetFilter()
                {
                    // The always-true 1=1 lets each optional condition start with "and", and keeps
                    // the text valid when nothing is set.
                    appSB.Clear().Append("1=1");
                    if (Sn != null && Sn != "")
                    {
                        appSB.Append(string.Format(" and {0}=@{0}", "Sn", Sn));
                    }
                    if (WebUrl != null && WebUrl != "")
                    {
                        // This is an equality test, so WebUrl must equal the stored value as the
                        // database compares it; no wildcards are added.
                        appSB.Append(string.Format(" and {0}=@{0}", "WebUrl", WebUrl));
                    }
                    // Ordering is appended only when both parts are non-empty and pass
                    // IsSafeOrder. For example, with Sn unset, WebUrl set, OrderByField "sort" and
                    // OrderBySort "asc", the text is 1=1 and WebUrl=@WebUrl order by sort asc.
                    if (OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort != "" && IsSafeOrder(OrderByField, OrderBySort))
                    {
                        // Both parts are concatenated as given, untrimmed, because they cannot be
                        // parameters; IsSafeOrder has already restricted their characters.
                        appSB.Append(" order by " + OrderByField + " " + OrderBySort + "");
                    }
                    return appSB.ToString();
                }

                /// <summary>
                /// 排序字段与方式校验
                /// </summary>
                private static bool IsSafeOrder(string field, string sort)
                {
                    // The sort must be asc or desc, ignoring case and surrounding spaces; any
                    // other value rejects the ordering.
                    string s = sort.Trim().ToLower();
                    if (s != "asc" && s != "desc") return false;
                    // The field may contain only letters, digits, underscores, dots and square
                    // brackets, so Links.sort passes but "sort desc" fails because of the space.
                    return Regex.IsMatch(field, @"^[A-Za-z0-9_\.\[\]]+$");
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // Cleared first so that parameters from an earlier call do not remain.
                    colls.Clear();
                    // These tests mirror those in GetFilter, so each emitted placeholder gets
                    // exactly one parameter, in the same order.
                    if (Sn != null && Sn != "")
                    {
                        IDataParameter dp = Driver.GetParameter("@Sn", Sn);
                        colls.Add(dp);
                    }
                    if (WebUrl != null && WebUrl != "")
                    {
                        IDataParameter dp = Driver.GetParameter("@WebUrl", WebUrl);
                        colls.Add(dp);
                    }
                    // With neither Sn nor WebUrl set, a zero-length array is returned.
                    return Coll();
                }

                public IDataParameter[] Coll()
                {
                    // Builds an array typed IDataParameter[] with exactly colls.Count elements, so
                    // the "as" cast that follows returns it rather than null.
                    Array arrayColl = Array.CreateInstance(typeof(IDataParameter), colls.Count);
                    colls.CopyTo(arrayColl, 0);
                    return arrayColl as IDataParameter[];
                }
            }
    }

	
}
