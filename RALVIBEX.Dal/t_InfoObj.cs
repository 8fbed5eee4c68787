/*
 * Builds commands for the Info table and two views: selects from Info, view_Info and view_Type, a
 * delete, an insert, a four-column update and a click update. Each method takes the shared
 * driver's command, sets its text, adds named parameters built from the t_Info column constants,
 * and lets AddCommandFilter append the filter's where text and parameters. FileterSn matches one
 * Sn exactly. FileterSql combines optional Sn, Types and Title conditions with an optional
 * ordering, and builds its text and parameter list under the same tests so the two stay aligned.
 * Commands are returned unexecuted.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;

namespace RALVIBEX.Dal
{
    // 表：Info 的数据访问对象基类

    public class t_InfoObj : RALVIBEX.Dal.Base.CommonBase
    {
        #region   数据库操作定义


        /// <summary>
        /// Filled on the first read of SingleObj and shared after that.
        /// </summary>
        private static t_InfoObj mSingleObj = null;
        private const string SQL_SELECT = "SELECT * FROM Info";

        /// <summary>
        /// The view queries take the same filters, so any column a filter names must exist in the
        /// view.
        /// </summary>
        private const string SQL_SELECT_VIEW = "SELECT * FROM view_Info";

        private const string SQL_SELECT_VIEW_TYPE = "SELECT * FROM view_Type";
        private const string SQL_DELETE = "DELETE FROM Info";
        private const string SQL_ADD = "INSERT INTO Info({0},{1},{2},{3},{4},{5}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5})";
        /// <summary>
        /// Click and Times are left out, so an edit keeps the stored click count and time.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE Info SET {0}=@{0},{1}=@{1},{2}=@{2},{3}=@{3}";
        private const string SQL_UPDATE_CLICK = "UPDATE Info SET {0}=@{0}";
        #endregion

        #region   构造函数
        public t_InfoObj()
        {

        }
        #endregion

        #region   基类属性访问器

        /// <summary>
        /// 获取数据访问对象基类的单一实例
        /// </summary>
        public static t_InfoObj SingleObj
        {
            get
            {
                if (mSingleObj == null)
                    mSingleObj = new t_InfoObj();
                return mSingleObj;
            }
        }
        #endregion

        #region	  数据访问方法

        /// <summary>
        /// 自定义查询
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IDbCommand Query(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// Same flow as Query but reads view_Info; a FileterSql over it can, for example, select by
        /// Types plus a Title fragment with ordering.
        /// </summary>
        public IDbCommand QueryView(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT_VIEW;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// Reads view_Type with the given filter; a null filter returns every row of the view.
        /// </summary>
        public IDbCommand QueryViewType(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT_VIEW_TYPE;
            AddCommandFilter(cmd, filter);
            return cmd;
        }
        /// <summary>
        /// 根据过滤条件删除数据对象
        /// </summary>
        /// <param name="filter">过滤</param>
        public IDbCommand Delete(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_DELETE;
            // With no filter text the delete has no where clause and clears the table.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 增加数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        public IDbCommand Add(t_Info pEntitys)
        {
            IDbCommand cmd = Driver.Command;

            // Columns Click, Content, Source, Times, Types and Title fill {0} to {5} in that
            // order. Each appears once as a column and once as the @ placeholder of the same name.
            cmd.CommandText = string.Format(
                SQL_ADD,
                t_Info.enum_Click,
                t_Info.enum_Content,
                t_Info.enum_Source,
                t_Info.enum_Times,
                t_Info.enum_Types,
                t_Info.enum_Title
                );

            // Every parameter name is "@" plus the same constant used in the text, so placeholders
            // and parameters match by name.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Click, pEntitys.Click));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Content, pEntitys.Content));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Source, pEntitys.Source));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Times, pEntitys.Times));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Types, pEntitys.Types));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Title, pEntitys.Title));
  
            return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand Update(t_Info pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;

            cmd.CommandText = string.Format(
                SQL_UPDATE,
                t_Info.enum_Content,
                t_Info.enum_Source,
                t_Info.enum_Types,
                t_Info.enum_Title
                );

            // Parameter order mirrors the SET list; filter parameters follow after
            // AddCommandFilter.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Content, pEntitys.Content));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Source, pEntitys.Source));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Types, pEntitys.Types));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Title, pEntitys.Title));
            AddCommandFilter(cmd, filter);

            return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand UpdateClick(t_Info pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;

            cmd.CommandText = string.Format(
                SQL_UPDATE_CLICK,
                t_Info.enum_Click
                );

            // Only Click is written, taken from the entity as it stands; the other fields are
            // ignored.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Info.enum_Click, pEntitys.Click));

            // Without a filter the new count would be set on every row.
            AddCommandFilter(cmd, filter);
            return cmd;
        }
        #endregion

        #region   内嵌类（可根据需求增加）
        /// <summary>
        /// 按Sn过滤的过滤器
        /// </summary>
        [Serializable]
        public class FileterSn : RALVIBEX.Dal.Base.FilterAdapter
        {
            private string mSn;

            /// <summary>
            /// Sn 条件
            /// </summary>
            public string Sn
            {
                get { return mSn; }
                set { mSn = value; }
            }


            /// <summary>
            /// 键条件ID获取方法
            /// </summary>
            /// <returns></returns>
            public override string GetFilter()
            {
                // Yields "col=@col" with the Sn constant; the value arrives through
                // GetParamenters.
                string filterStr = "{0}=@{0}";
                return string.Format(filterStr, t_Info.enum_Sn, Sn);
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                // The name is built from the same constant as GetFilter's placeholder, so the two
                // match.
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_Info.enum_Sn, Sn);
                return new IDataParameter[] { paramId };
            }
        }

        /// <summary>
        /// 按Sn、Types、Title过滤的过滤器
        /// </summary>
        [Serializable]
        public class FileterSql : RALVIBEX.Dal.Base.FilterAdapter
        {
            private string mSn;
            private string m_Types;
            private string m_Title;
            /// <summary>
            /// Both the builder and the list live as long as the filter. Each call clears them first,
            /// so repeated calls give the same result.
            /// </summary>
            private StringBuilder appSB = new StringBuilder();
            /// <summary>
            /// Collects only the parameters whose conditions are set, in the order GetFilter writes
            /// them.
            /// </summary>
            private ArrayList colls = new ArrayList();
            /// <summary>
            /// Sn 条件
            /// </summary>
            public string Sn
            {
                get { return mSn; }
                set { mSn = value; }
            }

            /// <summary>
            /// Types 条件
            /// </summary>
            public string Types
            {
                get { return m_Types; }
                set { m_Types = value; }
            }
            /// <summary>
            /// 标题 条件
            /// </summary>
            public string Title
            {
                get { return m_Title; }
                set { m_Title = value; }
            }

            private string mOrderByField;
            /// <summary>
            /// 排序字段条件
            /// </summary>
            public string OrderByField
            {
                get { return mOrderByField; }
                set { mOrderByField = value; }
            }
            private string mOrderBySort;
            /// <summary>
            /// 排序方式条件
            /// </summary>
            public string OrderBySort
            {
                get { return mOrderBySort; }
                set { mOrderBySort = value; }
            }
            /// <summary>
            /// 键条件ID获取方法
            /// </summary>
            /// <returns></returns>
            public override string GetFilter()
            {
                // 1=1 lets every later condition start with " and " and keeps the text valid when
                // nothing is set. For example, all conditions empty gives "where 1=1", which
                // returns all rows.
                appSB.Clear().Append("1=1");

                if (Sn != null && Sn != "")
                {
                    appSB.Append(string.Format(" and {0}=@{0}", TableConstant.enum_Sn, Sn));
                }

                // Each condition here uses the same null-or-empty test as in GetParamenters.
                // Changing one without the other leaves a placeholder without a parameter, or a
                // parameter without a placeholder.
                if ((Types != null) & (Types != ""))
                {
                    appSB.Append(string.Format(" and {0}=@{0}", TableConstant.enum_Types, Types));
                }
                if ((Title != null) & (Title != ""))
                {
                    // This is a contains match: the value is wrapped in % on the database side, so
                    // Title "news" matches "daily news 5".
                    appSB.Append(string.Format(" and {0} like '%'+@{0}+'%'", TableConstant.enum_Title, Title));
                }
                // Both ordering parts must be set and pass IsSafeOrderBy, otherwise no ordering is
                // added.
                if (OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort != ""
                    && IsSafeOrderBy(OrderByField, OrderBySort))
                {
                    // Identifiers cannot be parameters, so they are inserted as text after the
                    // check. For example, field "Times" with sort "DESC" gives " order by Times
                    // DESC".
                    appSB.Append(" order by " + OrderByField + " " + OrderBySort + "");
                }
                return appSB.ToString();
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                // Cleared first so a reused filter does not carry parameters over from an earlier
                // call.
                colls.Clear();
                IDataParameter paramId;
                IDataParameter paramType;
                IDataParameter paramTitle;
                // Example: Sn empty with Types and Title set gives two parameters, Types then
                // Title, matching the two conditions GetFilter writes.
                if (Sn != null && Sn != "")
                {
                    paramId = CommonBase.Driver.GetParameter("@" + TableConstant.enum_Sn, Sn);
                    colls.Add(paramId);
                }
                if ((Types != null) & (Types != ""))
                {
                    paramType = CommonBase.Driver.GetParameter("@" + TableConstant.enum_Types, Types);
                    colls.Add(paramType);
                }
                if ((Title != null) & (Title != ""))
                {
                    paramTitle = CommonBase.Driver.GetParameter("@" + TableConstant.enum_Title, Title);
                    colls.Add(paramTitle);
                }
                // With no condition set the array is empty, and AddCommandFilter then adds no
                // parameters.
                return Coll();
            }

            /// <summary>
            /// 参数数组
            /// </summary>
            /// <returns></returns>
            public IDataParameter[] Coll()
            {
                // A typed array of the list's length is made so that CopyTo can fill it and the
                // cast to IDataParameter[] succeeds.
                Array parray = Array.CreateInstance(typeof(IDataParameter), colls.Count);
                colls.CopyTo(parray, 0);
                return parray as IDataParameter[];
            }
        }

        #endregion
    }
}
