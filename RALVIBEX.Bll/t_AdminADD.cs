/*
 * Adds a t_Admin entity only when no match for its UserName is found. OnExecute first runs a query
 * filtered by Items.UserName as a scalar and throws if anything comes back. Only after that check
 * does it build and run the insert command.
 */
using System;
using RALVIBEX.Bll.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Dal;
using System.Data;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    /// <summary>
    /// 新增后台管理员业务类
    /// </summary>
    public class t_AdminADD : BusinessAdapter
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

        protected override void OnExecute()
        {
           t_AdminObj.FileterUserName _Filter = new t_AdminObj.FileterUserName();
           _Filter.UserName = Items.UserName;
           IDbCommand _dbCommandQuery = t_AdminObj.SingleObj.Query(_Filter);
          // Any non-null scalar counts as an existing account. Under RunBusiness(true) the thrown
          // exception also rolls back the transaction.
          object obj= DataUnit.ExecuteScalar(_dbCommandQuery);
          if (obj != null)
          {
              throw new Exception("该管理员账号已存在！");
          }
          

           IDbCommand _dbCommand = t_AdminObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
