/*
 * Adds a t_Demand entity. OnExecute builds the command with t_DemandObj.SingleObj.Add from Items
 * and runs it as a non-query; there is no duplicate check.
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
    /// 新增需求信息业务类
    /// </summary>
    public class t_DemandADD : BusinessAdapter
    {
        private t_Demand mItems = new t_Demand();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Demand Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_DemandObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
