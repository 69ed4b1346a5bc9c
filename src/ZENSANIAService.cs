/*
 * Runs one named SQL Server stored procedure per method and turns each result row into a flat
 * record of strings. The procedures cover budget preparation inflows and outflows, daily cash-flow
 * figures, and lists of branches, areas, channels, chart of accounts and employees. Every method
 * follows the same path: build a stored-procedure SqlCommand, bind request fields through
 * DBUtility.AddParameter, fill a DataTable with DBUtility.ExecuteForSelect, then copy named
 * columns into a list. No state is shared between calls, since each call creates and disposes its
 * own command. Empty results and exceptions come back as a single placeholder record rather than
 * an empty list or a thrown error.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using System.Data.SqlClient;

namespace JalsaLin
{
    /// <summary>
    /// Each method stands alone and returns a list that is never empty on a normal return: it holds
    /// one record per row, or one placeholder record. Callers tell the cases apart by the text "No
    /// data available". The slot holding an exception message differs by method: the area, channel
    /// and chart-of-account lists put it in the first slot, and all other methods put it in the
    /// second.
    /// </summary>
    public class ZENSANIAService : ICMTRMFService
    {
        /// <summary>
        /// Returns reloan outflow rows for one branch over a date range. For example, a procedure
        /// result of 3 rows yields 3 records. A result of 0 rows yields one record with "No data
        /// available" in the EmployeeIdNo slot and empty strings in the other six slots.
        /// </summary>
        public List<GetBudgetPreparationOutflowReloans> GetBudgetPreparationOutflowReloans(PostBudgetPreparationOutflowReloans vPostBudgetPreparationOutflowReloans)
        {
            // ExecuteForSelect fills this table below, and its row count afterwards decides
            // between mapping rows and returning the placeholder.
            DataTable dataTable = new DataTable();
            // The command is created outside the try so the finally block can dispose it on the
            // success, empty and error paths alike.
            SqlCommand sqlCommand = new SqlCommand();
            List<GetBudgetPreparationOutflowReloans> list = new List<GetBudgetPreparationOutflowReloans>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getBudgetPreparationOutflowReloans";
                // The branch code is bound as a VarChar of size 3, so the request is expected to
                // hold a code of at most three characters. The procedure is called by name, so
                // each parameter name here must match the procedure's own parameter names.
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostBudgetPreparationOutflowReloans.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pFromDate", vPostBudgetPreparationOutflowReloans.FromDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pToDate", vPostBudgetPreparationOutflowReloans.ToDate);
                // Everything below reads only from dataTable. If this call throws, control jumps
                // straight to the catch block and no row mapping happens.
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Each column is read by name and turned into text with ToString, so a
                        // database NULL becomes an empty string. Numeric and date values such as
                        // LoanAmount and MaturityDate reach the caller as text formatted by the
                        // current culture, not as typed values. A column name absent from the
                        // result throws on the first row, and the catch turns that into the error
                        // record.
                        list.Add(new GetBudgetPreparationOutflowReloans(dataRow["EmployeeIdNo"].ToString(), dataRow["EmployeeName"].ToString(), dataRow["ClientId"].ToString(), dataRow["ClientName"].ToString(), dataRow["LoanAmount"].ToString(), dataRow["MaturityDate"].ToString(), dataRow["ChartOfAccountCode"].ToString()));
                    }
                }
                else
                {
                    // Zero rows is not an error here. The caller gets exactly one record with the
                    // marker in the first slot and six empty strings.
                    list.Add(new GetBudgetPreparationOutflowReloans("No data available", "", "", "", "", "", ""));
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the database call or the row mapping, is caught here. The
                // message goes in the second slot after the same "No data available" marker, so an
                // error differs from an empty result only by a non-empty second field. If rows
                // were added before the failure, they stay in the list ahead of this record.
                list.Add(new GetBudgetPreparationOutflowReloans("No data available", ex.Message, "", "", "", "", ""));
            }
            finally
            {
                // Runs on every path, including after the catch has recorded an error.
                sqlCommand.Dispose();
            }
            // On every path that reaches this line, the list holds at least one element.
            return list;
        }

        /// <summary>
        /// Returns inflow collections for a branch, a date range and a type filter. Each row keeps
        /// only its Date, Type and Amount columns.
        /// </summary>
        public List<GetBudgetPreparationInflowCollections> BudgetPreparationInflowCollections(PostBudgetPreparationInflowCollections vPostBudgetPreparationInflowCollections)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetBudgetPreparationInflowCollections> list = new List<GetBudgetPreparationInflowCollections>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getBudgetPreparationInflowCollections";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostBudgetPreparationInflowCollections.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pFromDate", vPostBudgetPreparationInflowCollections.FromDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pToDate", vPostBudgetPreparationInflowCollections.ToDate);
                // This adds @pType to the reloans method's three inputs, declared with size 10, so
                // the type text is expected to fit in ten characters. Which values narrow the rows
                // is decided by the procedure, not here.
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 10, "@pType", vPostBudgetPreparationInflowCollections.Type);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Date is converted with ToString. If the column is a date type, the
                        // caller gets culture-formatted text that includes a time part, not a
                        // value it can compare directly.
                        list.Add(new GetBudgetPreparationInflowCollections(dataRow["Date"].ToString(), dataRow["Type"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    // Placeholder with the marker in the Date slot and empty Type and Amount
                    // slots.
                    list.Add(new GetBudgetPreparationInflowCollections("No data available", "", ""));
                }
            }
            catch (Exception ex)
            {
                // The error text goes in the Type slot, the second position, as in the other
                // date-range methods.
                list.Add(new GetBudgetPreparationInflowCollections("No data available", ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// No parameters are bound, so every call runs the same procedure with no input and gets
        /// the same branch list whatever the request holds.
        /// </summary>
        public List<GetAllBranch> GetAllBranch(PostAllBranch vPostAllBranch)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetAllBranch> list = new List<GetAllBranch>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getAllBranch";
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Latitude and Longitude are passed on as text. If the columns are
                        // numeric, ToString formats them with the current culture, so the decimal
                        // separator depends on the server's settings.
                        list.Add(new GetAllBranch(dataRow["BranchCode"].ToString(), dataRow["BranchName"].ToString(), dataRow["AreaName"].ToString(), dataRow["Address"].ToString(), dataRow["Latitude"].ToString(), dataRow["Longitude"].ToString()));
                    }
                }
                else
                {
                    // The marker goes in the BranchCode slot, with the five remaining slots empty.
                    list.Add(new GetAllBranch("No data available", "", "", "", "", ""));
                }
            }
            catch (Exception ex)
            {
                // Same marker-plus-message layout as the budget methods, with the message in the
                // BranchName slot.
                list.Add(new GetAllBranch("No data available", ex.Message, "", "", "", ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Returns the area list with no input parameters. Note the argument order: the constructor
        /// receives Name first and ID second.
        /// </summary>
        public List<GetAllArea> GetAllArea(PostAllArea vPostAllArea)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetAllArea> list = new List<GetAllArea>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getAllArea";
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        list.Add(new GetAllArea(dataRow["Name"].ToString(), dataRow["ID"].ToString()));
                    }
                }
                else
                {
                    // The empty-result placeholder keeps the marker in the Name slot.
                    list.Add(new GetAllArea("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                // Here, unlike the budget and employee methods, the exception message replaces the
                // marker in the first slot, so a failure carries no "No data available" text. A
                // caller that checks only for the marker will read the error message as an area
                // name.
                list.Add(new GetAllArea(ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Returns every channel row with no input parameters, pairing a BranchCode with a
        /// ChartOfAccountCode and its Description.
        /// </summary>
        public List<GetAllChannel> GetAllChannel(PostAllChannel vAllChannel)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetAllChannel> list = new List<GetAllChannel>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getAllChannel";
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        list.Add(new GetAllChannel(dataRow["BranchCode"].ToString(), dataRow["ChartOfAccountCode"].ToString(), dataRow["Description"].ToString()));
                    }
                }
                else
                {
                    // Empty result: the marker in the BranchCode slot and two empty strings.
                    list.Add(new GetAllChannel("No data available", "", ""));
                }
            }
            catch (Exception ex)
            {
                // The message takes the first slot, as in the area and chart-of-account lists, so
                // this is the only text that reports the failure.
                list.Add(new GetAllChannel(ex.Message, "", ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Returns the chart of accounts as Code and Description pairs, with no input parameters.
        /// </summary>
        public List<GetAllChartOfAccount> GetAllChartOfAccount(PostAllChartOfAccount vPostAllChartOfAccount)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetAllChartOfAccount> list = new List<GetAllChartOfAccount>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getAllChartOfAccount";
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        list.Add(new GetAllChartOfAccount(dataRow["Code"].ToString(), dataRow["Description"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetAllChartOfAccount("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                // As in the area and channel lists, the exception message sits in the Code slot
                // instead of the marker.
                list.Add(new GetAllChartOfAccount(ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Same inputs and output shape as BudgetPreparationInflowCollections, differing only in
        /// the procedure called. Nothing in code links the two methods, so a change to the shared
        /// parameters or columns has to be made in both.
        /// </summary>
        public List<GetBudgetPreparationInflowCollectionInsurance> BudgetPreparationInflowCollectionInsurance(PostBudgetPreparationInflowCollectionInsurance vPostBudgetPreparationInflowCollectionInsurance)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetBudgetPreparationInflowCollectionInsurance> list = new List<GetBudgetPreparationInflowCollectionInsurance>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getBudgetPreparationInflowCollectionInsurance";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostBudgetPreparationInflowCollectionInsurance.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pFromDate", vPostBudgetPreparationInflowCollectionInsurance.FromDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pToDate", vPostBudgetPreparationInflowCollectionInsurance.ToDate);
                // @pType is bound with size 10, the same as in the collections method.
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 10, "@pType", vPostBudgetPreparationInflowCollectionInsurance.Type);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        list.Add(new GetBudgetPreparationInflowCollectionInsurance(dataRow["Date"].ToString(), dataRow["Type"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetBudgetPreparationInflowCollectionInsurance("No data available", "", ""));
                }
            }
            catch (Exception ex)
            {
                list.Add(new GetBudgetPreparationInflowCollectionInsurance("No data available", ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Returns every employee with no input parameters. The name is read from three separate
        /// columns here, while the loan methods read a single EmployeeName column.
        /// </summary>
        public List<GetAllEmployee> GetAllEmployee(PostAllEmployee vPostAllEmployee)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetAllEmployee> list = new List<GetAllEmployee>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getAllEmployee";
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // A NULL middle name, email or contact number becomes an empty string.
                        // That is the same value the placeholder record uses, so an empty field
                        // alone doesn't show whether data was missing or the call failed.
                        list.Add(new GetAllEmployee(dataRow["EmployeeIdNo"].ToString(), dataRow["Firstname"].ToString(), dataRow["Middlename"].ToString(), dataRow["Lastname"].ToString(), dataRow["Position"].ToString(), dataRow["EmailAddress"].ToString(), dataRow["ContactNumber"].ToString(), dataRow["BranchCode"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetAllEmployee("No data available", "", "", "", "", "", "", ""));
                }
            }
            catch (Exception ex)
            {
                // Error layout: the marker in EmployeeIdNo, the message in Firstname, and six
                // empty slots.
                list.Add(new GetAllEmployee("No data available", ex.Message, "", "", "", "", "", ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Takes a single as-of date instead of a from/to range, plus the branch and type. Each row
        /// yields only Type and Amount, since no Date column is read.
        /// </summary>
        public List<GetDailyCashFlowInflowCollections> DailyCashFlowInflowCollections(PostDailyCashFlowInflowCollections vPostDailyCashFlowInflowCollections)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashFlowInflowCollections> list = new List<GetDailyCashFlowInflowCollections>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashFlowInflowCollections";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostDailyCashFlowInflowCollections.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostDailyCashFlowInflowCollections.AsofDate);
                // The type filter has the same size-10 declaration as in the budget inflow
                // methods.
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 10, "@pType", vPostDailyCashFlowInflowCollections.Type);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        list.Add(new GetDailyCashFlowInflowCollections(dataRow["Type"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    // The record has two slots, so the placeholder is the marker plus one empty
                    // string.
                    list.Add(new GetDailyCashFlowInflowCollections("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                // Marker first, message second, with no other slots.
                list.Add(new GetDailyCashFlowInflowCollections("No data available", ex.Message));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Returns amounts for one chart-of-account code at one branch on one date, with the code
        /// bound as a VarChar of size 14. Output rows carry the account's description, not the code
        /// that was sent in, so a caller matching results to requests must keep the code itself.
        /// </summary>
        public List<GetDailyCashflowChannelAmount> DailyCashflowChannelAmount(PostDailyCashflowChannelAmount vDailyCashflowChannelAmount)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashflowChannelAmount> list = new List<GetDailyCashflowChannelAmount>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashflowChannelAmount";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vDailyCashflowChannelAmount.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vDailyCashflowChannelAmount.AsofDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 14, "@pChartOfAccountCode", vDailyCashflowChannelAmount.ChartOfAccountCode);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Only ChartOfAccountDescription and Amount are read, and any other
                        // columns the procedure returns are ignored.
                        list.Add(new GetDailyCashflowChannelAmount(dataRow["ChartOfAccountDescription"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetDailyCashflowChannelAmount("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                list.Add(new GetDailyCashflowChannelAmount("No data available", ex.Message));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Takes the same three inputs as DailyCashflowChannelAmount but returns client detail
        /// rows: name parts, address, contact number, Amount and CV. Rows are kept in the order the
        /// procedure returns them, and nothing here sorts or removes duplicates.
        /// </summary>
        public List<GetRemcoRequest> GetRemcoRequest(PostRemcoRequest vPostRemcoRequest)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetRemcoRequest> list = new List<GetRemcoRequest>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getRemcoRequest";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostRemcoRequest.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostRemcoRequest.AsofDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 14, "@pChartOfAccountCode", vPostRemcoRequest.ChartOfAccountCode);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The seven constructor arguments are all positional strings. Reordering
                        // them compiles without complaint and silently swaps fields in the output
                        // record, so the order must match the constructor's parameters.
                        list.Add(new GetRemcoRequest(dataRow["ClientFirstName"].ToString(), dataRow["ClientMiddleName"].ToString(), dataRow["ClientLastName"].ToString(), dataRow["ClientAddress"].ToString(), dataRow["ClientContactNo"].ToString(), dataRow["Amount"].ToString(), dataRow["CV"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetRemcoRequest("No data available", "", "", "", "", "", ""));
                }
            }
            catch (Exception ex)
            {
                // The message lands in the second slot, the client middle-name position, after the
                // marker.
                list.Add(new GetRemcoRequest("No data available", ex.Message, "", "", "", "", ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Same shape as DailyCashflowChannelAmount and DailyCashFlowOtherDisbursements: branch,
        /// as-of date and account code in, description and amount out. Only the procedure name
        /// differs.
        /// </summary>
        public List<GetDailyCashFlowOtherReceipts> DailyCashFlowOtherReceipts(PostDailyCashFlowOtherReceipts vPostDailyCashFlowOtherReceipts)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashFlowOtherReceipts> list = new List<GetDailyCashFlowOtherReceipts>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashFlowOtherReceipts";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostDailyCashFlowOtherReceipts.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostDailyCashFlowOtherReceipts.AsofDate);
                // The account code uses the same size-14 declaration as in the channel and
                // remittance methods.
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 14, "@pChartOfAccountCode", vPostDailyCashFlowOtherReceipts.ChartOfAccountCode);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // One record per returned row. Several rows for the same description are
                        // passed through separately, not summed.
                        list.Add(new GetDailyCashFlowOtherReceipts(dataRow["ChartOfAccountDescription"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetDailyCashFlowOtherReceipts("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                list.Add(new GetDailyCashFlowOtherReceipts("No data available", ex.Message));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Mirror of DailyCashFlowOtherReceipts that calls the disbursements procedure, with
        /// identical parameters, columns and placeholder layout.
        /// </summary>
        public List<GetDailyCashFlowOtherDisbursements> DailyCashFlowOtherDisbursements(PostDailyCashFlowOtherDisbursements vPostDailyCashFlowOtherDisbursements)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashFlowOtherDisbursements> list = new List<GetDailyCashFlowOtherDisbursements>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashFlowOtherDisbursements";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostDailyCashFlowOtherDisbursements.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostDailyCashFlowOtherDisbursements.AsofDate);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 14, "@pChartOfAccountCode", vPostDailyCashFlowOtherDisbursements.ChartOfAccountCode);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // The Amount text is passed on as returned, so any sign convention for
                        // disbursements comes from the procedure.
                        list.Add(new GetDailyCashFlowOtherDisbursements(dataRow["ChartOfAccountDescription"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetDailyCashFlowOtherDisbursements("No data available", ""));
                }
            }
            catch (Exception ex)
            {
                list.Add(new GetDailyCashFlowOtherDisbursements("No data available", ex.Message));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Takes only the branch and as-of date, with no account or type filter. Each row is an
        /// employee with an amount, so whether an employee with several loans appears once or
        /// several times depends entirely on the rows the procedure returns.
        /// </summary>
        public List<GetDailyCashFlowOutflowNewLoans> DailyCashFlowOutflowNewLoans(PostDailyCashFlowOutflowNewLoans vPostDailyCashFlowOutflowNewLoans)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashFlowOutflowNewLoans> list = new List<GetDailyCashFlowOutflowNewLoans>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashFlowOutflowNewLoans";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostDailyCashFlowOutflowNewLoans.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostDailyCashFlowOutflowNewLoans.AsofDate);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // EmployeeIdNo, EmployeeName and Amount fill the three slots in that
                        // order.
                        list.Add(new GetDailyCashFlowOutflowNewLoans(dataRow["EmployeeIdNo"].ToString(), dataRow["EmployeeName"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetDailyCashFlowOutflowNewLoans("No data available", "", ""));
                }
            }
            catch (Exception ex)
            {
                // Error record: the marker in the EmployeeIdNo slot, the message in EmployeeName,
                // and an empty Amount.
                list.Add(new GetDailyCashFlowOutflowNewLoans("No data available", ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Mirror of DailyCashFlowOutflowNewLoans that calls the reloans procedure. Both read
        /// EmployeeIdNo, EmployeeName and Amount and use the same placeholder layout.
        /// </summary>
        public List<GetDailyCashFlowOutflowReLoans> DailyCashFlowOutflowReLoans(PostDailyCashFlowOutflowReLoans vPostDailyCashFlowOutflowReLoans)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = new SqlCommand();
            List<GetDailyCashFlowOutflowReLoans> list = new List<GetDailyCashFlowOutflowReLoans>();
            try
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "CMT_getDailyCashFlowOutflowReLoans";
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.VarChar, 3, "@pBranchCode", vPostDailyCashFlowOutflowReLoans.BranchCode);
                DBUtility.AddParameter(sqlCommand.Parameters, ParameterDirection.Input, SqlDbType.Date, 10, "@pAsofDate", vPostDailyCashFlowOutflowReLoans.AsofDate);
                DBUtility.ExecuteForSelect(sqlCommand, dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        // Same three columns as the new-loans method, so a column renamed in
                        // either procedure must be renamed here too.
                        list.Add(new GetDailyCashFlowOutflowReLoans(dataRow["EmployeeIdNo"].ToString(), dataRow["EmployeeName"].ToString(), dataRow["Amount"].ToString()));
                    }
                }
                else
                {
                    list.Add(new GetDailyCashFlowOutflowReLoans("No data available", "", ""));
                }
            }
            catch (Exception ex)
            {
                // As in the other daily methods, a failure returns a single marker-plus-message
                // record, not an exception, and the command is still disposed below.
                list.Add(new GetDailyCashFlowOutflowReLoans("No data available", ex.Message, ""));
            }
            finally
            {
                sqlCommand.Dispose();
            }
            return list;
        }
    }
}
