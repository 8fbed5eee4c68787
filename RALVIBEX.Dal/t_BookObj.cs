/*
 * Builds select, delete, insert and update commands for the Book table, each starting from the
 * shared driver's command and filled with named parameters. Query, Delete, Update and UpdateAudit
 * hand their filter to AddCommandFilter, which appends the where text and the filter's parameters
 * after any SET parameters. Add writes six columns from the entity, Update writes reply and
 * replyTimes, and UpdateAudit writes audit. The nested filters produce the where text and
 * parameters: one matches Sn exactly, and the other may also append an order by clause. Commands
 * are returned unexecuted.
 */
using System;
using System.Data;
using System.Text;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;

namespace RALVIBEX.Dal
{
    // 表：Book 的数据访问对象基类

    public class t_BookObj : RALVIBEX.Dal.Base.CommonBase
    {
        #region   数据库操作定义


        /// <summary>
        /// Created on the first read of SingleObj and then reused by every caller.
        /// </summary>
        private static t_BookObj mSingleObj = null;
        private const string SQL_SELECT = "SELECT * FROM Book";
        private const string SQL_DELETE = "DELETE FROM Book";
        /// <summary>
        /// Each {n} is filled with a column constant twice, once as the column and once after @.
        /// The placeholder and the parameter built from "@" plus the same constant therefore share
        /// one name.
        /// </summary>
        private const string SQL_ADD = "INSERT INTO Book({0},{1},{2},{3},{4},{5}) VALUES(@{0},@{1},@{2},@{3},@{4},@{5})";
        /// <summary>
        /// Has no where part; the filter supplies it, and without one the update reaches every row.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE Book SET {0}=@{0},{1}=@{1}";

        private const string SQL_UPDAET_AUDIT = "UPDATE Book SET {0}=@{0}";
        
        #endregion

        #region   构造函数
        public t_BookObj()
        {

        }
        #endregion

        #region   基类属性访问器

        /// <summary>
        /// 获取数据访问对象基类的单一实例
        /// </summary>
        public static t_BookObj SingleObj
        {
            get
            {
                if (mSingleObj == null)
                    mSingleObj = new t_BookObj();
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
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            // A null filter, or one with blank text, leaves the plain SELECT and returns all rows.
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
            // With no filter text the DELETE has no where clause and removes every row.
            AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// 增加数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        public IDbCommand Add(t_Book pEntitys)
        {
            IDbCommand cmd = Driver.Command;

            

            // Argument order sets column order: content, email, qq, url, ip and userName fill {0}
            // to {5}. Reply, replyTimes, audit and Sn are not written here.
            cmd.CommandText = string.Format(
                SQL_ADD,
                t_Book.enum_content,
               
                t_Book.enum_email,
                t_Book.enum_qq,
                t_Book.enum_url,
                t_Book.enum_ip,
                t_Book.enum_userName
                
                );

            // Parameters are added in the same order as the columns in the text.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_content, pEntitys.content));
           
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_email, pEntitys.email));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_qq, pEntitys.qq));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_url, pEntitys.url));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_ip, pEntitys.ip));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_userName, pEntitys.userName));

            return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand Update(t_Book pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;

            cmd.CommandText = string.Format(
                SQL_UPDATE,
                t_Book.enum_reply,
                 t_Book.enum_replyTimes
                );

            // SET parameters go in first; AddCommandFilter then appends the filter's parameters,
            // such as the Sn one, after them.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_reply, pEntitys.reply));
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_replyTimes, pEntitys.replyTimes));
            AddCommandFilter(cmd, filter);

            return cmd;
        }

        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="pEntitys">数据对象实体</param>
        /// <param name="filter">更新数据对象过滤器</param>
        public IDbCommand UpdateAudit(t_Book pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;

            cmd.CommandText = string.Format(
                SQL_UPDAET_AUDIT,
                t_Book.enum_audit
                );

            // Only audit is changed; the entity's other fields are ignored.
            cmd.Parameters.Add(Driver.GetParameter("@" + t_Book.enum_audit, pEntitys.audit));
         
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
                // Yields "col=@col" for the Sn column; the value itself travels only in the
                // parameter from GetParamenters.
                string filterStr = "{0}=@{0}";
                return string.Format(filterStr, t_Book.enum_Sn, Sn);
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                // The parameter name must equal the placeholder in GetFilter, so both are built
                // from the same Sn constant.
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_Book.enum_Sn, Sn);
                return new IDataParameter[] { paramId };
            }
        }

        /// <summary>
        /// 按Sn过滤并排序的过滤器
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
                // 1=1 keeps the text valid after "where" when Sn is empty. For example, no Sn with
                // field Sn and sort DESC gives "where 1=1 order by Sn DESC".
                appSB.Clear().Append("1=1");

                if (Sn != null && Sn != "")
                {
                    appSB.Append(string.Format(" and {0}=@{0}", t_Book.enum_Sn, Sn));
                }

                // Ordering is added only when both parts are set and pass IsSafeOrderBy. Otherwise
                // it is dropped without notice, leaving the Sn condition alone.
                if (OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort != ""
                    && IsSafeOrderBy(OrderByField, OrderBySort))
                {
                    // Field and sort are put into the text as given, because column names cannot
                    // be parameters; that is why IsSafeOrderBy guards them.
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
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_Book.enum_Sn, Sn);
                return new IDataParameter[] { paramId };
            }
        }

        #endregion
    }
}
