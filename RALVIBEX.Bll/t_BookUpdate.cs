/*
 * Changes t_Book data. The caller sets Items and Filter and calls RunBusiness. OnExecute passes
 * both to t_BookObj.SingleObj.Update and runs the resulting command as a non-query.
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
    /// 修改商情留言簿业务类
    /// </summary>
    public class t_BookUpdate : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so the command is built even when the caller sets no values.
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
        /// Null until set; the command built from it decides which rows Update reaches.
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
            IDbCommand _dbCommand = t_BookObj.SingleObj.Update(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
