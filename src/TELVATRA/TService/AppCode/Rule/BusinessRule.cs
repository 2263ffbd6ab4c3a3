/*
 * Runs SQL text against the MySQL database named by the RaldeRa connection string. SearchList
 * fills a new DataTable from a query, and ExecuteDatabase opens a connection, runs one statement
 * and returns its affected-row count.
 */
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace TELVATRA.TService.AppCode.Rule
{
    public class BusinessRule
    {
        /**
         *	应用程序配置文件中名为 RaldeRa 的连接字符串
         */
        private static string ConnectionString
        {
            // Read on every use, so a missing RaldeRa entry surfaces as a NullReferenceException
            // at call time.
            get { return ConfigurationManager.ConnectionStrings["RaldeRa"].ConnectionString; }
        }

        public DataTable SearchList(string sql)
        {
            DataTable dt = new DataTable();

            // The adapter opens and closes its own connection around Fill.
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, ConnectionString))
            {
                adapter.Fill(dt);
            }

            return dt;
        }

        public int ExecuteDatabase(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
