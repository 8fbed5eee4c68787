/*
 * Changes t_Info data. The caller sets Items and Filter and calls RunBusiness. OnExecute passes
 * both to t_InfoObj.SingleObj.Update and runs the command as a non-query.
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
    /// 修改文章业务类
    /// </summary>
    public class t_InfoUpdate : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so Update receives an object even if the caller sets nothing.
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
        /// Null until set; the command built from it decides which rows change.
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
            IDbCommand _dbCommand = t_InfoObj.SingleObj.Update(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
