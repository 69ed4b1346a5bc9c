/*
 * Carries three string values as a data contract, serialized by property name, with get and set as
 * plain pass-throughs.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Runtime.Serialization;


namespace JalsaLin
{
    #region Data Objects

    [DataContract]
    public class PostDailyCashflowChannelAmount
    {
        /// <summary>
        /// Fields default to null, and a member absent from incoming data leaves its field null.
        /// </summary>
        private string _AsofDate;
        private string _BranchCode;
        private string _ChartOfAccountCode;

        [DataMember]
        public string AsofDate
        {
            get { return _AsofDate; }
            set { _AsofDate = value; }
        }

        [DataMember]
        public string BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }

        /// <summary>
        /// Alphabetical order serializes this member third, after AsofDate and BranchCode.
        /// </summary>
        [DataMember]
        public string ChartOfAccountCode
        {
            get { return _ChartOfAccountCode; }
            set { _ChartOfAccountCode = value; }
        }
    }

    #endregion
}
