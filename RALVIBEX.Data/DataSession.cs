/*
 * Wraps one ADO.NET connection and an optional transaction for running prepared commands. Open
 * asks DriverType for a connection object, applies ConnectionString and opens it. Every Execute
 * method passes its command through SetCommandState, which binds the command to that connection
 * and, while a transaction is active, to that transaction. BeginTran must follow Open. Commit and
 * RoolBack dispose and clear the transaction, so later commands run outside it. Dispose, or the
 * finalizer, closes and releases the connection.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace RALVIBEX.Data
{
    public class DataSession:IDataSession
    {
		private IDriverType mDriverType;
		private string mConnectionString;
		private IDbConnection mConnection;
		private IDbTransaction mTransaction;

		public DataSession()
		{
		}

		public DataSession(IDriverType driverType)
		{
			DriverType = driverType;
		}

		#region -> IDataSession 成员

		public IDriverType DriverType
		{
			get
			{
				return mDriverType;
			}
			set
			{
				mDriverType = value;
			}
		}

		public string ConnectionString
		{
			get
			{
				return mConnectionString;
			}
			set
			{
				mConnectionString = value;
			}
		}

		public IDbConnection Connection
		{
			get
			{
				return mConnection;
			}
		}

		public IDbTransaction Transaction
		{
			get
			{
				return mTransaction;
			}
		}

		public IDataReader ExecuteReader(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteReader();
		}

		/// <summary>
		/// Before Open, mConnection is still null, so commands get no connection. When no
		/// transaction is active, cmd.Transaction is left as it was.
		/// </summary>
		private void SetCommandState(IDbCommand cmd)
		{
			cmd.Connection = mConnection;
			if (mTransaction != null)
				cmd.Transaction = mTransaction;
		}

		public object ExecuteScalar(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteScalar();
		}

		public int ExecuteNonQuery(IDbCommand cmd)
		{
			SetCommandState(cmd);
			return cmd.ExecuteNonQuery();
		}

		public DataSet ExecuteDataSet(IDbCommand cmd)
		{
			SetCommandState(cmd);

			// The command handed to Fill is already bound to the session's connection and
			// transaction, so the DataSet is read inside them.
			IDbDataAdapter da = DriverType.DataAdapter;
			da.SelectCommand = cmd;
			DataSet ds = new DataSet();
			da.Fill(ds);
			return ds;
		}

		/// <summary>
		/// Runs the commands in array order, discarding the affected-row counts. A null array does
		/// nothing. An exception stops the loop at the failing command.
		/// </summary>
		public void ExcuteCmds(params IDbCommand[] cmd)
		{
			if (cmd != null)
			{
				foreach (IDbCommand c in cmd)
				{
					ExecuteNonQuery(c);
				}
			}
		}

		#endregion

		#region -> 打开关闭 事务

		public void Open()
		{
			// The connection object is fetched here, so DriverType and ConnectionString must both
			// be set before Open is called.
			mConnection = DriverType.Connection;
			mConnection.ConnectionString = ConnectionString;
			mConnection.Open();
		}

		public void Close()
		{
			mConnection.Close();
			if (mTransaction != null)
			{
				mTransaction.Dispose();
				mTransaction = null;
			}
		}

		public void BeginTran()
		{
			// Needs Open first, because mConnection stays null until then.
			mTransaction = mConnection.BeginTransaction();
		}

		public void Commit()
		{
			mTransaction.Commit();
			mTransaction.Dispose();
			// Clearing the field stops SetCommandState from attaching a finished transaction.
			mTransaction = null;
		}

		public void RoolBack()
		{
			mTransaction.Rollback();
			mTransaction.Dispose();
			mTransaction = null;
		}
		#endregion


		#region IDisposable 成员

	
		public void Dispose()
		{
			CDispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// The connection is released on both the explicit and the finalizer path. The component is
		/// disposed only on the explicit path, and only once.
		/// </summary>
		private void CDispose(bool disposing)
		{
			if (mConnection != null)
			{
				if (mConnection.State != ConnectionState.Closed)
				{
					mConnection.Close();
				}
				mConnection.Dispose();
				mConnection = null;
			}
			if (!this.disposed)
			{
				if (disposing)
				{
					component.Dispose();
				}
			}
			this.disposed = true;
		}
		~DataSession()
		{ 
			CDispose(false);
		}

		#region 自动资源释放代码
		private Component component = new Component();
		private bool disposed = false;
		#endregion
	}
}
