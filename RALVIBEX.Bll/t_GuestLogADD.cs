/*
 * Adds a t_GuestLog entity. OnExecute builds the command with t_GuestLogObj.SingleObj.Add from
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
    public class t_GuestLogADD : BusinessAdapter
    {
        /// <summary>
        /// Starts as an empty entity, so it is non-null unless replaced with null.
        /// </summary>
        private t_GuestLog mItems = new t_GuestLog();
        public t_GuestLog Items
        {
            get { return mItems; }
            set { mItems = value; }
        }

        protected override void OnExecute()
        {
            IDbCommand _dbCommand = t_GuestLogObj.SingleObj.Add(Items);
            DataUnit.ExecuteNonQuery(_dbCommand);
            base.OnExecute();
        }
    }
}
