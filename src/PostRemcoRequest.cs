/*
 * Carries three string values as a data contract that a serializer writes and reads under the
 * property names, adding no logic.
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
    public class PostRemcoRequest
    {
        /// <summary>
        /// Each field is null until set; values pass through the properties unchanged.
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
        /// No Order is set, so members serialize as AsofDate, BranchCode, then this one.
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
