/*
 * Describes a SQL condition string and the parameters its placeholders bind.
 */
using System.Data;


namespace RALVIBEX.Dal.Base
{
    public interface IFilter
    {
        string GetFilter();
        IDataParameter[] GetParamenters();
    }
}
