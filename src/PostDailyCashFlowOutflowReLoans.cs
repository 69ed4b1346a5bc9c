/*
 * Carries two string values as a data contract, read and written under their property names
 * without any parsing.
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
    public class PostDailyCashFlowOutflowReLoans
    {
        private string _AsofDate;
        private string _BranchCode;

        /// <summary>
        /// AsofDate is plain text, so any format or null passes through; it serializes before
        /// BranchCode.
        /// </summary>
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
    }

    #endregion
}
