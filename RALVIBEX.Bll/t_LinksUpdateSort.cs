/*
 * Passes Items and Filter to t_LinksObj.SingleObj.UpdateSort, then executes the resulting command
 * on DataUnit as a non-query.
 */
using System.Data;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Bll;
using RALVIBEX.Bll.Base;

namespace RALVIBEX.Bll
{
	public class t_LinksUpdateSort : BusinessAdapter
	{
		/// <summary>
		/// The default empty t_Links keeps Items non-null unless a caller assigns null.
		/// </summary>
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
			IDbCommand cmd = t_LinksObj.SingleObj.UpdateSort(Items, Filter);
			this.DataUnit.ExecuteNonQuery(cmd);
			base.OnExecute();
		}
	}	
}
