/*
 * Changes t_Book data through a separate data-layer method. OnExecute passes Items and Filter to
 * t_BookObj.SingleObj.UpdateAudit rather than Update, and runs the resulting command as a
 * non-query inside RunBusiness.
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
    /// 修改商情留言簿审核业务类
    /// </summary>
    public class t_BookUpdateAudit : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so UpdateAudit receives an object even if the caller sets
        /// nothing.
        /// </summary>
        private t_Book mItems = new t_Book();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Book Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        /// <summary>
        /// Null until set; it is passed to UpdateAudit unchanged.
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
            IDbCommand _dbCommand = t_BookObj.SingleObj.UpdateAudit(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
