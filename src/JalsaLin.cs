/*
 * Holds a static SQL Server helper together with a JSON web service contract and its data classes.
 * DBUtility reads the server name, two database names and credentials from app settings once. From
 * these it builds a connection string for the main database and one for the LMS database, opens a
 * fresh connection for each command, and either fills a DataTable or runs a non-query. It closes
 * the connection in a finally block either way. ICMTRMFService declares POST operations that take
 * JSON bodies and return JSON lists; the Post* classes carry the request fields and the Get*
 * classes are the row shapes returned, with every value held as a string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

namespace JalsaLin
{
    public class DBUtility
    {
        /// <summary>
        /// These static fields are read once, when DBUtility is first used, so changing app
        /// settings afterwards has no effect on a running process. A missing key yields null, which
        /// string concatenation turns into a blank segment of the connection string.
        /// </summary>
        private static String vSrvName = ConfigurationManager.AppSettings["SrvName"];
        private static String vDBName = ConfigurationManager.AppSettings["DBName"];
        /// <summary>
        /// Only the _LMS connection-string builder reads this; server name, user and password are
        /// shared by both databases.
        /// </summary>
        private static String vDBNameLMS = ConfigurationManager.AppSettings["DBNameLMS"];
        private static String vPw = ConfigurationManager.AppSettings["PassPW"];
        private static String vDbUser = ConfigurationManager.AppSettings["DbUser"];

        /// <summary>
        /// Builds one parameter and adds it to the command's collection. pDirection lets callers
        /// register Output or ReturnValue parameters and read prm.Value from the collection after
        /// Execute or ExecuteForSelect returns. For variable-length types pSize is the maximum
        /// length sent, for example 50 for a varchar(50) column; per ADO.NET, a Value of null sends
        /// no value at all, so a database NULL needs DBNull.Value.
        /// </summary>
        public static void AddParameter(SqlParameterCollection pPrms, ParameterDirection pDirection, SqlDbType pDbType, int pSize, string pName, object pValue)
        {
            SqlParameter prm = new SqlParameter(pName, pDbType, pSize);
            prm.Direction = pDirection;
            prm.Value = pValue;
            pPrms.Add(prm);
        }


        /// <summary>
        /// Replaces whatever connection pCommand already had with a newly opened LMS connection.
        /// The command's text, type and parameters must be set before the call.
        /// </summary>
        public static void ExecuteForSelect_LMS(SqlCommand pCommand, DataTable pDataTable)
        {
            pCommand.Connection = GetConnection_LMS();
            // CommandTimeout is in seconds, so 3600 lets a single query run for up to one hour
            // before it is cancelled.
            pCommand.CommandTimeout = 3600;
            SqlDataAdapter pDataAdapter = new SqlDataAdapter();
            pDataAdapter.SelectCommand = pCommand;
            try
            {
                // Because the connection is already open, Fill leaves it open, which is why the
                // finally block must close it. Rows are appended to pDataTable, and any columns it
                // lacks are created from the result set, so passing a table that already holds
                // rows mixes old and new data.
                pDataAdapter.Fill(pDataTable);
            }
            catch (SqlException e)
            {
                // The SqlException reaches the caller only after the finally block has closed the
                // connection.
                throw e;
            }
            finally
            {
                // With pooling on, Close returns the physical connection to the pool rather than
                // ending the session. Without this line every call would hold a pooled connection
                // until garbage collection, and the pool of 200 could run out.
                pCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same steps as ExecuteForSelect_LMS but against the main database named by DBName; keep
        /// the two in step when changing either.
        /// </summary>
        public static void ExecuteForSelect(SqlCommand pCommand, DataTable pDataTable)
        {
            pCommand.Connection = GetConnection();
            pCommand.CommandTimeout = 3600;
            SqlDataAdapter pDataAdapter = new SqlDataAdapter();
            pDataAdapter.SelectCommand = pCommand;
            try
            {
                pDataAdapter.Fill(pDataTable);
            }
            catch (SqlException e)
            {
                throw e;
            }
            finally
            {
                pCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Returns a connection that is already open, so ownership passes to the caller, who must
        /// close it. Execute and ExecuteForSelect do that in their finally blocks. The connection
        /// string is rebuilt on every call, but identical strings share one pool.
        /// </summary>
        public static SqlConnection GetConnection()
        {
            try
            {
                string conStr = GetConStr();
                SqlConnection sqlCon = new SqlConnection(conStr);
                // A bad server name, bad credentials or an exhausted pool surfaces as an exception
                // from Open.
                sqlCon.Open();
                return sqlCon;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as GetConnection except that the connection string comes from GetConStr_LMS, so it
        /// targets the database named by DBNameLMS.
        /// </summary>
        public static SqlConnection GetConnection_LMS()
        {
            try
            {
                string conStr = GetConStr_LMS();
                SqlConnection sqlCon = new SqlConnection(conStr);
                sqlCon.Open();
                return sqlCon;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Setting values are pasted into the string as they are. With SrvName "S1" and DBName
        /// "D1", the result begins "Data Source=S1; User Id=" and contains "Database=D1;". Because
        /// the Database part differs from the LMS string, the two strings get separate pools, each
        /// capped at 200 connections by Max Pool Size.
        /// </summary>
        public static string GetConStr()
        {
            return "Data Source=" + vSrvName + "; User Id=" + vDbUser + "; Password=" + vPw + "; Database=" + vDBName + "; Connect Timeout=360000; pooling='true'; Max Pool Size=200;";
        }

        /// <summary>
        /// Differs from GetConStr only in the Database value, taken from DBNameLMS.
        /// </summary>
        public static string GetConStr_LMS()
        {
            return "Data Source=" + vSrvName + "; User Id=" + vDbUser + "; Password=" + vPw + "; Database=" + vDBNameLMS + "; Connect Timeout=360000; pooling='true'; Max Pool Size=200;";
        }

        /// <summary>
        /// Runs pCommand as a non-query on a newly opened LMS connection, for inserts, updates,
        /// deletes or procedures whose result set is not needed. The affected-row count that
        /// ExecuteNonQuery returns is discarded, so callers that need a result must use an Output
        /// parameter added with AddParameter.
        /// </summary>
        public static void Execute_LMS(SqlCommand pCommand)
        {
            pCommand.Connection = GetConnection_LMS();
            pCommand.CommandTimeout = 3600;

            try
            {
                // ExecuteNonQuery requires an open connection, which GetConnection_LMS has just
                // supplied.
                pCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed on success and failure alike, so a failed command never
                // holds on to a pooled connection.
                pCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Same as Execute_LMS but against the main database; the one-hour timeout and the close in
        /// finally apply in the same way.
        /// </summary>
        public static void Execute(SqlCommand pCommand)
        {
            pCommand.Connection = GetConnection();
            pCommand.CommandTimeout = 3600;

            try
            {
                pCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pCommand.Connection.Close();
            }
        }
    }


    /// <summary>
    /// Every operation is a POST whose body is deserialized into the parameter type and whose
    /// result list is serialized as a JSON array. WebInvoke sets no UriTemplate, so each
    /// operation's URI path is its method name. With the default bare body style, the request body
    /// is the parameter object itself, not one wrapped in a property.
    /// </summary>
    [ServiceContract]
    public interface ICMTRMFService
    {
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetBudgetPreparationOutflowReloans> GetBudgetPreparationOutflowReloans(PostBudgetPreparationOutflowReloans vPostBudgetPreparationOutflowReloans);

        /// <summary>
        /// The operation name here has no "Get" prefix while its result type does. The URI path
        /// follows the operation name, BudgetPreparationInflowCollections, so renaming the method
        /// changes the address clients post to.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetBudgetPreparationInflowCollections> BudgetPreparationInflowCollections(PostBudgetPreparationInflowCollections vPostBudgetPreparationInflowCollections);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetAllBranch> GetAllBranch(PostAllBranch vPostAllBranch);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetAllArea> GetAllArea(PostAllArea vPostAllArea);

        /// <summary>
        /// Like the other operations, the parameter name does not appear in the request JSON under
        /// the bare body style, so renaming vAllChannel does not affect clients.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetAllChannel> GetAllChannel(PostAllChannel vAllChannel);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetAllChartOfAccount> GetAllChartOfAccount(PostAllChartOfAccount vPostAllChartOfAccount);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetBudgetPreparationInflowCollectionInsurance> BudgetPreparationInflowCollectionInsurance(PostBudgetPreparationInflowCollectionInsurance vPostBudgetPreparationInflowCollectionInsurance);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetAllEmployee> GetAllEmployee(PostAllEmployee vPostAllEmployee);

        /// <summary>
        /// Same request and response pattern as the others. The result rows carry only Type and
        /// Amount, with no date field.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashFlowInflowCollections> DailyCashFlowInflowCollections(PostDailyCashFlowInflowCollections vPostDailyCashFlowInflowCollections);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashflowChannelAmount> DailyCashflowChannelAmount(PostDailyCashflowChannelAmount vDailyCashflowChannelAmount);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetRemcoRequest> GetRemcoRequest(PostRemcoRequest vPostRemcoRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashFlowOtherReceipts> DailyCashFlowOtherReceipts(PostDailyCashFlowOtherReceipts vPostDailyCashFlowOtherReceipts);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashFlowOtherDisbursements> DailyCashFlowOtherDisbursements(PostDailyCashFlowOtherDisbursements vPostDailyCashFlowOtherDisbursements);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashFlowOutflowNewLoans> DailyCashFlowOutflowNewLoans(PostDailyCashFlowOutflowNewLoans vPostDailyCashFlowOutflowNewLoans);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<GetDailyCashFlowOutflowReLoans> DailyCashFlowOutflowReLoans(PostDailyCashFlowOutflowReLoans vPostDailyCashFlowOutflowReLoans);
    }

    public class GetServiceData
    {
    }

    /// <summary>
    /// Only members marked DataMember are serialized, so the JSON object has exactly the keys Date,
    /// Type and Amount, named after the properties, not the private fields. Amount and Date travel
    /// as text in whatever format the code that builds the row produced; nothing here parses or
    /// checks them.
    /// </summary>
    [DataContract]
    public class GetBudgetPreparationInflowCollectionInsurance
    {
        private string dateval;
        private string typeval;
        private string amountval;

        [DataMember]
        public string Date
        {
            get { return dateval; }
            set { dateval = value; }
        }
        [DataMember]
        public string Type
        {
            get { return typeval; }
            set { typeval = value; }
        }
        [DataMember]
        public string Amount
        {
            get { return amountval; }
            set { amountval = value; }
        }

        /// <summary>
        /// Assigns through the properties. The serializer does not call constructors, so the lack
        /// of a parameterless constructor does not stop serialization of this or the other Get
        /// classes.
        /// </summary>
        public GetBudgetPreparationInflowCollectionInsurance(string Date, string Type, string Amount)
        {
            this.Date = Date;
            this.Type = Type;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Has the same two-field shape as GetDailyCashFlowOtherReceipts and
    /// GetDailyCashflowChannelAmount. The classes are separate, so changing one leaves the JSON of
    /// the others as it is.
    /// </summary>
    [DataContract]
    public class GetDailyCashFlowOtherDisbursements
    {
        private string chartOfAccountDescription;
        private string amount;

        [DataMember] public string ChartOfAccountDescription { get { return chartOfAccountDescription; } set { chartOfAccountDescription = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }

        public GetDailyCashFlowOtherDisbursements(string ChartOfAccountDescription, string Amount)
        {
            this.ChartOfAccountDescription = ChartOfAccountDescription;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Serializes to an object with the keys ChartOfAccountDescription and Amount, both strings.
    /// </summary>
    [DataContract]
    public class GetDailyCashFlowOtherReceipts
    {
        private string chartOfAccountDescription;
        private string amount;

        [DataMember] public string ChartOfAccountDescription { get { return chartOfAccountDescription; } set { chartOfAccountDescription = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }

        public GetDailyCashFlowOtherReceipts(string ChartOfAccountDescription, string Amount)
        {
            this.ChartOfAccountDescription = ChartOfAccountDescription;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// The type name uses "Cashflow" with a lower-case f, while its operation's neighbours use
    /// "CashFlow"; the name matters only to code that refers to it, since JSON keys come from the
    /// properties.
    /// </summary>
    [DataContract]
    public class GetDailyCashflowChannelAmount
    {
        private string chartOfAccountDescription;
        private string amount;

        [DataMember] public string ChartOfAccountDescription { get { return chartOfAccountDescription; } set { chartOfAccountDescription = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }

        public GetDailyCashflowChannelAmount(string ChartOfAccountDescription, string Amount)
        {
            this.ChartOfAccountDescription = ChartOfAccountDescription;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Carries a Type label and an Amount, both text, for one row of the
    /// DailyCashFlowInflowCollections result.
    /// </summary>
    [DataContract]
    public class GetDailyCashFlowInflowCollections
    {
        private string typeval;
        private string amountval;

        [DataMember] public string Type { get { return typeval; } set { typeval = value; } }
        [DataMember] public string Amount { get { return amountval; } set { amountval = value; } }
        
        public GetDailyCashFlowInflowCollections(string Type, string Amount)
        {
            this.Type = Type;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Has the same three properties, in the same order, as
    /// GetBudgetPreparationInflowCollectionInsurance, so rows from either operation look alike in
    /// JSON.
    /// </summary>
    [DataContract]
    public class GetBudgetPreparationInflowCollections
    {
        private string dateval;
        private string typeval;
        private string amountval;
        
        [DataMember] public string Date { get { return dateval; } set { dateval = value; } }
        [DataMember] public string Type { get { return typeval; } set { typeval = value; } }
        [DataMember] public string Amount { get { return amountval; } set { amountval = value; } }

        public GetBudgetPreparationInflowCollections(string Date, string Type, string Amount)
        {
            this.Date = Date;
            this.Type = Type;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Latitude and Longitude are kept as strings, so clients receive them as JSON strings, not
    /// numbers, and must parse them themselves.
    /// </summary>
    [DataContract]
    public class GetAllBranch
    {
        private string branchCode;
        private string branchName;
        private string areaName;
        private string address;
        private string latitude;
        private string longitude;


        [DataMember]
        public string BranchCode
        {
            get { return branchCode; }
            set { branchCode = value; }
        }
        [DataMember]
        public string BranchName
        {
            get { return branchName; }
            set { branchName = value; }
        }
        [DataMember]
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }
        [DataMember]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        [DataMember]
        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        [DataMember]
        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
        
        /// <summary>
        /// All six parameters are strings, so the compiler cannot catch two arguments passed in the
        /// wrong order. Swapping Latitude and Longitude, for example, would silently swap them in
        /// the JSON.
        /// </summary>
        public GetAllBranch(string BranchCode,string BranchName, string AreaName, string Address, string Latitude, string Longitude)
        {
            this.BranchCode = BranchCode;
            this.BranchName = BranchName;
            this.AreaName = AreaName;
            this.Address = Address;
            this.Latitude = Latitude;
            this.Longitude = Longitude;
        }
    }
    /// <summary>
    /// Links a branch code to a chart-of-account code and its description, one row per pairing
    /// returned by GetAllChannel.
    /// </summary>
    [DataContract]
    public class GetAllChannel
    {
        private string branchCode;
        private string chartOfAccountCode;
        private string description;
        
        [DataMember] public string BranchCode { get { return branchCode; } set { branchCode = value; } }
        [DataMember] public string ChartOfAccountCode { get { return chartOfAccountCode; } set { chartOfAccountCode = value; } }
        [DataMember] public string Description { get { return description; } set { description = value; } }

        public GetAllChannel(string BranchCode, string ChartOfAccountCode, string Description)
        {
            this.BranchCode = BranchCode;
            this.ChartOfAccountCode = ChartOfAccountCode;
            this.Description = Description;
        }
    }
    /// <summary>
    /// Constructor order is Name then ID, the reverse of the usual key-first order elsewhere; a
    /// call written as (id, name) would compile and publish the values under the wrong keys.
    /// </summary>
    [DataContract]
    public class GetAllArea
    {
        private string name;
        private string id;
        
        [DataMember] public string Name { get { return name; } set { name = value; } }
        [DataMember] public string ID { get { return id; } set { id = value; } }

        public GetAllArea(string Name, string ID)
        {
            this.Name = Name;
            this.ID = ID;
        }
    }
    /// <summary>
    /// Serializes as an object with the string keys Code and Description.
    /// </summary>
    [DataContract]
    public class GetAllChartOfAccount
    {
        private string code;
        private string description;
        
        [DataMember] public string Code { get { return code; } set { code = value; } }
        [DataMember] public string Description { get { return description; } set { description = value; } }

        public GetAllChartOfAccount(string Code, string Description)
        {
            this.Code = Code;
            this.Description = Description;
        }
    }
    /// <summary>
    /// Eight string properties, each a DataMember, so all of them, including email address and
    /// contact number, appear in every serialized row.
    /// </summary>
    [DataContract]
    public class GetAllEmployee
    {
        private string employeeIdNo;
        private string firstname;
        private string middlename;
        private string lastname;
        private string position;
        private string emailAddress;
        private string contactNumber;
        private string branchCode;

        [DataMember] public string EmployeeIdNo { get { return employeeIdNo; } set { employeeIdNo = value; } }
        [DataMember] public string Firstname { get { return firstname; } set { firstname = value; } }
        [DataMember] public string Middlename { get { return middlename; } set { middlename = value; } }
        [DataMember] public string Lastname { get { return lastname; } set { lastname = value; } }
        [DataMember] public string Position { get { return position; } set { position = value; } }
        [DataMember] public string EmailAddress { get { return emailAddress; } set { emailAddress = value; } }
        [DataMember] public string ContactNumber { get { return contactNumber; } set { contactNumber = value; } }
        [DataMember] public string BranchCode { get { return branchCode; } set { branchCode = value; } }

        /// <summary>
        /// The argument order must match the parameter list exactly. Every parameter is a string,
        /// so a misplaced argument compiles and only shows up as wrong values in the output.
        /// </summary>
        public GetAllEmployee(string EmployeeIdNo, string Firstname, string Middlename, string Lastname, string Position, string EmailAddress, string ContactNumber, string BranchCode)
        {
            this.EmployeeIdNo = EmployeeIdNo;
            this.Firstname = Firstname;
            this.Middlename = Middlename;
            this.Lastname = Lastname;
            this.Position = Position;
            this.EmailAddress = EmailAddress;
            this.ContactNumber = ContactNumber;
            this.BranchCode = BranchCode;
        }
    }
    /// <summary>
    /// LoanAmount and MaturityDate are strings, so their format is whatever the row builder
    /// produced. The row also carries ChartOfAccountCode.
    /// </summary>
    [DataContract]
    public class GetBudgetPreparationOutflowReloans
    {
        private string employeeIdNo;
        private string employeeName;
        private string clientId;
        private string clientName;
        private string loanAmount;
        private string maturityDate;
        private string chartOfAccountCode;

        [DataMember] public string EmployeeIdNo { get { return employeeIdNo; } set { employeeIdNo = value; } }
        [DataMember] public string EmployeeName { get { return employeeName; } set { employeeName = value; } }
        [DataMember] public string ClientId { get { return clientId; } set { clientId = value; } }
        [DataMember] public string ClientName { get { return clientName; } set { clientName = value; } }
        [DataMember] public string LoanAmount { get { return loanAmount; } set { loanAmount = value; } }
        [DataMember] public string MaturityDate { get { return maturityDate; } set { maturityDate = value; } }
        [DataMember] public string ChartOfAccountCode { get { return chartOfAccountCode; } set { chartOfAccountCode = value; } }

        /// <summary>
        /// Seven string parameters, assigned in declaration order; the same ordering caution as the
        /// other multi-string constructors applies.
        /// </summary>
        public GetBudgetPreparationOutflowReloans(string EmployeeIdNo, string EmployeeName, string ClientId, string ClientName, string LoanAmount, string MaturityDate, string ChartOfAccountCode)
        {
            this.EmployeeIdNo = EmployeeIdNo;
            this.EmployeeName = EmployeeName;
            this.ClientId = ClientId;
            this.ClientName = ClientName;
            this.LoanAmount = LoanAmount;
            this.MaturityDate = MaturityDate;
            this.ChartOfAccountCode = ChartOfAccountCode;
        }
    }
    /// <summary>
    /// Has the same shape as GetDailyCashFlowOutflowReLoans: employee id, name and an amount as
    /// text.
    /// </summary>
    [DataContract]
    public class GetDailyCashFlowOutflowNewLoans
    {
        private string employeeIdNo;
        private string employeeName;
        private string amount;

        [DataMember] public string EmployeeIdNo { get { return employeeIdNo; } set { employeeIdNo = value; } }
        [DataMember] public string EmployeeName { get { return employeeName; } set { employeeName = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }

        public GetDailyCashFlowOutflowNewLoans(string EmployeeIdNo, string EmployeeName, string Amount)
        {
            this.EmployeeIdNo = EmployeeIdNo;
            this.EmployeeName = EmployeeName;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// Kept as a separate type from GetDailyCashFlowOutflowNewLoans although its members are
    /// identical; each operation's result type can therefore change on its own.
    /// </summary>
    [DataContract]
    public class GetDailyCashFlowOutflowReLoans
    {
        private string employeeIdNo;
        private string employeeName;
        private string amount;

        [DataMember] public string EmployeeIdNo { get { return employeeIdNo; } set { employeeIdNo = value; } }
        [DataMember] public string EmployeeName { get { return employeeName; } set { employeeName = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }

        public GetDailyCashFlowOutflowReLoans(string EmployeeIdNo, string EmployeeName, string Amount)
        {
            this.EmployeeIdNo = EmployeeIdNo;
            this.EmployeeName = EmployeeName;
            this.Amount = Amount;
        }
    }
    /// <summary>
    /// The JSON keys come from the DataMember properties, so clients see ClientFirstName and the
    /// other long names, never the short private field names such as clfname.
    /// </summary>
    [DataContract]
    public class GetRemcoRequest
    {
        private string clfname;
        private string clmname;
        private string cllname;
        private string claddress;
        private string clcontno;
        private string amount;
        private string cv;

        [DataMember] public string ClientFirstName { get { return clfname; } set { clfname = value; } }
        [DataMember] public string ClientMiddleName { get { return clmname; } set { clmname = value; } }
        [DataMember] public string ClientLastName { get { return cllname; } set { cllname = value; } }
        [DataMember] public string ClientAddress { get { return claddress; } set { claddress = value; } }
        [DataMember] public string ClientContactNo { get { return clcontno; } set { clcontno = value; } }
        [DataMember] public string Amount { get { return amount; } set { amount = value; } }
        [DataMember] public string CV { get { return cv; } set { cv = value; } }

        /// <summary>
        /// Seven strings assigned in order; CV is the last parameter and is stored as given.
        /// </summary>
        public GetRemcoRequest(string ClientFirstName, string ClientMiddleName, string ClientLastName, string ClientAddress, string ClientContactNo, string Amount, string CV)
        {   
            this.ClientFirstName = ClientFirstName;
            this.ClientMiddleName = ClientMiddleName;
            this.ClientLastName = ClientLastName;
            this.ClientAddress = ClientAddress;
            this.ClientContactNo = ClientContactNo;
            this.Amount = Amount;
            this.CV = CV;
        }
    }


    public class PostServiceData
    {
    }

    /// <summary>
    /// A request body for GetBudgetPreparationOutflowReloans. On deserialization no constructor
    /// runs, and any key missing from the JSON leaves its property null. The date strings are not
    /// parsed or checked here.
    /// </summary>
    [DataContract]
    public class PostBudgetPreparationOutflowReloans
    {
        private string fromDate;
        private string toDate;
        private string branchcode;

        [DataMember] public string FromDate { get { return fromDate; } set { fromDate = value; } }
        [DataMember] public string ToDate { get { return toDate; } set { toDate = value; } }
        [DataMember] public string BranchCode { get { return branchcode; } set { branchcode = value; } }
    }

    /// <summary>
    /// Adds a Type filter to the same FromDate, ToDate and BranchCode fields as
    /// PostBudgetPreparationOutflowReloans. A client that omits Type gets a null Type, not an
    /// error.
    /// </summary>
    [DataContract]
    public class PostBudgetPreparationInflowCollectionInsurance
    {
        private string fromDate;
        private string toDate;
        private string branchcode;
        private string type;
        
        [DataMember] public string FromDate { get { return fromDate; } set { fromDate = value; } }
        [DataMember] public string ToDate { get { return toDate; } set { toDate = value; } }
        [DataMember] public string BranchCode { get { return branchcode; } set { branchcode = value; } }
        [DataMember] public string Type { get { return type; } set { type = value; } }
    }
}
