/*
 * Adds a t_Config entity. OnExecute builds the insert command with t_ConfigObj.SingleObj.Add from
 * Items and runs it as a non-query on the shared session.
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
    /// 新增图片的业务类
    /// </summary>
    public class t_ConfigADD : BusinessAdapter
    {
        private t_Config mItems = new t_Config();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Config Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_ConfigObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
