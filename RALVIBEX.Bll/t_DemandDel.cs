/*
 * Deletes t_Demand data. OnExecute passes Filter to t_DemandObj.SingleObj.Delete and runs the
 * command as a non-query on the session opened by RunBusiness, so the filter alone decides what is
 * removed.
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
    /// 删除需求信息业务类
    /// </summary>
    public class t_DemandDel : BusinessAdapter
    {
        /// <summary>
        /// 获取或设置s过滤器
        /// </summary>
        private RALVIBEX.Dal.Base.IFilter mFilter;
        /// <summary>
        /// 获取或设置s过滤器
        /// </summary>
        public RALVIBEX.Dal.Base.IFilter Filter
        {
            // Returns null until the caller sets it.
            get { return mFilter; }
            set { mFilter = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_DemandObj.SingleObj.Delete(Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }

    }
}
