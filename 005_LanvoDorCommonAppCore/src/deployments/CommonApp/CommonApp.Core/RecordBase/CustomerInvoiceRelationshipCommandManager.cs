/*
 * Asks whether a customer has related invoices by running a counting stored procedure. The
 * overloads build CustomerInvoiceRelationshipCommandParams, optionally with a status, and compare
 * the count read by GetSPResult with zero. GetCommand picks the status-filtered procedure only
 * when StatusID is above zero. It binds company, instance and customer parameters, plus status in
 * that case. ExecuteQuery from the base class then runs the command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using QuabeTix.CommonApp.Schema;
using Microsoft.EntityFrameworkCore;

namespace LanvoDor.CommonApp.Core
{
    internal class CustomerInvoiceRelationshipCommandManager : CommandBaseManager
    {
        #region Constructors
        public CustomerInvoiceRelationshipCommandManager(Guid identityWorkID) : base(identityWorkID)
        { }
        #endregion
        #region Public Methods
        public bool CustomerWithRelatedInvoices(CustomerInvoiceRelationshipCommandParams parameters)
        {
            // True when the count is at least 1; a missing or null count reads as 0 and so gives
            // false.
            return GetSPResult(parameters) > 0;
        }

        public bool CustomerWithRelatedInvoices(Guid companyID, Guid instanceID, Guid customerID)
        {
            var parameters = new CustomerInvoiceRelationshipCommandParams(companyID, instanceID)
            {
                CustomerID = customerID,
            };
            return CustomerWithRelatedInvoices(parameters);
        }
        public bool CustomerWithRelatedInvoices(Guid companyID, Guid instanceID, Guid customerID, int statusID)
        {
            var parameters = new CustomerInvoiceRelationshipCommandParams(companyID, instanceID)
            {
                CustomerID = customerID,
                StatusID = statusID
            };
            return CustomerWithRelatedInvoices(parameters);
        }

        #endregion

        #region Private Methods



        private int GetSPResult(CustomerInvoiceRelationshipCommandParams parameters)
        {
            int result = 0;

            var dataSet = ExecuteQuery(parameters);
            // Exactly one result table is expected; zero tables, or two or more, leave the result
            // at 0.
            bool tablesExists = dataSet != null
             && dataSet.Tables != null
             && dataSet.Tables.Count == TotalDataTables;

            if (tablesExists)
            {
                DataTable dataTableResult = dataSet.Tables[DataTableResult];
                if (dataTableResult.Rows.Count > 0)
                {
                    // DataTableResult (0) is reused as the row index, so only the first row's
                    // Count is read; with Count 3 the result is 3 and the caller gets true.
                    DataRow row = dataTableResult.Rows[DataTableResult];
                    result = row[Col_CountName] != DBNull.Value ? ObjectToInterger(row[Col_CountName]) : 0;
                }
            }

            return result;
        }

        protected override SqlCommand GetCommand(SqlConnection sqlConnection, CommandBaseParams dataSetBaseParams)
        {
            var parameters = (CustomerInvoiceRelationshipCommandParams)dataSetBaseParams;
            // StatusID 0 or negative selects the procedure without status and leaves @StatusID
            // out, so such values apply no status filter.
            string commandName = parameters.StatusID > 0 ? COMMAND_NAME_BY_STATUS:COMMAND_NAME;
            SqlCommand sqlCommand = new SqlCommand(commandName, sqlConnection)
            {
                CommandType = CommandType.StoredProcedure
            };
            // @CompanyID is filled from the params' IdentityWorkID, while the connection itself
            // comes from the manager's IdentityWorkID.
            sqlCommand.Parameters.Add(GetCompanyIiParam(parameters.IdentityWorkID));
            sqlCommand.Parameters.Add(GetInstanceIdParam(parameters.InstanceID));
            sqlCommand.Parameters.Add(CreateSqlParameterInput(CustomerIDParam, SqlDbType.UniqueIdentifier, parameters.CustomerID));
            
            if (parameters.StatusID > 0)
            {
                sqlCommand.Parameters.Add(CreateSqlParameterInput(StatusIDParams, SqlDbType.Int, parameters.StatusID));
            }
            return sqlCommand;
        }
        private const string COMMAND_NAME = "SP_GetCountCustomerInvoiceRelationship";
        private const string COMMAND_NAME_BY_STATUS = "SP_GetCountCustomerInvoiceRelationshipByStatus";
        private const string CustomerIDParam = "@CustomerID";
        private const string StatusIDParams = "@StatusID";
        private const int TotalDataTables = 1;
        private const int DataTableResult = 0;
        private const string Col_CountName = "Count";
        #endregion
    }
}
