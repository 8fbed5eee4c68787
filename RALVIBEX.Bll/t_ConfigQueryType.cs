/*
 * Reads t_Config data through QueryType instead of Query. OnExecute passes Filter to
 * t_ConfigObj.SingleObj.QueryType and stores the returned DataSet in the inherited Items.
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
    /// 按类型查询图片的业务类
    /// </summary>
    public class t_ConfigQueryType : BusinessQuery
    {
        /// <summary>
        /// Null until the caller sets it; it is passed to QueryType unchanged.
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
            IDbCommand _dbCommand = t_ConfigObj.SingleObj.QueryType(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
