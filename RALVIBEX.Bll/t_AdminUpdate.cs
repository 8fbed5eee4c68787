/*
 * Changes t_Admin data. The caller sets Items, _type and Filter and calls RunBusiness. OnExecute
 * passes all three to t_AdminObj.SingleObj.Update and runs the returned command as a non-query, so
 * the command built from Filter decides which rows change.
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
    /// 修改后台管理员业务类
    /// </summary>
    public class t_AdminUpdate : BusinessAdapter
    {
        private t_Admin mItems = new t_Admin();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Admin Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        private RALVIBEX.Dal.Base.IFilter mFilter;
        /// <summary>
        /// 获取或设置过滤器
        /// </summary>
        public RALVIBEX.Dal.Base.IFilter Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        /// <summary>
        /// Sent as the middle argument of Update, between the entity and the filter; it is null
        /// unless set.
        /// </summary>
        private string m_type;

        public string _type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_AdminObj.SingleObj.Update(Items,_type,Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
