/*
 * Factory contract for provider objects, letting a session create connections, adapters, commands
 * and parameters without naming a concrete provider class.
 */
using System.Data;

namespace RALVIBEX.Data
{
    public interface IDriverType
    {
		IDbConnection Connection{get;}
		IDbDataAdapter DataAdapter{get;}
		IDbCommand Command{get;}

		IDbDataParameter GetParameter();
		IDbDataParameter GetParameter(string name, object value);
		IDbDataParameter GetParameter(string name, object value, ParameterDirection direction);
    }
}
