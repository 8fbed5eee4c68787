/*
 * Reads t_Info data through QueryView instead of Query. OnExecute passes Filter to
 * t_InfoObj.SingleObj.QueryView and stores the returned DataSet in the inherited Items.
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
    /// 查询文章业务类
    /// </summary>
    public class t_InfoQueryView : BusinessQuery
    {
        /// <summary>
        /// Null until the caller sets it; it is passed to QueryView unchanged.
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
            IDbCommand _dbCommand = t_InfoObj.SingleObj.QueryView(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
