/*
 * Asks whether an owner has related records by running SP_GetCountOwnerIvaControlRelationship.
 * OwnerWithRelationships builds the params when given separate IDs. GetSPResult runs ExecuteQuery
 * and reads the first row's Count, and any positive count returns true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using QuabeTix.CommonApp.Schema;
using Microsoft.EntityFrameworkCore;

namespace LanvoDor.CommonApp.Core
{
    internal class OwnerIVAControlRelationshipCommandManager : CommandBaseManager
    {
        #region Constructors
        public OwnerIVAControlRelationshipCommandManager(
            Guid identityWorkID) : base(identityWorkID)
        {
        }
        #endregion
        #region Public Methods
        public bool OwnerWithRelationships(OwnerIVAControlRelationshipCommandParams parameters)
        {
            return GetSPResult(parameters) > 0;
        }

        public bool OwnerWithRelationships(Guid companyId, Guid instanceId, Guid ownerId)
        {
            var parameters = new OwnerIVAControlRelationshipCommandParams(companyId, instanceId)
            {
                OwnerID = ownerId,
            };
            return OwnerWithRelationships(parameters);
        }

        #endregion

        #region Private Methods



        private int GetSPResult(
            OwnerIVAControlRelationshipCommandParams parameters)
        {
            int result = 0;

            var dataSet = ExecuteQuery(parameters);
            // Only a DataSet with exactly one table is read; otherwise, or with no rows or a null
            // Count, the result stays 0 and the owner counts as having no relationships.
            bool tablesExists = dataSet != null
             && dataSet.Tables != null
             && dataSet.Tables.Count == TotalDataTables;

            if (tablesExists)
            {
                DataTable dataTableResult = dataSet.Tables[DataTableResult];
                if (dataTableResult.Rows.Count > 0)
                {
                    DataRow row = dataTableResult.Rows[DataTableResult];
                    result = row[Col_CountName] != DBNull.Value
                    ? ObjectToInterger(row[Col_CountName]) : 0;
                }
            }

            return result;
        }

        protected override SqlCommand GetCommand(SqlConnection sqlConnection, CommandBaseParams dataSetBaseParams)
        {
            var parameters = (OwnerIVAControlRelationshipCommandParams)dataSetBaseParams;
            SqlCommand sqlCommand = new SqlCommand(COMMAND_NAME, sqlConnection)
            {
                CommandType = CommandType.StoredProcedure
            };
            // @CompanyID takes the params' IdentityWorkID rather than a separate company field.
            sqlCommand.Parameters.Add(GetCompanyIiParam(parameters.IdentityWorkID));
            sqlCommand.Parameters.Add(GetInstanceIdParam(parameters.InstanceID));
            // The owner ID goes out under the "@CustomerID" name held in OwnerIDParam, so the
            // procedure's parameter must use that name.
            sqlCommand.Parameters.Add(CreateSqlParameterInput(OwnerIDParam, SqlDbType.UniqueIdentifier, parameters.OwnerID));
            return sqlCommand;
        }
        private const string COMMAND_NAME = "SP_GetCountOwnerIvaControlRelationship";
        private const string OwnerIDParam = "@CustomerID";
        private const int TotalDataTables = 1;
        private const int DataTableResult = 0;
        private const string Col_CountName = "Count";
        #endregion
    }
}
