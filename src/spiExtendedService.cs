/*
 * Defines the contract an external service fulfils: it reports errors through ErrCode and ErrDesc,
 * validates one attribute value for an item, and runs a calculation that takes the item's data in
 * a ParmInfo and returns a CalcReturnInfo.
 */
using System.Windows;
using System.Windows.Forms;

namespace SPIExternalService
{
    #region  Structures
    public struct CalcReturnInfo
    {
        public bool bRet;
        public string[] AttrName;
        public string[] AttrValue;
        public long lRet;
    }

    public struct ParmInfo
    {
        public string[] AttrName;
        public string[] AttrValue;
        public string[] IsModified;
        public bool ItemNew;
        public string ItemType;
        public string PrimaryAttr;
        public string PrimaryValue;
        public long LowerPBSID;
    }

    #endregion

    public interface spiExtendedService
    {
        string ErrDesc();
        long ErrCode();
        bool CustomValidation(string AttrName, string AttrValue, bool AttrModified, string ItemType, string PrimaryAttr, string PrimaryValue, long LowerPBSID);
        /// <summary>
        /// Receives all of an item's attributes at once in ParmInfo, unlike CustomValidation, which
        /// takes one attribute per call.
        /// </summary>
        CalcReturnInfo CustomCalculation(ParmInfo param);
    }

}
