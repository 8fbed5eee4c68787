/*
 * Adds a t_Links entity only when no existing match for its WebUrl is found. OnExecute first runs
 * a query filtered by Items.WebUrl as a scalar and throws if anything comes back. Only after that
 * check does it build and run the insert command.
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
    /// 新增友情链接业务类
    /// </summary>
    public class t_LinksADD : BusinessAdapter
    {
        private t_Links mItems = new t_Links();
        /// <summary>
        /// 获取或设置自定义的对象
        /// </summary>
        public t_Links Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {

            t_LinksObj.FileterSql _Filter = new t_LinksObj.FileterSql();
            _Filter.WebUrl = Items.WebUrl;
            IDbCommand _dbCommandQuery = t_LinksObj.SingleObj.Query(_Filter);
            // Any non-null scalar counts as a duplicate. Under RunBusiness(true) the thrown
            // exception also rolls back the transaction.
            object obj = DataUnit.ExecuteScalar(_dbCommandQuery);
            if (obj != null)
            {
                throw new Exception("该友情链接已经存在！");
            }


            IDbCommand _dbCommand = t_LinksObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
