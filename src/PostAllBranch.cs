/*
 * Declares a data contract type with no members, so serializing an instance writes no member
 * values at all.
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
    public class PostAllBranch
    {
    }

    #endregion
}
