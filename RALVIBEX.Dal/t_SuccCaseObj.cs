/*
 * Builds select, delete, insert and update commands for the SuccCase table, including a select
 * variant ordered by sort and an update that writes only sort. Each method takes the shared
 * driver's command and sets text from a template whose {n} slots are filled with t_SuccCase column
 * constants. It then adds parameters named "@" plus the same constants and, for filtered commands,
 * calls AddCommandFilter last. FileterSn matches Sn exactly; FileterSql may add Sn and an ordering
 * behind a 1=1 base. Commands come back unexecuted.
 */
using System;
using System.Data;
using System.Text;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;


namespace RALVIBEX.Dal
{
    // 表：SuccCase 的数据访问对象基类

    public class t_SuccCaseObj : RALVIBEX.Dal.Base.CommonBase
    {
        #region   数据库操作定义


        /// <summary>
        /// Set on the first read of SingleObj and reused by all callers after that.
        /// </summary>
        private static t_SuccCaseObj 	mSingleObj 		= null;
        private const  string 			SQL_SELECT  	= "SELECT * FROM SuccCase";
        private const  string 			SQL_SELECT_SORT = "SELECT * FROM SuccCase ORDER BY sort ASC";
        private const  string 			SQL_DELETE     	= "DELETE FROM SuccCase";
        /// <summary>
        /// Six columns are filled from the entity; sort and Sn are not set by this insert.
        /// </summary>
        private const  string 			SQL_ADD    		= "INSERT INTO SuccCase({0},{1},{2},{3},{4},{5}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5})";
        /// <summary>
        /// Add and Update use the same six columns in the same order, so their parameter lists line
        /// up one to one.
        /// </summary>
        private const  string 			SQL_UPDATE 		= "UPDATE SuccCase SET {0}=@{0},{1}=@{1},{2}=@{2},{3}=@{3},{4}=@{4},{5}=@{5}";
        /// <summary>
        /// Writes only sort, which lets a row's order change without touching its other columns.
        /// </summary>
        private const  string 			SQL_UPDATE_SORT = "UPDATE SuccCase SET {0}=@{0}";
        


        #endregion

        #region   构造函数
        public t_SuccCaseObj()
        {

        }
        #endregion

        #region   基类属性访问器

        /// <summary>
        /// 获取数据访问对象基类的单一实例
        /// </summary>
        public static t_SuccCaseObj SingleObj
        {
            get
            {
                if (mSingleObj == null)
                    mSingleObj = new t_SuccCaseObj();
                return mSingleObj;
            }
        }


        #endregion

        #region	  数据访问方法

        /// <summary>
        /// 获取数据对象
        /// </summary>
        /// <param name="filter">过滤器</param>
        public IDbCommand Query(IFilter filter)
        {
            IDbCommand cmd 		= Driver.Command;
            cmd.CommandText 	= SQL_SELECT;
            // A null filter leaves the plain SELECT and returns all cases.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 获取数据对象
        /// </summary>
        /// <param name="filter">过滤器</param>
        public IDbCommand QuerySort(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT_SORT;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 根据过滤条件删除数据对象
        /// </summary>
        /// <param name="filter">过滤</param>
        public IDbCommand Delete(IFilter filter)
        {
            IDbCommand cmd 		= Driver.Command;
            cmd.CommandText 	= SQL_DELETE;
            // No filter text means no where clause, so every case would be deleted.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 增加数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        public IDbCommand Add( t_SuccCase pEntitys)
        {
			IDbCommand cmd 	= Driver.Command;

			// The order customer, tools, url, author, FileUrl, X_FileUrl fills {0} to {5} and must
			// match the parameter order below.
			cmd.CommandText = string.Format( 
				SQL_ADD,
				t_SuccCase.enum_customer,
				t_SuccCase.enum_tools,
				t_SuccCase.enum_url,
				t_SuccCase.enum_author,
				t_SuccCase.enum_FileUrl,
				t_SuccCase.enum_X_FileUrl
				);
			
			// Each name is "@" plus the same constant placed in the text, so placeholder and
			// parameter agree by name.
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_customer, pEntitys.customer));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_tools, pEntitys.tools));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_url, pEntitys.url));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_author, pEntitys.author));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_FileUrl, pEntitys.FileUrl));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_X_FileUrl, pEntitys.X_FileUrl));
			
			return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand Update(t_SuccCase pEntitys, IFilter filter)
        {
			IDbCommand cmd 	= Driver.Command;

			// Same six columns as Add; the where part comes from the filter after the SET
			// parameters are in place.
			cmd.CommandText = string.Format( 
				SQL_UPDATE,
				t_SuccCase.enum_customer,
				t_SuccCase.enum_tools,
				t_SuccCase.enum_url,
				t_SuccCase.enum_author,
				t_SuccCase.enum_FileUrl,
				t_SuccCase.enum_X_FileUrl
				);

			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_customer, pEntitys.customer));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_tools, pEntitys.tools));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_url, pEntitys.url));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_author, pEntitys.author));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_FileUrl, pEntitys.FileUrl));
			cmd.Parameters.Add(Driver.GetParameter( "@"+t_SuccCase.enum_X_FileUrl, pEntitys.X_FileUrl));
			// Filter parameters are appended after the six SET parameters; with no filter the
			// update hits every row.
			AddCommandFilter(cmd, filter);
			
			return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand UpdateSort(t_SuccCase pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;

            // Only sort is written; the entity's other fields are ignored.
            cmd.CommandText = string.Format(
                SQL_UPDATE_SORT,
                t_SuccCase.enum_sort
                );

            cmd.Parameters.Add(Driver.GetParameter("@" + t_SuccCase.enum_sort, pEntitys.sort));
            // Paired with FileterSn it changes one row; a null filter sets the value on all rows.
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
                // Gives "col=@col" for the Sn column; the value travels in the parameter from
                // GetParamenters.
                string filterStr = "{0}=@{0}";
                return string.Format(filterStr, t_SuccCase.enum_Sn, Sn);
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                // Built from the same constant as the placeholder in GetFilter, so the names
                // match.
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_SuccCase.enum_Sn, Sn);
                return new IDataParameter[] { paramId };
            }
        }

        /// <summary>
        /// 按Sn过滤的过滤器
        /// </summary>
        [Serializable]
        public class FileterSql : RALVIBEX.Dal.Base.FilterAdapter
        {
            private string mSn;
            /// <summary>
            /// The builder lives as long as the filter. Every GetFilter call clears it first, so a
            /// filter can be used again.
            /// </summary>
            private StringBuilder appSB = new StringBuilder();
            /// <summary>
            /// Sn 条件
            /// </summary>
            public string Sn
            {
                get { return mSn; }
                set { mSn = value; }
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
                // 1=1 keeps the clause valid when only ordering is set, as in "where 1=1 order by
                // sort ASC", and lets the Sn condition start with " and ".
                appSB.Clear().Append("1=1");

                if (Sn != null && Sn != "")
                { 
                    // The column comes from TableConstant, as does the parameter name in
                    // GetParamenters, so the two stay aligned.
                    appSB.Append(string.Format(" and {0}=@{0}", TableConstant.enum_Sn, Sn));
                }

                // Ordering needs both parts set and accepted by IsSafeOrderBy; if either fails,
                // the filter keeps only the Sn condition.
                if (OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort!=""
                    && IsSafeOrderBy(OrderByField, OrderBySort))
                {
                    // Field and sort go in as text because identifiers cannot be parameters, which
                    // is why they are checked first.
                    appSB.Append(" order by " + OrderByField + " " + OrderBySort +"");
                }
                return appSB.ToString();
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + TableConstant.enum_Sn, Sn);
                return new IDataParameter[] { paramId };
            }
        }

        #endregion
    }
}
