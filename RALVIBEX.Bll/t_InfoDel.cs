/*
 * Deletes t_Info data. OnExecute passes Filter to t_InfoObj.SingleObj.Delete and runs the returned
 * command as a non-query on the session opened by RunBusiness.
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
    /// 删除文章业务类
    /// </summary>
    public class t_InfoDel : BusinessAdapter
    {

        /// <summary>
        /// Null until the caller sets it; it is passed to Delete unchanged.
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
            IDbCommand _dbCommand = t_InfoObj.SingleObj.Delete(Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }

    }
}
