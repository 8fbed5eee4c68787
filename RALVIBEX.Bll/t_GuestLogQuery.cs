/*
 * Reads t_GuestLog data. OnExecute passes Filter to t_GuestLogObj.SingleObj.Query and stores the
 * DataSet in the inherited Items.
 */
using System.Data;
using RALVIBEX.Bll.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Dal;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    public class t_GuestLogQuery : BusinessQuery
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
            IDbCommand _dbCommand = t_GuestLogObj.SingleObj.Query(Filter);
            Items = DataUnit.ExecuteDataSet(_dbCommand);
            base.OnExecute();
        }
    }
}
