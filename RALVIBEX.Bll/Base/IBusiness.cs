/*
 * Pairs a settable data session with a RunBusiness entry point for business operations.
 */
using RALVIBEX.Data;

namespace RALVIBEX.Bll.Base
{
	/// <summary>
	/// 定义业务层处理接口
	/// </summary>
	public interface IBusiness
	{
		IDataSession DataUnit{get;set;}
		void RunBusiness();
	}
}
