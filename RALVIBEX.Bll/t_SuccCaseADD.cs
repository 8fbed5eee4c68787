/*
 * Adds a t_SuccCase entity. OnExecute builds the command with t_SuccCaseObj.SingleObj.Add from
 * Items and runs it as a non-query; there is no duplicate check.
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
    /// 新增工程案例业务类
    /// </summary>
    public class t_SuccCaseADD : BusinessAdapter
    {
        private t_SuccCase mItems = new t_SuccCase();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_SuccCase Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_SuccCaseObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
