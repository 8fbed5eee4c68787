/*
 * Runs a filtered t_Links query: t_LinksObj.SingleObj builds the command from Filter, DataUnit
 * executes it, and the result is stored in Items before the base OnExecute runs.
 */
using System.Data;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;
using RALVIBEX.Bll;
using RALVIBEX.Bll.Base;

namespace RALVIBEX.Bll
{
	public class t_LinksQuery : BusinessQuery
	{
		private IFilter mFilter;
		public IFilter Filter
		{
			get{return mFilter;}
			set{mFilter = value;}
		}

		protected override void OnExecute()
		{
			IDbCommand cmd = t_LinksObj.SingleObj.Query(Filter);
			this.Items = this.DataUnit.ExecuteDataSet(cmd);
			base.OnExecute ();
		}
	}	
}
