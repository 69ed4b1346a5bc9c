/*
 * Carries four string values as a data contract that a serializer reads and writes by property
 * name, with no parsing or checks.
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
    public class PostBudgetPreparationInflowCollections
    {
        /// <summary>
        /// Fields default to null; the serializer uses the marked properties, not these fields.
        /// </summary>
        private string _FromDate;
        private string _ToDate;
        private string _BranchCode;
        private string _Type;

        /// <summary>
        /// Dates are plain text; with no Order given, members serialize alphabetically: BranchCode,
        /// FromDate, ToDate, Type.
        /// </summary>
        [DataMember]
        public string FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }

        [DataMember]
        public string ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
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
