/*
 * Runs read-only SQL through the shared SqlExecuter singleton and wraps the resulting table in a
 * DataSet. It also holds a type-name mapper and OpenTrans, an obsolete stub.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using Spi.Shared.DataConnection;

namespace SPIExternalService
{
	public class spiTransaction
	{

		public spiTransaction()
		{
		}

		[Obsolete("This function is obsolete structuraly. System works without it")]
		public int OpenTrans()
		{
			try
			{
			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message);
			}
			// The try block is empty, so the catch never runs and this always returns 101.
			return 101;
		}

        private string GetColType(string sDataType)
        {
            // Matches substrings case-insensitively, in this order: "VARCHAR2" gives
            // System.String, "DECIMAL" gives System.Decimal, and an unmatched name such as "BLOB"
            // gives an empty string.
            if (sDataType.ToUpper().Contains("CHAR"))
                return "System.String";
            else if (sDataType.ToUpper().Contains("INT") || sDataType.ToUpper().Contains("LONG") || sDataType.ToUpper().Contains("REAL") || sDataType.ToUpper().Contains("FLOAT") || sDataType.ToUpper().Contains("DEC"))
                return "System.Decimal";
            else if (sDataType.ToUpper().Contains("DATE"))
                return "System.DateTime";
            else
                return "";

        }

        public DataSet ExecuteImmediate(string sSQL)
        {
            DataSet dret = null;
            // Only text that starts with "SELECT " after trimming is run, in any letter case;
            // null, empty or other statements return null.
            if (!string.IsNullOrEmpty(sSQL) && sSQL.Trim().ToUpper().StartsWith("SELECT "))
            {
                // If Query throws, the error is discarded and the DataSet already created is
                // returned with no tables.
                try
                {
                    dret = new DataSet();
                    DataTable dt = SqlExecuter.Instance.Query(sSQL);
                    dret.Tables.Add(dt);
                }
                catch
                { }
            }
            return dret;
        }

	}
}
