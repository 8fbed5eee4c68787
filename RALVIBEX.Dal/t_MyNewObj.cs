/*
 * Builds IDbCommand objects for the MyNew table in the same way: query and delete are narrowed by
 * an IFilter, while insert and update write the times and Content columns. FileterSn matches one
 * Sn column. FileterSql builds a condition that can also carry an ORDER BY clause, which is added
 * only when the field and direction pass a pattern check.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;

namespace RALVIBEX.Dal
{
    public class t_MyNewObj : CommonBase
    {
        const string SQL_SELECT = "SELECT * FROM MyNew";
        const string SQL_DELETE = "DELETE FROM MyNew";
        const string SQL_ADD = "INSERT INTO MyNew({0},{1}) VALUES(@{0},@{1})";
        const string SQL_UPDATE = "UPDATE MyNew SET {0}=@{0},{1}=@{1}";
        public t_MyNewObj()
        {
        }

        static t_MyNewObj mSingleObj = null;
        public static t_MyNewObj SingleObj
        {
            get
            {
                if( mSingleObj == null ) mSingleObj = new t_MyNewObj();
                return mSingleObj;
            }
        }
    
        #region CommonBase



        public IDbCommand Query(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }

        public IDbCommand Delete(IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_DELETE;
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }

        public IDbCommand Add(t_MyNew pEntitys)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = string.Format(SQL_ADD, "times","Content");
            cmd.Parameters.Add(Driver.GetParameter("@times",pEntitys.times));
			cmd.Parameters.Add(Driver.GetParameter("@Content",pEntitys.Content));
			return cmd;
        }

        /// <summary>
        /// Overwrites both times and Content on every row the filter selects.
        /// </summary>
        public IDbCommand Update( t_MyNew pEntitys, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = string.Format(SQL_UPDATE, "times","Content");
            cmd.Parameters.Add(Driver.GetParameter("@times",pEntitys.times));
			cmd.Parameters.Add(Driver.GetParameter("@Content",pEntitys.Content));
            this.AddCommandFilter(cmd, filter);
            return cmd;
        }
        #endregion

    #region t_MyNewObj.FileterSn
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
            return string.Format(sql, "Sn", Sn);
        }
        public override IDataParameter[] GetParamenters()
        {
             IDataParameter parameter = Driver.GetParameter("@Sn", Sn);
            return new IDataParameter[] { parameter };
        }

    }
    #endregion

    #region t_MyNewObj.FileterSql
    [Serializable]
    public class FileterSql : FilterAdapter
    {
        /// <summary>
        /// Reused by every GetFilter call on this instance; it is cleared at the start of each call
        /// so text does not build up across calls.
        /// </summary>
        StringBuilder appSB = new StringBuilder();
        private string mSn;
        private string mOrderByField;
        private string mOrderBySort;
        public string Sn
        {
		    get { return mSn; }
		    set { mSn = value; }
        }
        public string OrderByField
        {
		    get { return mOrderByField; }
		    set { mOrderByField = value; }
        }
        public string OrderBySort
        {
		    get { return mOrderBySort; }
		    set { mOrderBySort = value; }
        }

        public override string GetFilter()
        {
            // Starting with "1=1" lets each optional clause begin with " and", and leaves a valid
            // condition when no clause is added.
            appSB.Clear().Append("1=1");
            if(Sn != null && Sn != "")
            {
                // Added only when Sn is non-empty. The value reaches the database only through
                // @Sn.
                appSB.Append(string.Format(" and {0}=@{0}", "Sn", Sn));
            }
            // The field and direction are joined straight into the SQL, so IsSafeOrderBy must pass
            // first. For example, "times" with "DESC" gives "1=1 order by times DESC", while a
            // field such as "times;x" fails the pattern and no ordering is added.
            if(OrderByField != null && OrderByField != "" && OrderBySort != null && OrderBySort != "" && IsSafeOrderBy(OrderByField, OrderBySort))
            {
                appSB.Append(" order by "+ OrderByField +" "+  OrderBySort+"");
            }

            return appSB.ToString();


        }

        /// <summary>
        /// The field must start with a letter or underscore, followed only by letters, digits or
        /// underscores. The sort must be "asc" or "desc" in any letter case.
        /// </summary>
        private new static bool IsSafeOrderBy(string field, string sort)
        {
            return Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$")
                && (string.Equals(sort, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(sort, "desc", StringComparison.OrdinalIgnoreCase));
        }

        public override IDataParameter[] GetParamenters()
        {
             IDataParameter parameter = Driver.GetParameter("@Sn", Sn);
            return new IDataParameter[] { parameter };
        }

    }
    #endregion
             
    }
}
