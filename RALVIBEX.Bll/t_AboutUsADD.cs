/*
 * Adds a t_AboutUs entity. After the caller sets Items and _type and calls RunBusiness, OnExecute
 * passes both to t_AboutUsObj.SingleObj.Add and runs the returned command as a non-query on the
 * shared session.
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
    /// 新增关于我们内容业务类
    /// </summary>
    public class t_AboutUsADD : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so Items is non-null unless a caller assigns null.
        /// </summary>
        private t_AboutUs mItems = new t_AboutUs();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_AboutUs Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        private string m_type;

        public string _type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_AboutUsObj.SingleObj.Add(Items,_type);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
