using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using TalleNex.EPiServer.SearchAndReplace.Configuration;

namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    /// <summary>
    /// Database access on the connection string that connectionStringName names, through the
    /// provider that its providerName names.
    /// </summary>
    public abstract class DataAccessBase : IDisposable
    {
        #region Private fields

        private readonly DbProviderFactory _factory;
        private bool _disposed;

        #endregion

        /// <summary>
        /// Builds entities from the current result set of a reader.
        /// </summary>
        protected delegate IList BuildEntitiesDelegate(IDataReader reader);

        /// <summary>
        /// Constructor
        /// </summary>
        protected DataAccessBase()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConfigurationHelper.ConnectionStringName];

            if (settings == null)
            {
                throw new ConfigurationErrorsException(String.Format("The connection string '{0}' is missing.", ConfigurationHelper.ConnectionStringName));
            }

            _factory = DbProviderFactories.GetFactory(settings.ProviderName);

            Connection = _factory.CreateConnection();
            Connection.ConnectionString = settings.ConnectionString;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the connection.
        /// </summary>
        protected DbConnection Connection { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the stored procedure with the parameters.
        /// </summary>
        protected void ExecuteNonQuery(string procedureName, List<DbParameter> parameters)
        {
            DbCommand command = CreateStoredProcedureCommand(procedureName);

            command.Parameters.AddRange(parameters.ToArray());

            Execute(command);
        }

        /// <summary>
        /// Executes the command text.
        /// </summary>
        protected void ExecuteNonQuery(string commandText)
        {
            Execute(CreateCommand(commandText));
        }

        /// <summary>
        /// Creates a parameter with the value.
        /// </summary>
        protected DbParameter CreateParameter(string name, object value)
        {
            DbParameter parameter = _factory.CreateParameter();

            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;

            return parameter;
        }

        /// <summary>
        /// Closes the reader.
        /// </summary>
        protected void ReleaseReader(DbDataReader reader)
        {
            if (reader != null) reader.Dispose();
        }

        /// <summary>
        /// Creates a command that calls the stored procedure.
        /// </summary>
        protected DbCommand CreateStoredProcedureCommand(string procedureName)
        {
            DbCommand command = CreateCommand(procedureName);

            command.CommandType = CommandType.StoredProcedure;

            return command;
        }

        /// <summary>
        /// Creates a command with the text.
        /// </summary>
        protected DbCommand CreateCommand(string commandText)
        {
            DbCommand command = Connection.CreateCommand();

            command.CommandText = commandText;
            command.CommandType = CommandType.Text;

            return command;
        }

        /// <summary>
        /// Disposes the command.
        /// </summary>
        protected void ReleaseCommand(DbCommand command)
        {
            if (command != null) command.Dispose();
        }

        /// <summary>
        /// Opens the connection unless it is open.
        /// </summary>
        protected void OpenConnection()
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
        }

        /// <summary>
        /// Closes the connection unless it is closed.
        /// </summary>
        protected void CloseConnection()
        {
            if (Connection.State != ConnectionState.Closed) Connection.Close();
        }

        /// <summary>
        /// Executes the command on an open connection, then releases both.
        /// </summary>
        private void Execute(DbCommand command)
        {
            try
            {
                OpenConnection();

                command.ExecuteNonQuery();
            }
            finally
            {
                ReleaseCommand(command);
                CloseConnection();
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the connection.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing && Connection != null) Connection.Dispose();

            _disposed = true;
        }

        #endregion
    }
}
