/*
 * Declares an empty data contract type; it carries no data, and its serialized form holds no
 * member values at all.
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
    public class PostAllChannel
    {
    }

    #endregion
}
