/*
 * Adds a DataSet slot to the business base class, where query subclasses store what their
 * OnExecute reads. It stays null until a run assigns it.
 */
using System.Data;
using RALVIBEX.Dal.Base;

namespace RALVIBEX.Bll.Base
{
    /// <summary>
    /// 查询业务基类
    /// </summary>
    public class BusinessQuery : BusinessAdapter
    {
        private DataSet mItems;
        /// <summary>
        /// 获取或设置查询结果集
        /// </summary>
        public DataSet Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

    }
}
