/*
 * Implements the driver factory with the System.Data.OleDb classes. Each property read or
 * GetParameter call builds a new object, so reading Connection twice yields two distinct
 * connections.
 */
using System.Data;

namespace RALVIBEX.Data
{
    public class SqlDriver: IDriverType
    {
		public SqlDriver()
		{ 
		}

		#region IDriverType 成员

		public IDbConnection Connection
		{
			get 
			{
				return new System.Data.OleDb.OleDbConnection();
			}
		}

		public IDbDataAdapter DataAdapter
		{
			get 
			{ 
				return new System.Data.OleDb.OleDbDataAdapter();
			}
		}

		public IDbCommand Command
		{
			get 
			{ 
				return new System.Data.OleDb.OleDbCommand();
			}
		}

		public IDbDataParameter GetParameter()
		{
			return new System.Data.OleDb.OleDbParameter();
		}

		IDbDataParameter IDriverType.GetParameter(string name, object value)
		{
			return new System.Data.OleDb.OleDbParameter(name, value);
		}

		/// <summary>
		/// The two overloads taking name and value are explicit interface members, reachable only
		/// through an IDriverType reference. The direction is set after the value.
		/// </summary>
		IDbDataParameter IDriverType.GetParameter(string name, object value, System.Data.ParameterDirection direction)
		{
			System.Data.OleDb.OleDbParameter p = new System.Data.OleDb.OleDbParameter(name, value);
			p.Direction = direction;
			return p;
		}

		#endregion
	}
}
