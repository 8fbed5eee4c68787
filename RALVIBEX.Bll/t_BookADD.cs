/*
 * Adds a t_Book entity. OnExecute builds the command with t_BookObj.SingleObj.Add from Items and
 * runs it as a non-query; it performs no duplicate check first.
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
    /// 新增商情留言簿业务类
    /// </summary>
    public class t_BookADD : BusinessAdapter
    {
        private t_Book mItems = new t_Book();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Book Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_BookObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
