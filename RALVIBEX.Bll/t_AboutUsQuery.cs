/*
 * Reads t_AboutUs data. OnExecute passes Filter to t_AboutUsObj.SingleObj.Query, runs the command
 * and stores the DataSet in the inherited Items, which the caller reads after RunBusiness returns.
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
    /// 查询网站简介核心优势内容业务类
    /// </summary>
    public class t_AboutUsQuery : BusinessQuery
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
            IDbCommand _dbCommand = t_AboutUsObj.SingleObj.Query(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
