/*
 * Changes t_Config data through UpdateType instead of Update. OnExecute passes Items and Filter to
 * t_ConfigObj.SingleObj.UpdateType and runs the resulting command as a non-query inside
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
    /// 根据类型修改图片的业务类
    /// </summary>
    public class t_ConfigUpdateType : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so UpdateType receives an object even if the caller sets
        /// nothing.
        /// </summary>
        private t_Config mItems = new t_Config();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Config Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        /// <summary>
        /// Null until set; it is passed to UpdateType unchanged.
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
            IDbCommand _dbCommand = t_ConfigObj.SingleObj.UpdateType(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
