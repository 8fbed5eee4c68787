/*
 * Deletes t_Admin data. OnExecute turns Filter into a command through t_AdminObj.SingleObj.Delete
 * and runs it as a non-query on the session that RunBusiness has opened.
 */
using RALVIBEX.Bll.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Dal;
using System.Data;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    /// <summary>
    /// 删除后台管理员业务类
    /// </summary>
    public class t_AdminDel : BusinessAdapter
    {

        /// <summary>
        /// Null until the caller sets it before RunBusiness; it is passed to Delete unchanged.
        /// </summary>
        private RALVIBEX.Dal.Base.IFilter mFilter;
        /// <summary>
        /// 获取或设置s过滤器
        /// </summary>
        public RALVIBEX.Dal.Base.IFilter Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_AdminObj.SingleObj.Delete(Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }

    }
}
