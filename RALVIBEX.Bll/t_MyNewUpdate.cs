/*
 * Changes t_MyNew data. The caller sets Items and Filter and calls RunBusiness. OnExecute passes
 * both to t_MyNewObj.SingleObj.Update and runs the command as a non-query.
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
    /// 修改新闻内容业务类
    /// </summary>
    public class t_MyNewUpdate : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so Update receives an object even if the caller sets nothing.
        /// </summary>
        private t_MyNew mItems = new t_MyNew();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_MyNew Items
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
            IDbCommand _dbCommand = t_MyNewObj.SingleObj.Update(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
