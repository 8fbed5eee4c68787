/*
 * Changes t_AboutUs data. The caller sets Items, _type and Filter, then calls RunBusiness.
 * OnExecute hands all three to t_AboutUsObj.SingleObj.Update and runs the returned command as a
 * non-query, so which rows change is decided by the command built from Filter.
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
    /// 修改网站简介核心优势内容业务类
    /// </summary>
    public class t_AboutUsUpdate : BusinessAdapter
    {
        private t_AboutUs mItems = new t_AboutUs();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_AboutUs Items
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
        /// Passed as the middle argument of Update, between the entity and the filter; it is null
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
            IDbCommand _dbCommand = t_AboutUsObj.SingleObj.Update(Items,_type,Filter);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
