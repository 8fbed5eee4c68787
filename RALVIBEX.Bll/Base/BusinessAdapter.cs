/*
 * Base class for the business operations. A derived class overrides OnExecute, and the caller
 * fills that class's properties and then calls RunBusiness. RunBusiness opens the data session,
 * optionally starts a transaction, runs OnExecute, then commits or rolls back and closes the
 * session. The session is created on the first read of DataUnit, using CommonBase.Driver and a Jet
 * OLE DB connection string, so connectionType must be set before anything touches DataUnit.
 */
using RALVIBEX.Dal.Base;
using System;

using RALVIBEX.Dal;
using RALVIBEX.Data;
using System.Web;

namespace RALVIBEX.Bll.Base
{
    /// <summary>
    /// 业务基类
    /// </summary>
    public class BusinessAdapter : IBusiness
    {
        /// <summary>
        /// 获取或设置 数据会话
        /// </summary>
        public IDataSession DataUnit
        {
            get
            {
                // The session is built only when none exists. Changing connectionType after the
                // first read has no effect unless DataUnit is first set back to null.
                if (mDataUnit == null)
                {
                    mDataUnit = GetSession(connectionType);//true:当前目录数据库，false：上级目录数据库
                }
                return mDataUnit;
            }
            set
            {
                mDataUnit = value;
            }

        }

        /// <summary>
        /// Defaults to true, so unless a caller changes it the database under App_Data relative to
        /// the current request is used.
        /// </summary>
        private bool _connectionType = true;
        public bool connectionType
        {
            get { return _connectionType; }
            set { _connectionType = value; }
        }

        //获取数据会话
        /// <summary>
        /// 获取数据会话
        /// </summary>
        /// <param name="_bool">true:使用当前目录下的access数据库，false:使用上级目录下的access数据库</param>
        private IDataSession GetSession(bool _bool)
        {
            IDataSession _session = new DataSession(CommonBase.Driver);

            if (_bool)
            {
                // Server.MapPath resolves the relative path against the current request, so
                // HttpContext.Current must be non-null here. For example, a request for a page in
                // /admin/ maps true to /admin/App_Data/MyData.mdb and false to
                // /App_Data/MyData.mdb.
                _session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + HttpContext.Current.Server.MapPath("App_Data/MyData.mdb");
            }
            else
            {
                _session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + HttpContext.Current.Server.MapPath("../App_Data/MyData.mdb");
            }
            return _session;
        }

        private IDataSession mDataUnit = null;
        /// <summary>
        /// 执行操作
        /// </summary>
        protected virtual void OnExecute()
        {
        }

        /// <summary>
        /// 执行业务
        /// </summary>
        /// <remarks>不带事务的执行</remarks>
        public void RunBusiness()
        {
            RunBusiness(false);
        }

        /// <summary>
        /// 执行业务
        /// </summary>
        /// <param name="isTran">是否事务</param>
        public void RunBusiness(bool isTran)
        {
            DataUnit.Open();
            try
            {
                if (isTran)
                    DataUnit.BeginTran();
                OnExecute();
                // Whether to commit is decided by the session's Transaction, not by isTran.
                if (DataUnit.Transaction != null)
                    DataUnit.Commit();
                DataUnit.Close();
            }
            catch (Exception e)
            {
                // Rolls back only when a transaction exists, then rethrows so the caller still
                // sees the failure.
                if (DataUnit.Transaction != null)
                    DataUnit.RoolBack();
                throw e;
            }
            finally
            {
                DataUnit.Close();
            }
        }
    }
}
