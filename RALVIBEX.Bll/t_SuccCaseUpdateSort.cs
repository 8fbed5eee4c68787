/*
 * Changes t_SuccCase data through UpdateSort instead of Update. OnExecute passes Items and Filter
 * to t_SuccCaseObj.SingleObj.UpdateSort and runs the resulting command as a non-query inside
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
    /// 修改工程案例分类业务类
    /// </summary>
    public class t_SuccCaseUpdateSort : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so UpdateSort receives an object even if the caller sets
        /// nothing.
        /// </summary>
        private t_SuccCase mItems = new t_SuccCase();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_SuccCase Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        /// <summary>
        /// Null until set; it is passed to UpdateSort unchanged.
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
            IDbCommand _dbCommand = t_SuccCaseObj.SingleObj.UpdateSort(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
