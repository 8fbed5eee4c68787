/*
 * Contract for a disposable session that owns a connection and optional transaction, runs prepared
 * commands on them, and exposes open, close and transaction control.
 */
using System;
using System.Data;

namespace RALVIBEX.Data
{
    public interface IDataSession:IDisposable
    {
		IDriverType DriverType{get;set;}
		string ConnectionString{get;set;}
		IDbConnection Connection{get;}
		IDbTransaction Transaction{get;}

		IDataReader ExecuteReader(IDbCommand cmd);
		object ExecuteScalar(IDbCommand cmd);
		int ExecuteNonQuery(IDbCommand cmd);
		DataSet ExecuteDataSet(IDbCommand cmd);

		void ExcuteCmds(params IDbCommand[] cmd);

		void Open();
		void Close();

		void BeginTran();
		void Commit();
		void RoolBack();
    }
}
