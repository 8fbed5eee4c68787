/*
 * Builds IDbCommand objects for the Demand table: a select, a delete, an eight-column insert, and
 * an update that changes only the states column. Each builder takes a command from Driver and sets
 * a constant or formatted text. Every builder except Add then passes the caller's filter to
 * AddCommandFilter. Two nested filters supply the condition text and its parameters. FileterSn
 * matches one Sn value, while FileterSql assembles optional conditions on Sn and username plus an
 * optional order by clause. FileterSql's GetFilter and GetParamenters apply the same emptiness
 * tests, so each placeholder gets a parameter.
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
	/// 类名：t_DemandObj
	/// </summary>
	public class t_DemandObj: CommonBase
	{
			/// <summary>
			/// 查询sql语句
			/// </summary>
			private const string SQL_SELECT="SELECT * FROM Demand";
			/// <summary>
			/// 删除sql语句
			/// </summary>
			private const string SQL_DELETE="DELETE FROM Demand";
			/// <summary>
			/// 插入sql语句
			/// </summary>
			private const string SQL_ADD="INSERT INTO Demand({0},{1},{2},{3},{4},{5},{6},{7}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5},@{6},@{7})";
			/// <summary>
			/// 更新sql语句
			/// </summary>
			private const string SQL_UPDATE="update Demand SET {0}=@{0}";


            /// <summary>
            /// Null until SingleObj is first read.
            /// </summary>
            private static t_DemandObj mSingleObj = null;
            public static t_DemandObj SingleObj
            {
                get
                {
                    // Created on first access and reused on every later read.
                    if (mSingleObj == null) mSingleObj = new t_DemandObj();
                    return mSingleObj;
                }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            public t_DemandObj()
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
            // SQL_DELETE has no condition of its own, so which rows are deleted depends on the
            // filter passed to AddCommandFilter.
            AddCommandFilter(cmd, filter);
            return cmd;

        }
			/// <summary>
			/// 插入命令
			/// </summary>
        public IDbCommand Add( t_Demand pEntitys)
        {
            IDbCommand cmd=Driver.Command;
            // The eight names fill {0} to {7} in both lists; for example, {3} becomes content and
            // @content. Each parameter below carries the same name with an @ prefix.
            cmd.CommandText = string.Format(SQL_ADD,  "username",  "email",  "phone",  "content",  "ip",  "mobile",  "qq",  "states");
            cmd.Parameters.Add(Driver.GetParameter("@username", pEntitys.username));
            cmd.Parameters.Add(Driver.GetParameter("@email", pEntitys.email));
            cmd.Parameters.Add(Driver.GetParameter("@phone", pEntitys.phone));
            cmd.Parameters.Add(Driver.GetParameter("@content", pEntitys.content));
            cmd.Parameters.Add(Driver.GetParameter("@ip", pEntitys.ip));
            cmd.Parameters.Add(Driver.GetParameter("@mobile", pEntitys.mobile));
            cmd.Parameters.Add(Driver.GetParameter("@qq", pEntitys.qq));
            cmd.Parameters.Add(Driver.GetParameter("@states", pEntitys.states));
            return cmd;

        }
			/// <summary>
			/// 更新命令
			/// </summary>
        public IDbCommand Update( t_Demand pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            // Only the states column is set, giving update Demand SET states=@states; the entity's
            // other fields are not read.
            cmd.CommandText = string.Format(SQL_UPDATE,  "states");
            cmd.Parameters.Add(Driver.GetParameter("@states", pEntitys.states));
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
                    // Sn has no placeholder in the format, so the text is always Sn=@Sn and the
                    // value comes from GetParamenters.
                    return string.Format("{0}=@{0}",  "Sn",  Sn);
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // The name must match the @Sn placeholder that GetFilter emits.
                    IDataParameter dp=Driver.GetParameter("@Sn", Sn);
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
                /// Optional substring filter on username; a null or empty value leaves the
                /// condition out.
                /// </summary>
                private string musername;
                public string Sn
                {
                    get { return mSn; }
                    set { mSn = value; }
                }
                public string username
                {
                    get { return musername; }
                    set { musername = value; }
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
                /// GetParamenters respectively, so repeated calls on the same filter rebuild the
                /// text and parameters rather than appending to them.
                /// </summary>
                private ArrayList colls = new ArrayList();
                public override string GetFilter()
                {
                    // Starting with the always-true 1=1 lets each optional condition be appended
                    // with a leading "and", and keeps the text valid when no condition applies.
                    appSB.Clear().Append("1=1");
                    if (Sn != null && Sn != "")
                    {
                        // The Sn argument has no placeholder, so only " and Sn=@Sn" is appended;
                        // the value goes in as a parameter.
                        appSB.Append(string.Format(" and {0}=@{0}", "Sn", Sn));
                    }
                    if (username != null && username != "")
                    {
                        // Wraps the parameter in % wildcards on the SQL side, so the username "li"
                        // matches any stored username containing li; the value itself stays in a
                        // parameter.
                        appSB.Append(string.Format(" and {0} like '%'+@{0}+'%'", "username", username));
                    }
                    // The order by clause is added only when both parts are non-empty and pass
                    // IsSafeOrder. For example, with Sn set, OrderByField "ID" and OrderBySort
                    // "desc" give 1=1 and Sn=@Sn order by ID desc. If either check fails, the
                    // ordering is dropped without any error.
                    if (OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort != "" && IsSafeOrder(OrderByField, OrderBySort))
                    {
                        // Field and sort are concatenated exactly as given, untrimmed, because
                        // they cannot be bound as parameters; IsSafeOrder has already limited what
                        // they may contain.
                        appSB.Append(" order by " + OrderByField + " " + OrderBySort + "");
                    }
                    return appSB.ToString();
                }

                /// <summary>
                /// 排序字段与方式校验
                /// </summary>
                private static bool IsSafeOrder(string field, string sort)
                {
                    // The sort must be asc or desc, ignoring case and surrounding spaces, so "
                    // DESC " passes while "descending" fails.
                    string s = sort.Trim().ToLower();
                    if (s != "asc" && s != "desc") return false;
                    // The field may contain only letters, digits, underscores, dots and square
                    // brackets, so [Demand].ID passes but "ID desc" or "ID;x" fails.
                    return Regex.IsMatch(field, @"^[A-Za-z0-9_\.\[\]]+$");
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // Cleared first so that parameters from a previous call are not carried over.
                    colls.Clear();
                    // These two tests mirror those in GetFilter, so each placeholder it emitted
                    // gets exactly one parameter, in the same order.
                    if (Sn != null && Sn != "")
                    {
                        IDataParameter dp = Driver.GetParameter("@Sn", Sn);
                        colls.Add(dp);
                    }
                    if (username != null && username != "")
                    {
                        IDataParameter dp = Driver.GetParameter("@username", username);
                        colls.Add(dp);
                    }
                    // With neither Sn nor username set, the result is a zero-length array.
                    return Coll();
                }

                public IDataParameter[] Coll()
                {
                    // Copies the ArrayList into an array typed IDataParameter[] with exactly
                    // colls.Count elements, so the "as" cast yields that array rather than null.
                    Array arrayColl = Array.CreateInstance(typeof(IDataParameter), colls.Count);
                    colls.CopyTo(arrayColl, 0);
                    return arrayColl as IDataParameter[];
                }
            }
    }

	
}
