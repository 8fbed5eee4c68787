/*
 * Shares one driver, made lazily on first use, among all the data access classes. It also appends
 * a filter's where text and parameters to a command that a subclass has already started.
 */
using System;
using System.Data;


using RALVIBEX.Entitys;
using RALVIBEX.Data;



namespace RALVIBEX.Dal.Base
{
	public class CommonBase
	{
        private static IDriverType mDriver = null;

        public static IDriverType Driver
        {
            get
            {
                if (mDriver == null)
                    mDriver = new SqlDriver();
                return mDriver;
            }
        }

        /// <summary>
        /// Filter text goes after the command's existing text, so a filter's clause must be valid
        /// after "where". Parameters are added even when the text is blank.
        /// </summary>
        protected void AddCommandFilter(IDbCommand cmd, IFilter filter)
        {
            if (filter != null)
            {
                string filterStr = filter.GetFilter();
                if (filterStr != null && filterStr.Trim() != "")
                {
                    cmd.CommandText += " where " + filterStr;
                }

                IDataParameter[] filterParams = filter.GetParamenters();
                if (filterParams != null && filterParams.Length > 0)
                {
                    foreach (Object o in filterParams)
                    {
                        cmd.Parameters.Add(o);
                    }
                }
            }
        }
	}

}
