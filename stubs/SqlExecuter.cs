// Stand-in for the host's data connection: runs SQL on the SQLite file named by SPI_DB.
using System;
using System.Data;
using System.Data.Common;

namespace Spi.Shared.DataConnection
{
	public class SqlExecuter
	{
		public static readonly SqlExecuter Instance = new SqlExecuter();

		public DataTable Query(string sSQL)
		{
			DbProviderFactory f = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
			using (DbConnection conn = f.CreateConnection())
			{
				conn.ConnectionString = "Data Source=" + Environment.GetEnvironmentVariable("SPI_DB");
				DbDataAdapter da = f.CreateDataAdapter();
				da.SelectCommand = conn.CreateCommand();
				da.SelectCommand.CommandText = sSQL;
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}
	}
}
