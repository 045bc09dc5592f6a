/*
 * Wraps ADO.NET access to one database chosen by a drive name. The factory methods pick the
 * provider and build the connection string. Each query method opens its own connection, runs one
 * command and disposes both before returning. The XML drive has no provider factory: its
 * ConnectionString is a folder, and only ConnessioneOk and the two-argument GetDataSet use it. The
 * scalar lookups share Scalare and differ only in the final conversion.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using MySqlConnector;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// accesso ADO.NET al database del drive: SQLSERVER (predefinito), MYSQL,
    /// XML (nomeDatabase, la ConnectionString, è una cartella con un file DataSet NOME.xml per tabella)
    /// </summary>
    public class BralarexDBWrapper
    {
        /// <summary>
        /// Set only for MYSQL and SQLSERVER; every method that opens a connection needs it.
        /// </summary>
        private DbProviderFactory factory;

        public string PROVIDER { get; private set; }
        public string ConnectionString { get; private set; }

        public static BralarexDBWrapper GetADONETWrapper(string drive)
        {
            // Passes an empty name, user, password and server; for XML this leaves
            // ConnectionString empty.
            return GetADONETWrapper(drive, "", "", "", "");
        }

        public static BralarexDBWrapper GetADONETWrapper(string drive, string nomeDatabase, string utente, string pwd, string server)
        {
            BralarexDBWrapper dbwrap = new BralarexDBWrapper();
            // Matching is exact and case-sensitive, so any other drive, null included, falls to
            // SQL Server.
            switch (drive)
            {
                case "XML":
                    dbwrap.PROVIDER = "XML";
                    dbwrap.ConnectionString = nomeDatabase;
                    return dbwrap;
                case "MYSQL":
                    dbwrap.PROVIDER = "MYSQL";
                    dbwrap.factory = MySqlConnectorFactory.Instance;
                    break;
                default:
                    dbwrap.PROVIDER = "SQLSERVER";
                    dbwrap.factory = SqlClientFactory.Instance;
                    break;
            }
            // Each provider's builder accepts these keywords and quotes values that contain
            // separators such as ';'.
            DbConnectionStringBuilder builder = dbwrap.factory.CreateConnectionStringBuilder();
            builder["Server"] = server;
            builder["Database"] = nomeDatabase;
            builder["User ID"] = utente;
            builder["Password"] = pwd;
            dbwrap.ConnectionString = builder.ConnectionString;
            return dbwrap;
        }

        private DbConnection ApriConnessione()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = ConnectionString;
            conn.Open();
            return conn;
        }

        private DbCommand Comando(DbConnection conn, string query)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = query;
            return cmd;
        }

        public bool ConnessioneOk()
        {
            if (PROVIDER == "XML")
            {
                return Directory.Exists(ConnectionString);
            }
            try
            {
                // Opens a connection and disposes it at once; any failure, including bad
                // credentials, yields false instead of an exception.
                using (ApriConnessione())
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the query returns at least one row; errors propagate to the caller.
        /// </summary>
        public bool ControllaDataReader(string query)
        {
            using (DbConnection conn = ApriConnessione())
            using (DbDataReader reader = Comando(conn, query).ExecuteReader())
            {
                return reader.Read();
            }
        }

        public DataSet GetDataSet(string query)
        {
            DataSet ds = new DataSet();
            using (DbConnection conn = ApriConnessione())
            {
                // Fill names the first result table "Table", the next "Table1", and so on.
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = Comando(conn, query);
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// legge l'intera tabella dal file NOME.xml della cartella (drive XML)
        /// </summary>
        public DataSet GetDataSet(string nomeTabella, bool leggiSchema)
        {
            DataSet ds = new DataSet();
            // ReadSchema uses the schema stored in the file, while InferSchema ignores it and
            // derives the columns from the data; a missing file throws.
            ds.ReadXml(Path.Combine(ConnectionString, nomeTabella + ".xml"), leggiSchema ? XmlReadMode.ReadSchema : XmlReadMode.InferSchema);
            return ds;
        }

        /// <summary>
        /// esegue i comandi in una transazione; le stringhe vuote sono saltate
        /// </summary>
        public bool RunMultiSqlIUD(string[] query)
        {
            // If any command throws, Commit is skipped and disposing the transaction rolls it
            // back, so nothing is kept. The exception propagates, so true means committed. Null
            // entries are skipped as well.
            using (DbConnection conn = ApriConnessione())
            using (DbTransaction tr = conn.BeginTransaction())
            {
                foreach (string q in query)
                {
                    if (q != null && q.Trim().Length > 0)
                    {
                        DbCommand cmd = Comando(conn, q);
                        cmd.Transaction = tr;
                        cmd.ExecuteNonQuery();
                    }
                }
                tr.Commit();
            }
            return true;
        }

        private object Scalare(string query)
        {
            using (DbConnection conn = ApriConnessione())
            {
                // ExecuteScalar gives the first column of the first row: null when there are no
                // rows, DBNull for a NULL value.
                return Comando(conn, query).ExecuteScalar();
            }
        }

        public int RicercaInt(string query)
        {
            // Convert maps null to 0 but throws on DBNull; provider types such as long or decimal
            // are converted.
            return Convert.ToInt32(Scalare(query));
        }

        public double RicercaDouble(string query)
        {
            return Convert.ToDouble(Scalare(query));
        }

        public string RicercaString(string query)
        {
            // Both null and DBNull become an empty string.
            return Convert.ToString(Scalare(query));
        }
    }
}
