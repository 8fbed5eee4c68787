/*
 * Changes t_Info data through UpdateClick instead of Update. OnExecute passes Items and Filter to
 * t_InfoObj.SingleObj.UpdateClick and runs the resulting command as a non-query inside
 * RunBusiness.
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
    /// 修改点击数业务类
    /// </summary>
    public class t_InfoUpdateClick : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so UpdateClick receives an object even if unset.
        /// </summary>
        private t_Info mItems = new t_Info();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Info Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        /// <summary>
        /// Null until set; it is passed to UpdateClick unchanged.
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
            IDbCommand _dbCommand = t_InfoObj.SingleObj.UpdateClick(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
