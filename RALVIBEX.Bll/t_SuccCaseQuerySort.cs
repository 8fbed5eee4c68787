/*
 * Reads t_SuccCase data through QuerySort instead of Query. OnExecute passes Filter to
 * t_SuccCaseObj.SingleObj.QuerySort and stores the returned DataSet in the inherited Items.
 */
using System.Data;
using RALVIBEX.Bll.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Dal;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    /// <summary>
    /// 查询工程案例分类业务类
    /// </summary>
    public class t_SuccCaseQuerySort : BusinessQuery
    {
        /// <summary>
        /// Null until the caller sets it; it is passed to QuerySort unchanged.
        /// </summary>
        private RALVIBEX.Dal.Base.IFilter mFilter;
        /// <summary>
        /// 获取或设置过滤器
        /// </summary>
        public RALVIBEX.Dal.Base.IFilter Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_SuccCaseObj.SingleObj.QuerySort(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
