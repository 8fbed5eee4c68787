/*
 * Reads t_Book data. OnExecute passes Filter to t_BookObj.SingleObj.Query and stores the returned
 * DataSet in the inherited Items, readable once RunBusiness returns.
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
    /// 查询商情留言簿业务类
    /// </summary>
    public class t_BookQuery : BusinessQuery
    {
        /// <summary>
        /// Null until the caller sets it; it is passed to Query unchanged.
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
            IDbCommand _dbCommand = t_BookObj.SingleObj.Query(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
