/*
 * Adds a t_MyNew entity. OnExecute builds the command with t_MyNewObj.SingleObj.Add from Items and
 * runs it as a non-query; there is no duplicate check.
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
    /// 新增新闻内容业务类
    /// </summary>
    public class t_MyNewADD : BusinessAdapter
    {
        private t_MyNew mItems = new t_MyNew();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_MyNew Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_MyNewObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
