/*
 * Runs ADO.NET commands against SQL Server for a given connection string. A command without a
 * connection gets a SqlConnection that the helper creates once and reuses. Each call opens the
 * connection, runs the command and closes it again in finally. Errors are logged through log4net
 * and rethrown, so callers still handle them. TestServerConnection is a separate static probe that
 * only tries to open a connection.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using log4net;

namespace GardaLia.Hotel.Dal.Helpers
{
    public class SqlHelper
    {
        /// <summary>
        /// Created lazily by the first command that arrives with no connection, then shared by
        /// later such commands.
        /// </summary>
        private SqlConnection _sqlConnection;
        private readonly string _connectionString;
        private readonly ILog _looger = LogManager.GetLogger(typeof(SqlHelper));
        public SqlHelper(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void ExecuteQuery(SqlCommand sqlCommand, Action<DbDataReader> queryAction)
        {
            if (sqlCommand.Connection == null)
            {
                sqlCommand.Connection = _sqlConnection ?? (_sqlConnection = new SqlConnection(_connectionString));
            }
                
            try
            {
                // Open is called unconditionally, so the command's connection must be closed on
                // entry; an already open connection makes Open throw.
                sqlCommand.Connection.Open();

                using (var reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Called once per row while the reader sits on that row. Values must be
                        // read inside the callback, before the next Read moves on.
                        queryAction(reader);
                    }

                    reader.Close();
                }
            }
            catch (SqlException sqlException)
            {
                // Query errors are logged and rethrown to the caller.
                _looger.Error(sqlException.Message, sqlException);
                throw;
            }
            catch (Exception ex)
            {
                _looger.Error(ex.Message, ex);
                throw;
            }
            finally
            {
                if (sqlCommand.Connection.State != System.Data.ConnectionState.Closed)
                {
                    sqlCommand.Connection.Close();
                }
            }
        }

        public T ExecuteNonQuery<T>(SqlCommand sqlCommand)
        {
            if (sqlCommand.Connection == null)
            {
                sqlCommand.Connection = _sqlConnection ?? (_sqlConnection = new SqlConnection(_connectionString));
            }
                
            try
            {
                sqlCommand.Connection.Open();

                sqlCommand.ExecuteNonQuery();

                // The command must carry a parameter named @ReturnValue that the procedure fills.
                // A null or DBNull value raises InvalidOperationException, which the general catch
                // logs and rethrows.
                var returnParameter = sqlCommand.Parameters["@ReturnValue"];
                if (returnParameter.Value == null || returnParameter.Value == DBNull.Value)
                {
                    throw new InvalidOperationException("Brak zwracane wartości z procedury wymeldowania");
                }

                // This is an unboxing cast, so T must match the stored type exactly: int for an
                // int parameter, while asking for long would throw InvalidCastException.
                return (T)returnParameter.Value;
            }
            catch (SqlException sqlException)
            {
                _looger.Error(sqlException.Message, sqlException);
                throw;
            }
            catch (Exception ex)
            {
                _looger.Error(ex.Message, ex);
                throw;
            }
            finally
            {
                if (sqlCommand.Connection.State != System.Data.ConnectionState.Closed)
                {
                    sqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Sprawdza poprawność połączenia z bazą danych
        /// </summary>
        /// <param name="connectionString">Łancuch połączenia</param>
        /// <returns></returns>
        public static bool TestServerConnection(string connectionString)
        {
            // Returns true when Open succeeds and false on SqlException. Other exceptions reach
            // the caller, including any from this constructor, which sits outside the try.
            var sqlConnection = new SqlConnection(connectionString);
            try
            {
                sqlConnection.Open();
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
            finally
            {
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
            }
        }
    }
}
