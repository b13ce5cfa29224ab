/*
 * Base for managers that run one stored procedure and read its output into a DataSet. A subclass
 * supplies GetCommand to build the SqlCommand and its parameters. ExecuteQuery gets a connection
 * for the IdentityWorkID given at construction and fills the DataSet through a SqlDataAdapter. The
 * connection, command and adapter are all disposed by using blocks. The protected helpers build
 * input SqlParameters and convert result cells to int.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    internal abstract class CommandBaseManager : RecordBase2<CustomerEntity>
    {
        #region Atributes

        public Guid IdentityWorkID { get; set; }

        #endregion

        #region Constructors  
        public CommandBaseManager(Guid identityWorkID)
        {
            IdentityWorkID = identityWorkID;
            InitializeContext<BritevexContext>(null);
        }
        #endregion

        #region Protected

        protected DataSet ExecuteQuery(CommandBaseParams dataSetBaseParams)
        {
            DataSet dataSetResult = new DataSet("Result");
            try
            {
                using (var sqlConnection = GetConnection(IdentityWorkID))
                {
                    // The query only runs on a connection this method opened; if GetConnection
                    // hands back one already open, nothing executes and the empty "Result" DataSet
                    // is returned.
                    bool stateOpen = sqlConnection.State == ConnectionState.Open;
                    if (!stateOpen)
                    {
                        sqlConnection.Open();
                        using (var sqlCommand = GetCommand(sqlConnection, dataSetBaseParams))
                        {
                            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter
                            {
                                SelectCommand = sqlCommand,
                            };
                            using (var adapter = sqlDataAdapter)
                            {
                                adapter.Fill(dataSetResult);
                            }
                        }
                    }
                }
                return dataSetResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region Private

        protected SqlParameter GetCompanyIiParam(Guid id)
        {
            SqlParameter compI = CreateSqlParameterInput(COMPANY_ID_PARAM, SqlDbType.UniqueIdentifier, id);
            return compI;
        }

        protected SqlParameter GetInstanceIdParam(Guid id)
        {
            SqlParameter InstanceI = CreateSqlParameterInput(INSTANCE_ID_PARAM, SqlDbType.UniqueIdentifier, id);
            return InstanceI;
        }

        protected SqlParameter CreateSqlParameterInput(string paramName, SqlDbType type, object value)
        {
            SqlParameter CompanyID = new SqlParameter(paramName, type)
            {
                Direction = ParameterDirection.Input,
                Value = value,
            };
            return CompanyID;
        }

        /// <summary>
        /// Overload with an explicit size, for types such as NVarChar where the length matters.
        /// </summary>
        protected SqlParameter CreateSqlParameterInput(string paramName, SqlDbType type, int size, object value)
        {
            SqlParameter CompanyID = new SqlParameter(paramName, type, size)
            {
                Direction = ParameterDirection.Input,
                Value = value,
            };
            return CompanyID;
        }

        protected override string GetRepositoryName()
        {
            return "CustomerEntity";
        }

        /// <summary>
        /// Any conversion failure yields 0: "12" gives 12 and 3.7 rounds to 4, while DBNull.Value
        /// or "abc" make Convert throw and so give 0.
        /// </summary>
        protected int ObjectToInterger(object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }

        }
        #endregion


        /// <summary>
        /// Parameter names every procedure run through these helpers must declare for the company
        /// and instance IDs.
        /// </summary>
        private const string COMPANY_ID_PARAM = "@CompanyID";
        private const string INSTANCE_ID_PARAM = "@InstanceID";

        protected abstract SqlCommand GetCommand(SqlConnection sqlConnection, CommandBaseParams dataSetBaseParams);
    }
}
