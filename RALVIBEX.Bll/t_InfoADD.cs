/*
 * Adds a t_Info entity. OnExecute builds the command with t_InfoObj.SingleObj.Add from Items and
 * runs it as a non-query on the shared session.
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
    /// 新增文章业务类
    /// </summary>
    public class t_InfoADD : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so Items is non-null unless a caller assigns null.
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

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_InfoObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
