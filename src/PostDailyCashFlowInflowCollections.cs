/*
 * Carries three string values as a data contract, read and written by property name, with nothing
 * parsed or checked here.
 */
using System;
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
    public class PostDailyCashFlowInflowCollections
    {
        /// <summary>
        /// Each field is null until set, so a member missing from incoming data stays null after
        /// deserialization.
        /// </summary>
        private string _AsofDate;
        private string _BranchCode;
        private string _Type;

        /// <summary>
        /// AsofDate is plain text; alphabetical member order puts it before BranchCode and Type.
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

        [DataMember]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }

    #endregion
}
