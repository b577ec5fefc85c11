/*
 * Runs SQL against a SQLite database, opening a new connection for each call. Both public methods
 * go through Execute, which binds the parameters, opens the connection and passes the command to a
 * callback that builds the result.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServices
{
    public static class SqlHelper
    {
        public static DataTable ExecuteDataTable(string sql, params SqliteParameter[] parameters)
        {
            return Execute(sql, parameters, cmd =>
            {
                DataTable dt = new DataTable();
                // Load reads the whole result before the using blocks dispose the connection, so
                // the returned table can still be used.
                dt.Load(cmd.ExecuteReader());
                return dt;
            });
        }

        public static int ExecuteNonQuery(string sql, params SqliteParameter[] parameters)
        {
            return Execute(sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// The connection string is the CATEGORY_DB environment variable, by default category.db.
        /// </summary>
        private static T Execute<T>(string sql, SqliteParameter[] parameters, Func<SqliteCommand, T> run)
        {
            string connectionString = Environment.GetEnvironmentVariable("CATEGORY_DB") ?? "Data Source=category.db";
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // A null array, as the tests pass, binds no parameters.
                if (parameters != null)
                {
                    cmd.Parameters.AddRange(parameters);
                }
                conn.Open();
                return run(cmd);
            }
        }
    }
}
