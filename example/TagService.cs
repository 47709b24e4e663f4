/*
 * Normalizes an attribute value and then checks whether it is already taken. CustomCalculation
 * trims and uppercases every value. CustomValidation rejects an empty value, or one equal to any
 * first-column entry returned by the query in sSQL, and stores the reason in sErr. Main runs them
 * in that order from command-line arguments: SQL, attribute name, value.
 */
using System;
using System.Data;

namespace SPIExternalService
{
	public class TagService : spiExtendedService
	{
		public string sSQL;
		string sErr = "";

		public string ErrDesc() { return sErr; }
		/// <summary>
		/// Any stored message gives code 1, and an empty one gives 0.
		/// </summary>
		public long ErrCode() { return sErr == "" ? 0 : 1; }

		public bool CustomValidation(string AttrName, string AttrValue, bool AttrModified, string ItemType, string PrimaryAttr, string PrimaryValue, long LowerPBSID)
		{
			// Cleared first so that a message from an earlier call does not carry into this
			// result.
			sErr = "";
			if (AttrValue == "")
				sErr = AttrName + " is empty";
			else
				foreach (DataRow dr in new spiTransaction().ExecuteImmediate(sSQL).Tables[0].Rows)
					if (AttrValue == dr[0].ToString())
						sErr = AttrValue + " is in use";
			return sErr == "";
		}

		public CalcReturnInfo CustomCalculation(ParmInfo param)
		{
			CalcReturnInfo cret = new CalcReturnInfo();
			cret.bRet = true;
			cret.AttrName = param.AttrName;
			// For example, " ab1 " becomes "AB1", so validation compares the normalized form.
			cret.AttrValue = Array.ConvertAll(param.AttrValue, s => s.Trim().ToUpper());
			return cret;
		}

		static void Main(string[] args)
		{
			TagService svc = new TagService { sSQL = args[0] };
			ParmInfo param = new ParmInfo();
			param.AttrName = new string[] { args[1] };
			param.AttrValue = new string[] { args[2] };
			CalcReturnInfo cret = svc.CustomCalculation(param);
			bool bValid = svc.CustomValidation(cret.AttrName[0], cret.AttrValue[0], true, "", "", "", 0);
			Console.WriteLine("{0} {1} {2} {3} {4}", cret.AttrName[0], cret.AttrValue[0], bValid, svc.ErrCode(), svc.ErrDesc());
		}
	}
}
