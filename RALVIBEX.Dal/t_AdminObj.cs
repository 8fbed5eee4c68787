/*
 * Builds IDbCommand objects for the Admin table without running them: a select, a delete, an
 * insert and two kinds of update. Each method takes a fresh command from Driver.Command and sets
 * its text. Every method except Add then hands an IFilter to CommonBase.AddCommandFilter, which
 * limits the rows affected. The nested filter classes each return condition text with @-named
 * placeholders and parameters of the same names, so the names in GetFilter must match those in
 * GetParamenters. One shared instance is created on first use and exposed through SingleObj.
 */
using System;
using System.Data;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;

namespace RALVIBEX.Dal
{
    public class t_AdminObj : CommonBase
    {
        const string SQL_SELECT = "SELECT * FROM Admin";
        const string SQL_SELECT_UPDATE_TEST = "UPDATE [Admin] SET {0}=@{0}";
        
        const string SQL_DELETE = "DELETE FROM Admin";
        /// <summary>
        /// Each column name is used twice, once in the column list and once as a placeholder, so
        /// every name passed here needs a parameter of the same name with an @ prefix.
        /// </summary>
        const string SQL_ADD = "INSERT INTO [Admin]({0},{1},{2},{3},{4}) VALUES(@{0},@{1},@{2},@{3},@{4})";
        const string SQL_UPDATE_PASS = "UPDATE Admin SET {0}=@{0}";
        const string SQL_UPDATE_INFO = "UPDATE Admin SET {0}=@{0},{1}=@{1},{2}=@{2}";
        public t_AdminObj()
        {
        }

        /// <summary>
        /// Created the first time SingleObj is read and returned on every later read.
        /// </summary>
        static t_AdminObj mSingleObj = null;
        public static t_AdminObj SingleObj
        {
            get
            {
                if( mSingleObj == null ) mSingleObj = new t_AdminObj();
                return mSingleObj;
            }
        }
    
        #region CommonBase



        /// <summary>
        /// Selects every Admin column; the filter decides which rows come back.
        /// </summary>
        public IDbCommand Query(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }


        /// <summary>
        /// Writes only PassWords, taken from pEntitys, into the rows the filter selects.
        /// </summary>
        public IDbCommand QueryUPDATE_TEST(t_Admin pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = string.Format(SQL_SELECT_UPDATE_TEST, "PassWords");
            cmd.Parameters.Add(Driver.GetParameter("@PassWords", pEntitys.PassWords));
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }
        /// <summary>
        /// The delete text has no condition of its own, so the filter alone picks the rows to
        /// remove.
        /// </summary>
        public IDbCommand Delete(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_DELETE;
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }

        /// <summary>
        /// Inserts five columns and takes no filter; ID is not in the column list.
        /// </summary>
        public IDbCommand Add(t_Admin pEntitys)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = string.Format(SQL_ADD, "Locked","PassWords","Purview","UserMaxUp","UserName");
            cmd.Parameters.Add(Driver.GetParameter("@Locked",pEntitys.Locked));
			cmd.Parameters.Add(Driver.GetParameter("@PassWords",pEntitys.PassWords));
			cmd.Parameters.Add(Driver.GetParameter("@Purview",pEntitys.Purview));
			cmd.Parameters.Add(Driver.GetParameter("@UserMaxUp",pEntitys.UserMaxUp));
			cmd.Parameters.Add(Driver.GetParameter("@UserName",pEntitys.UserName));
			return cmd;
        }

        /// <summary>
        /// _type is matched case-sensitively: "pass" sets PassWords only, and "info" sets Locked,
        /// Purview and UserMaxUp. Any other value writes no command text or SET clause, but the
        /// filter is still added.
        /// </summary>
        public IDbCommand Update( t_Admin pEntitys, string _type, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            switch (_type)
            { 
                case "pass":
                    cmd.CommandText = string.Format(SQL_UPDATE_PASS, "PassWords");
                    cmd.Parameters.Add(Driver.GetParameter("@PassWords", pEntitys.PassWords));
                    break;
                case "info":
                    cmd.CommandText = string.Format(SQL_UPDATE_INFO, "Locked", "Purview", "UserMaxUp");
                    cmd.Parameters.Add(Driver.GetParameter("@Locked", pEntitys.Locked));
                    cmd.Parameters.Add(Driver.GetParameter("@Purview", pEntitys.Purview));
                    cmd.Parameters.Add(Driver.GetParameter("@UserMaxUp", pEntitys.UserMaxUp));
                    break;
            }
            
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }
        #endregion

    #region t_AdminObj.FileterSn
    [Serializable]
    public class FileterSn : FilterAdapter
    {
        private string mSn;
        public string Sn
        {
		    get { return mSn; }
		    set { mSn = value; }
        }

        public override string GetFilter()
        {
            string sql = "{0}=@{0}";
            return string.Format(sql, "ID", Sn);
        }
        public override IDataParameter[] GetParamenters()
        {
             IDataParameter parameter = Driver.GetParameter("@ID", Sn);
            return new IDataParameter[] { parameter };
        }

    }
    #endregion
             
    #region t_AdminObj.FileterUserName
    [Serializable]
    public class FileterUserName : FilterAdapter
    {
        private string mUserName;
        public string UserName
        {
		    get { return mUserName; }
		    set { mUserName = value; }
        }

        public override string GetFilter()
        {
            string sql = "{0}=@{0}";
            return string.Format(sql, "UserName", UserName);
        }

        public override IDataParameter[] GetParamenters()
        {
             IDataParameter parameter = Driver.GetParameter("@UserName", UserName);
            return new IDataParameter[] { parameter };
        }
    }


    #endregion


    #region t_AdminObj.FileterPurview
    [Serializable]
    public class FileterPurview : FilterAdapter
    {
        private string mPurview;
        public string Purview
        {
		    get { return mPurview; }
		    set { mPurview = value; }
        }

        public override string GetFilter()
        {
            string sql = "{0}=@{0}";
            return string.Format(sql, "Purview", Purview);
        }

        public override IDataParameter[] GetParamenters()
        {
             IDataParameter parameter = Driver.GetParameter("@Purview", Purview);
            return new IDataParameter[] { parameter };
        }
    }


    #endregion
    #region t_AdminObj.FileterLogin
    [Serializable]
    public class FileterLogin:FilterAdapter
    {
        private string mUserName;
        private string mPassword;

        public string UserName
        {
            get
            {
                return this.mUserName;   
            }
            set { mUserName = value; }
        }

        public string Password
        {
            get { return this.mPassword; }
            set { this.mPassword = value; }
        }

        public override string GetFilter()
        {
            string sql = "{0}=@{0} and {1}=@{1}";
            return string.Format(sql, "UserName", "PassWords");
        }
        public override IDataParameter[] GetParamenters()
        {
            IDataParameter parameterUserName = Driver.GetParameter("@UserName", this.UserName);
            IDataParameter parameterPassWords = Driver.GetParameter("@PassWords", this.Password);

            return new IDataParameter[] { parameterUserName , parameterPassWords };
        }

    }
    #endregion
    }
}
