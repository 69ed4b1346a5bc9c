/*
 * Carries two string values as a data contract, serialized by property name with no parsing or
 * checks.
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
    public class PostDailyCashFlowOutflowNewLoans
    {
        /// <summary>
        /// Both fields start null and keep whatever text is set, so dates are not typed or
        /// validated here.
        /// </summary>
        private string _AsofDate;
        private string _BranchCode;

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
