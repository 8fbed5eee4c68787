/*
 * Updates the t_Links rows matched by Filter with the values in Items, using a command built by
 * t_LinksObj.SingleObj and run on DataUnit.
 */
using System.Data;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Bll;
using RALVIBEX.Bll.Base;

namespace RALVIBEX.Bll
{
	public class t_LinksUpdate : BusinessAdapter
	{
		private t_Links mItems = new t_Links();
		private IFilter mFilter;

		public t_Links Items
		{
			get{return mItems;}
			set{mItems = value;}
		}
		public IFilter Filter
		{
			get{return mFilter;}
			set{mFilter = value;}
		}

		protected override void OnExecute()
		{
			IDbCommand cmd = t_LinksObj.SingleObj.Update(Items, Filter);
			this.DataUnit.ExecuteNonQuery(cmd);
			// Reached only after the update executes, so an exception from ExecuteNonQuery skips
			// the base hook.
			base.OnExecute();
		}
	}	
}
