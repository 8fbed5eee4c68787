/*
 * Changes t_SuccCase data. The caller sets Items and Filter and calls RunBusiness. OnExecute
 * passes both to t_SuccCaseObj.SingleObj.Update and runs the resulting command as a non-query.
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
    /// 修改工程案例业务类
    /// </summary>
    public class t_SuccCaseUpdate : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so Update receives an object even if the caller sets nothing.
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
            IDbCommand _dbCommand = t_SuccCaseObj.SingleObj.Update(Items, Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
