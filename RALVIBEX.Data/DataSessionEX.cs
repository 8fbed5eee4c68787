/*
 * Adds string-based overloads for the four execute operations. Each family funnels into the
 * overload taking text, CommandType and a parameter array. That overload gets a command from
 * DriverType, sets its text and type, and adds the parameters. It then hands the command to the
 * base method, which binds the session's connection and transaction. Overloads without a
 * CommandType use CommandType.Text.
 */
using System.Data;

namespace RALVIBEX.Data
{
    public class DataSessionEX: DataSession
    {
		public DataSessionEX()
		{
		}

		public DataSessionEX(IDriverType driverType)
			:base(driverType)
		{
		}

		#region ExecuteReader

		public IDataReader ExecuteReader(string commandText)
		{
			// The null binds to the params array itself, not to a one-element array. So AddParams
			// adds nothing, and the call continues with CommandType.Text.
			return ExecuteReader(commandText, null);
		}
		
		public IDataReader ExecuteReader(string commandText, params IDataParameter[] parameters)
		{
			return ExecuteReader(commandText, CommandType.Text, parameters);
		}

		public IDataReader ExecuteReader(string commandText, CommandType commandType)
		{
			return ExecuteReader(commandText, commandType, null);
		}
		
		/// <summary>
		/// Example: ExecuteReader("p", CommandType.StoredProcedure, a, b) builds one command
		/// holding a then b. That command then runs on the session's connection.
		/// </summary>
		public IDataReader ExecuteReader(string commandText, CommandType commandType, params IDataParameter[] parameters)
		{
			IDbCommand cmd = DriverType.Command;
			cmd.CommandText = commandText;
			cmd.CommandType = commandType;
			AddParams(cmd, parameters);
			return base.ExecuteReader(cmd);
		}

		/// <summary>
		/// Adds the parameters in array order. A null array adds none.
		/// </summary>
		private void AddParams(IDbCommand cmd, IDataParameter[] parameters)
		{
			if (parameters != null)
			{
				foreach (IDataParameter p in parameters)
				{
					cmd.Parameters.Add(p);
				}
			}
		}
		#endregion

		#region ExecuteScalar
		public object ExecuteScalar(string commandText)
		{
			return ExecuteScalar(commandText, null);
		}
		public object ExecuteScalar(string commandText, params IDataParameter[] parameters)
		{
			return ExecuteScalar(commandText, CommandType.Text, parameters);
		}
		public object ExecuteScalar(string commandText, CommandType commandType)
		{
			return ExecuteScalar(commandText, commandType, null);
		}
		/// <summary>
		/// Same assembly as the reader path, but it returns the first column of the first row as
		/// the provider supplies it.
		/// </summary>
		public object ExecuteScalar(string commandText, CommandType commandType,params IDataParameter[] parameters)
		{
			IDbCommand cmd = DriverType.Command;
			cmd.CommandText = commandText;
			cmd.CommandType = commandType;
			AddParams(cmd, parameters);
			return base.ExecuteScalar(cmd);
		}
		#endregion

		#region ExecuteNonQuery
		
		public int ExecuteNonQuery(string commandText)
		{
			return ExecuteNonQuery(commandText, null);
		}

		public int ExecuteNonQuery(string commandText, params IDataParameter[] parameters)
		{
			return ExecuteNonQuery(commandText, CommandType.Text, parameters);
		}

		public int ExecuteNonQuery(string commandText, CommandType commandType)
		{
			return ExecuteNonQuery(commandText, commandType, null);
		}

		/// <summary>
		/// Returns the count that the base ExecuteNonQuery gets from the command.
		/// </summary>
		public int ExecuteNonQuery(string commandText, CommandType commandType,params IDataParameter[] parameters)
		{
			IDbCommand cmd = DriverType.Command;
			cmd.CommandText = commandText;
			cmd.CommandType = commandType;
			AddParams(cmd, parameters);
			return base.ExecuteNonQuery(cmd);
		}
		
		#endregion
		#region ExecuteDataSet
		
		public DataSet ExecuteDataSet(string commandText)
		{
			return ExecuteDataSet(commandText, null);
		}
		
		public DataSet ExecuteDataSet(string commandText, params IDataParameter[] parameters)
		{
			return ExecuteDataSet(commandText, CommandType.Text, parameters);
		}
		public DataSet ExecuteDataSet(string commandText, CommandType commandType)
		{
			return ExecuteDataSet(commandText, commandType, null);
		}
		/// <summary>
		/// The DataSet is filled by the base method, using the adapter that DriverType supplies.
		/// </summary>
		public DataSet ExecuteDataSet(string commandText, CommandType commandType, params IDataParameter[] parameters)
		{
			IDbCommand cmd = DriverType.Command;
			cmd.CommandText = commandText;
			cmd.CommandType = commandType;
			AddParams(cmd, parameters);
			return base.ExecuteDataSet(cmd);
		}
		#endregion
    }
}
