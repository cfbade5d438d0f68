/*
 * Runs raw SQL text on the program's SQLite file, opening a new connection for each call. No
 * connection is kept between calls. Reads return either an open reader or one scalar. Inserts,
 * updates and deletes share one helper that logs failures and reduces the outcome to a bool.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using YouTube_Downloader.Antivirus.Util;
using YouTube_Downloader.Logs;

namespace YouTube_Downloader.Classes.Connection
{
    /// <summary>
    /// Runs SQL on the program's database file in the common app data folder.
    /// </summary>
    public class DataConnection
    {
        /// <summary>
        /// The database path is resolved once, when the instance is constructed.
        /// </summary>
        private readonly string _ConnectionString = "Data Source=" + Path.Combine(new CommonUtil().GetCommonAppDataPath(), "Database.sqlite");

        public SQLiteConnection OpenConnection()
        {
            SQLiteConnection connection = new SQLiteConnection(_ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The reader closes its connection when it is closed.
        /// </summary>
        public SQLiteDataReader SelectQuery(string query)
        {
            SQLiteConnection connection = OpenConnection();
            try
            {
                // Because of CloseConnection, the caller owns the connection through the reader
                // and must dispose the reader to release it.
                return new SQLiteCommand(query, connection).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // This is reached only if building or executing the command fails before a reader
                // exists, so no reader owns the connection yet and it would otherwise stay open.
                connection.Dispose();
                throw;
            }
        }

        public int SelectQueryCount(string query)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                // A query that returns no row gives null from ExecuteScalar, which converts to 0.
                // Failures are not caught here and reach the caller.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public bool InsertQuery(string query)
        {
            return ExecuteNonQuery(query, "InsertQuery");
        }

        public bool UpdateQuery(string query)
        {
            return ExecuteNonQuery(query, "UpdateQuery");
        }

        public bool DeleteQuery(string query)
        {
            return ExecuteNonQuery(query, "DeleteQuery");
        }

        /// <summary>
        /// True when the statement changed at least one row; a failure is logged and gives false.
        /// </summary>
        private bool ExecuteNonQuery(string query, string caller)
        {
            try
            {
                using (SQLiteConnection connection = OpenConnection())
                using (SQLiteCommand command = new SQLiteCommand(query, connection))
                {
                    // A statement that matches no rows, such as an UPDATE on an empty table,
                    // returns false just as an error does, so callers cannot tell the two apart.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateLogFile("DataConnection-" + caller + ex.Message);
                return false;
            }
        }
    }
}
