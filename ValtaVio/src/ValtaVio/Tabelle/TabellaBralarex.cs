/*
 * Extends DataTable with the description of one database table and its connection settings, and
 * builds SQL text from them to read, count, aggregate, update and delete rows. Every query method
 * passes the current connection fields to BralarexDBWrapper.GetADONETWrapper on each call, so a
 * changed property is passed on from the next call. Criteria arrays are joined into a WHERE clause
 * with AND. With AvviaDebug set, several methods first give their SQL to DebugQuery. DebugQuery
 * writes it to files, or fills _arrayQuery for TestoQuery when DebugWeb is set. EseguiComandi,
 * RicercaInt and RicercaDouble turn exceptions into false or 0; other lookups let them through.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace ValtaVio.Tabelle
{
    public class TabellaBralarex : System.Data.DataTable 
    {
        /// <summary>
        /// Location codes for _location. Only nondefinita (0) is used here, as the default, and no
        /// method in this class branches on location.
        /// </summary>
        private const int nondefinita = 0;
        private const int locale = 1;
        private const int remota = 2;
        //definizione dei campi generali
        private string sNomeTabella = "";
        private string sDescrizione = "";
        private string sNomeContatore = "";
        private string sTipoDatabase = "";
        private int iIdDatabase = 0;
        private string sDriveDatabase = "";
        private string sUtenteDatabase = "";
        private string sNomeDatabase = "";
        private string sNomeServer = "";
        private string sPwdDatabase = "";
        private int _location = nondefinita;
        /// <summary>
        /// bDebugWeb picks where DebugQuery sends SQL: to files when false, to _arrayQuery when
        /// true.
        /// </summary>
        private bool bDebugWeb = false;
        private string webServiceUrl = "";
        /// <summary>
        /// bAvviaDebug makes DeleteAllRecord(criteri), both ControllaRecord overloads, both
        /// UltimoContatore overloads, MediaDouble and Somma pass their SQL to DebugQuery before
        /// running it.
        /// </summary>
        private bool bAvviaDebug = false;
        /// <summary>
        /// Holds the SQL captured in web-debug mode. It stays null until a caller assigns an array,
        /// and DebugQuery replaces it only when it is already non-null.
        /// </summary>
        private string[] arrayQuery = null;
        public string WebServiceUrl
        {
            get { return webServiceUrl; }
            set { webServiceUrl = value; }
        }
        #region Property

        /// <summary>
        /// Exposes the same array reference, so a caller can read or replace what DebugQuery
        /// stored.
        /// </summary>
        public string[] _arrayQuery
        {
            get
            {
                return arrayQuery;
            }
            set
            {
                this.arrayQuery = value;
            }
        }

        public bool AvviaDebug
        {
            get { return this.bAvviaDebug; }
            set { this.bAvviaDebug = value; }
        }

        public bool DebugWeb
        {
            get { return this.bDebugWeb; }
            set { this.bDebugWeb = value; }
        }

        public string NomeTabella
        {
            get
            {
                return sNomeTabella;
            }
            set
            {
                sNomeTabella = value;
            }
        }
        public string NomeServer
        {
            get
            {
                return sNomeServer;
            }
            set
            {
                sNomeServer = value;
            }
        }
        public string PwdDatabase
        {
            get
            {
                return sPwdDatabase;
            }
            set
            {
                sPwdDatabase = value;
            }
        }
        public string Descrizione
        {
            get
            {
                return sDescrizione;
            }
            set
            {
                sDescrizione = value;
            }
        }
        public string NomeContatore
        {
            get
            {
                return sNomeContatore;
            }
            set
            {
                sNomeContatore = value;
            }
        }
        public string TipoDatabase
        {
            get
            {
                return sTipoDatabase;
            }
            set
            {
                sTipoDatabase = value;
            }
        }
        public int IdDatabase
        {
            get
            {
                return iIdDatabase;
            }
            set 
            { 
                iIdDatabase = value ; 
            }
        }
        public string DriveDatabase
        {
            get
            {
                return sDriveDatabase;
            }
            set
            {
                sDriveDatabase = value;
            }
        }
        public string UtenteDatabase
        {
            get
            {
                return sUtenteDatabase;
            }
            set
            {
                sUtenteDatabase = value;
            }
        }
        public string NomeDatabase
        {
            get
            {
                return sNomeDatabase;
            }
            set
            {
                sNomeDatabase = value;
            }
        }
        /// <summary>
        /// Stores the code passed as intlocation without checking it against the three constants.
        /// </summary>
        public int location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }
        #endregion
        #region Constructors EXTENDED

        /// <summary>
        /// Chains to the eleven-argument constructor for all shared fields, then stores webserv.
        /// </summary>
        public TabellaBralarex(
            string strNomeTabella,
            string strDescrizione,
            string strNomeContatore,
            string strTipoDatabase,
            int intIdDatabase,
            string strDriveDatabase,
            string strUtenteDatabase,
            string strNomeDatabase,
            int intlocation,
            string strPwdDatabase,
            string strNomeServer,
            string webserv)
            : this(strNomeTabella, strDescrizione, strNomeContatore,
            strTipoDatabase, intIdDatabase, strDriveDatabase,
            strUtenteDatabase, strNomeDatabase,
            intlocation, strPwdDatabase, strNomeServer)
        {
            webServiceUrl = webserv;
        }
        #endregion 
        #region Constructors
        /// <summary>
        /// Copies each argument through its property. The base DataTable is built with its
        /// parameterless constructor, so the inherited TableName is not set from strNomeTabella,
        /// and the SQL methods use NomeTabella instead.
        /// </summary>
        public TabellaBralarex(
            string strNomeTabella,
            string strDescrizione,
            string strNomeContatore,
            string strTipoDatabase,
            int intIdDatabase,
            string strDriveDatabase,
            string strUtenteDatabase,
            string strNomeDatabase,
            int intlocation,
            string strPwdDatabase,
            string strNomeServer)
        {
            NomeTabella = strNomeTabella;
            Descrizione = strDescrizione;
            NomeContatore = strNomeContatore;
            TipoDatabase = strTipoDatabase;
            IdDatabase = intIdDatabase;
            DriveDatabase = strDriveDatabase;
            UtenteDatabase = strUtenteDatabase;
            NomeDatabase = strNomeDatabase;
            location = intlocation;
            PwdDatabase = strPwdDatabase;
            NomeServer = strNomeServer;
        }

        /// <summary>
        /// Same as the eleven-argument form, except that PwdDatabase and NomeServer stay at their
        /// empty defaults; the query methods then pass them to the wrapper as empty strings.
        /// </summary>
        public TabellaBralarex(
            string strNomeTabella,
            string strDescrizione,
            string strNomeContatore,
            string strTipoDatabase,
            int intIdDatabase,
            string strDriveDatabase,
            string strUtenteDatabase,
            string strNomeDatabase,
            int intlocation)
        {
            NomeTabella = strNomeTabella;
            Descrizione = strDescrizione;
            NomeContatore = strNomeContatore;
            TipoDatabase = strTipoDatabase;
            IdDatabase = intIdDatabase;
            DriveDatabase = strDriveDatabase;
            UtenteDatabase = strUtenteDatabase;
            NomeDatabase = strNomeDatabase;
            location = intlocation;
        }
        /// <summary>
        /// Leaves every field at its default, so callers must set the properties before running any
        /// query.
        /// </summary>
        public TabellaBralarex()
        {

        }
        #endregion

        #region Query
        public void Inizializza()
        {
        }
        #endregion 

        #region Tostring
        /// <summary>
        /// Lists the table and connection fields but leaves out PwdDatabase, NomeServer and
        /// WebServiceUrl.
        /// </summary>
        public override string ToString()
        {
            return "Descrizione : " + Descrizione +
                    ", DriveDatabase : " + DriveDatabase +
                    ", IdDatabase : " + IdDatabase +
                    ",location : " + location +
                    ", NomeContatore : " + NomeContatore +
                    ", NomeDatabase  : " + NomeDatabase +
                    ", NomeTabella : " + NomeTabella +
                    ", TipoDatabase : " + TipoDatabase +
                    ", UtenteDatabase : " + UtenteDatabase;
        }
        #endregion
        #region Query

        /// <summary>
        /// provider del drive di connessione
        /// </summary>
        /// <returns></returns>
        public string Provider()
        {
            // Passes only sDriveDatabase, while the other methods pass all five connection fields.
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase);
            return dbwrap.PROVIDER;
        }
        /// <summary>
        /// Stringa di connessione a database
        /// </summary>
        /// <returns></returns>
        public string StringaConnessione()
        {
            // The wrapper is requested on every call with the current five connection fields, so
            // changed properties are passed on the next time.
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            return dbwrap.ConnectionString;
        }
        /// <summary>
        /// Booleano di connessione ok
        /// </summary>
        /// <returns></returns>
        public bool ConnessioneOK()
        {
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            // There is no try block here, so an exception from getting the wrapper or from the
            // check reaches the caller.
            return dbwrap.ConnessioneOk();
        }
        /// <summary>
        /// Used by ControllaRecord(string[]). The answer comes straight from the wrapper's
        /// ControllaDataReader, with no try block.
        /// </summary>
        public bool ControllaDataReader(string query)
        {
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            return dbwrap.ControllaDataReader(query);
        }
        public DataSet RicercaDataset(string query)
        {
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
           
            // When DriveDatabase is "XML", the query text is ignored and the data set is requested
            // by NomeTabella; every other drive runs the query. TuttiRecord therefore follows this
            // branch, while RicercaDataTable(query) always sends the query.
            switch (DriveDatabase)
            {
                case "XML":
                    return dbwrap.GetDataSet(NomeTabella, false);
                default:
                    return dbwrap.GetDataSet(query);
                
            }
        }
        public DataTable RicercaDataTable(string query)
        {
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            // Always returns Tables[0] of GetDataSet(query), without the XML branch of
            // RicercaDataset.
            return dbwrap.GetDataSet(query).Tables[0];
        }
        /// <summary>
        /// Selects every column and row of NomeTabella. AggiornaCampiVuotiANullArreyStringa uses
        /// the result for its column list.
        /// </summary>
        public DataTable RicercaDataTable()
        {
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            return RicercaDataTable(query);
        }
        public bool EseguiComandi(string[] query)
        {
            // The wrapper is obtained before the try, so an exception from GetADONETWrapper still
            // reaches the caller.
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            // Any exception raised while the batch runs is returned as false, so to callers a
            // thrown error and a false result look the same.
            try
            {
                return dbwrap.RunMultiSqlIUD(query);
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool EseguiComandi(string query)
        {
            // Wraps the single statement in a one-element array so it takes the same path as a
            // batch.
            string[] queryeseguire = { query };
            return EseguiComandi(queryeseguire);
        }
        public bool DeleteAllRecord()
        {
            // There is no WHERE clause, so every row of NomeTabella is removed.
            string query = "DELETE  FROM {0}";
            query = String.Format(query, NomeTabella);
            string[] q = { query };
            return EseguiComandi(q);
        }
        /// <summary>
        /// The debug file name defaults to "file_delete" followed by NomeTabella.
        /// </summary>
        public bool DeleteAllRecord(string[] criteri)
        {
            return DeleteAllRecord(criteri, "file_delete" + NomeTabella);
        }
        public bool DeleteAllRecord(string[] criteri, string debug_file)
        {
            // Example: NomeTabella "T" and criteri {"A=1", "B=2"} give "DELETE  FROM T WHERE (A=1)
            // AND (B=2) AND ", and cutting the last four characters leaves "...(B=2) ". criteri
            // must hold at least one item, because the cut expects a trailing "AND ".
            string query = "DELETE  FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            for (int i = 0; i < criteri.Length; i++)
            {
                query = query + "(" + criteri[i] + ") AND ";
            }
            query = query.Substring(0, query.Length - 4);
            // utilizzo di debug
            string[] q = { query };
            // Debug output is written before the delete runs, so it is kept even when
            // EseguiComandi fails.
            if (AvviaDebug)
            {
                DebugQuery(q, debug_file);
            }
            return EseguiComandi(q);
        }
        public bool DeleteAllRecord(int conta)
        {
            // conta is appended before String.Format runs; an int has no braces, so the format
            // still sees only {0} and {1}. Example: table "T", NomeContatore "ID" and conta 7 give
            // "DELETE FROM T WHERE ID=7".
            string query = @"DELETE FROM {0} WHERE {1}=" + conta;
            query = String.Format(query, NomeTabella, NomeContatore);
            string[] q = { query };
            return EseguiComandi(q);
        }
        /// <summary>
        /// esegue il debug su un array di stringa
        /// </summary>
        /// <param name="query"></param>
        public void DebugQuery(string[] query)
        {
            // Empty strings are skipped but still use up their index. For {"q0", "", "q2"} the
            // files are debugquery0.txt and debugquery2.txt.
            int i = 0;
            while (i < query.Length)
            {
                if (query[i] != "")
                {
                    if (!bDebugWeb)
                    {
                        // Files go under Bralarex\Temp in the user's Personal folder.
                        // CreaScriviFile replaces any file with the same name, so only the latest
                        // SQL for each index is kept.
                        string pathstampa = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\";
                        // Any IO error, such as a missing folder, is swallowed by the empty catch,
                        // so debugging never stops the query that follows.
                        try
                        {
                            new CreaScriviFile(pathstampa + @"\debugquery" + i + ".txt", query[i]);
                        }
                        catch { }
                    }
                    else
                    {
                        // The whole input array is copied, not only item i, and only when a caller
                        // has already assigned _arrayQuery.
                        if (_arrayQuery != null)
                        {
                            _arrayQuery = new string[query.Length];
                            for (int k = 0; k < query.Length; k++)
                            {
                                _arrayQuery[k] = query[k];
                            }
                        }
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// esegue il debug su un array di stringa
        /// </summary>
        /// <param name="query"></param>
        public void DebugQuery(string[] query, string nomefile)
        {
            // Same as DebugQuery(string[]), but each file is named nomefile_i.txt; for example
            // MediaDouble produces media_0.txt.
            int i = 0;
            while (i < query.Length)
            {
                if (query[i] != "")
                {
                    if (!bDebugWeb)
                    {
                        string pathstampa = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\";
                        try
                        {
                            new CreaScriviFile(pathstampa + @"\" + nomefile + "_" + i + ".txt", query[i]);
                        }
                        catch { }
                    }
                    else
                    {
                        if (_arrayQuery != null)
                        {
                            _arrayQuery = new string[query.Length];
                            for (int k = 0; k < query.Length; k++)
                            {
                                _arrayQuery[k] = query[k];
                            }
                        }
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Stampa la query eseguita dentro il file debugquery.txt della cartella temporanea
        /// </summary>
        /// <param name="query"></param>
        public void DebugQuery(string query)
        {
            // Writes to one fixed file, debugquery.txt, so each call overwrites the previous
            // query. An empty query writes nothing.
            if (query != "")
            {
                if (!bDebugWeb)
                {
                    string pathstampa = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\";
                    try
                    {
                        new CreaScriviFile(pathstampa + @"\debugquery.txt", query);
                    }
                    catch { }
                }
                else {
                    // Keeps only this query, as a one-element array, and again only when
                    // _arrayQuery is already non-null.
                    if (_arrayQuery != null)
                    {
                        _arrayQuery = new string[1];
                        _arrayQuery[0] = query;
                    }
                }
            }
        }
        /// <summary>
        /// Stampa la query eseguita dentro il file indicato della cartella temporanea
        /// </summary>
        /// <param name="query"></param>
        public void DebugQuery(string query, string nomefile)
        {
            // The file is nomefile.txt with no index suffix; for example, DebugQuery(q, "log")
            // writes log.txt.
            if (query != "")
            {
                if (!bDebugWeb)
                {
                    string pathstampa = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\";
                    try
                    {
                        new CreaScriviFile(pathstampa + @"\" + nomefile + ".txt", query);
                    }
                    catch { }
                }
                else
                {
                    if (_arrayQuery != null)
                    {
                        _arrayQuery = new string[1];
                        _arrayQuery[0] = query;
                    }
                }
            }
        }
        /// <summary>
        /// restituisce i dati stampati
        /// </summary>
        /// <returns></returns>
        public string TestoQuery()
        {
            // Example: {"SELECT 1", "SELECT 2"} gives "0 : SELECT 1\n1 : SELECT 2\n". A null or
            // empty _arrayQuery gives an empty string.
            string messaggio = "";
            if (_arrayQuery != null && _arrayQuery.Length > 0)
            {
                for (int i = 0; i < _arrayQuery.Length; i++)
                {
                    messaggio = messaggio + i.ToString() + " : " + _arrayQuery[i] + "\n";
                }
            }
            return messaggio;
        }
        public int RicercaInt(string query)
        {
            // The wrapper is created inside the try, so any failure, including a bad connection
            // setup, returns 0, which callers cannot tell apart from a real 0.
            try
            {
                BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
                return dbwrap.RicercaInt(query);
            }
            catch
            {
                return 0;
            }
        }
        public double RicercaDouble(string query)
        {
            // Same failure rule as RicercaInt: any exception gives 0.
            try
            {
                BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
                return dbwrap.RicercaDouble(query);
            }
            catch
            {
                return 0;
            }
        }
        public string RicercaString(string query)
        {
            // There is no try block, so exceptions from the wrapper or the lookup reach the
            // caller.
            BralarexDBWrapper dbwrap = BralarexDBWrapper.GetADONETWrapper(sDriveDatabase, sNomeDatabase, sUtenteDatabase, sPwdDatabase, sNomeServer);
            return dbwrap.RicercaString(query);

        }
        public bool RicercaBoolSuInt(string nomecampo)
        {
            // Reads nomecampo through RicercaInt. 0, including the 0 returned on failure, maps to
            // false; any other value maps to true.
            string query = "SELECT {0} as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);
            int valore = RicercaInt(query);
            if (valore == 0)
            { return false; }
            else { return true; }
        }
        public bool TestOpenConnection()
        {
            return false;
        }
        public int UltimoContatore()
        {
            // Example: NomeContatore "ID" and table "T" give "SELECT max(ID) as ULTIMO FROM T". An
            // exception gives 0 through RicercaInt, and debug output goes to
            // ultimo_contatore_0.txt.
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, NomeContatore, NomeTabella);
            if (AvviaDebug)
            {
                string[] stampaquery = { query };
                DebugQuery(stampaquery, "ultimo_contatore");
            }
            return RicercaInt(query);
        }

        public int UltimoContatore(string campo)
        {
            // Same as UltimoContatore(), but the column comes from campo instead of NomeContatore;
            // the debug file name is the same.
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, campo, NomeTabella);
            if (AvviaDebug)
            {
                string[] stampaquery = { query };
                DebugQuery(stampaquery, "ultimo_contatore");
            }
            return RicercaInt(query);
        }
        public DataSet TuttiRecord()
        {
            // Returns the full DataSet through RicercaDataset, so the XML branch applies.
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            return RicercaDataset(query);
        }
        public DataTable TuttiRecordTable()
        {
            string query = "SELECT * FROM {0}";
            query = String.Format(query, NomeTabella);
            // Also goes through RicercaDataset, so, unlike RicercaDataTable(), it follows the XML
            // branch.
            return RicercaDataset(query).Tables[0];
        }
        /// <summary>
        /// Restituisce tutti i campi di una tabella
        /// </summary>
        /// <param name="Chiave">Campo da usare come chiave nella hashtable</param>
        /// <param name="Valore">Campo da usare come valore nella hashtable</param>
        /// <returns></returns>
        public Hashtable TuttiRecordHash(string Chiave, string Valore)
        {
            // Returns null, not an empty Hashtable, when there are no rows.
            DataSet d = TuttiRecord();
            if (d != null && d.Tables[0] != null && d.Tables[0].Rows.Count > 0)
            {
                Hashtable h = new Hashtable();
                foreach (DataRow dr in d.Tables[0].Rows)
                {
                    // Key and value both go through Convert.ToString, so DBNull becomes an empty
                    // string. A repeated key makes Hashtable.Add throw ArgumentException.
                    h.Add(Convert.ToString(dr[Chiave]), Convert.ToString(dr[Valore]));
                }
                return h;
            }
            return null;
        }
        /// <summary>
        /// Changes the passed Hashtable in place and returns that same instance. A key that is
        /// blank after Trim is ignored, an existing key is overwritten, and a null key throws from
        /// Trim.
        /// </summary>
        public Hashtable UpdateHashTabble(Hashtable hashtable, string key, string value)
        {
            if (key.Trim().Length > 0)
            {
                if (hashtable.Contains(key))
                {
                    hashtable[key] = value;
                }
                else
                {
                    hashtable.Add(key, value);
                }
            }
            return hashtable;
        }
        /// <summary>
        /// Same rules as the string overload. The double is stored boxed, so one Hashtable can hold
        /// both string and double values.
        /// </summary>
        public Hashtable UpdateHashTabble(Hashtable hashtable, string key, double value)
        {
            if (key.Trim().Length > 0)
            {
                if (hashtable.Contains(key))
                {
                    hashtable[key] = value;
                }
                else
                {
                    hashtable.Add(key, value);
                }
            }
            return hashtable;
        }
        /// <summary>
        /// controlla l'esistenza di un record
        /// </summary>
        /// <param name="criteri">array dei campi da controllare</param>
        /// <returns>ok-true, altro-false</returns>
        public bool ControllaRecord(string[] criteri)
        {
            // Builds the WHERE clause as DeleteAllRecord(criteri) does and hands it to
            // ControllaDataReader. With AvviaDebug set, the text goes to debugquery.txt.
            string query = "SELECT *  FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            for (int i = 0; i < criteri.Length; i++)
            {
                query = query + "(" + criteri[i] + ") AND ";
            }
            query = query.Substring(0, query.Length - 4);
            if (AvviaDebug)
            {
                DebugQuery(query);
            }
            return ControllaDataReader(query);
        }
        public bool ControllaRecord(DataRow r, string[] chiavi)
        {
            // Each key becomes an equality test on the row's value, written as quoted text with
            // apostrophes doubled. Example: key "COD" with value O'K adds "COD = 'O''K' AND ", and
            // the last four characters are cut at the end. chiavi must hold at least one name, and
            // every name must be a column of r.
            string confronto = "{0} = '{1}' AND ";
            string query = "SELECT * FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            for (int i = 0; i < chiavi.Length; i++)
            {
                query += String.Format(confronto, chiavi[i], r[chiavi[i]].ToString().Replace("'", "''"));
            }
            query = query.Substring(0, query.Length - 4);
            if (AvviaDebug)
            {
                DebugQuery(query);
            }
            DataTable d = RicercaDataTable(query);
            // True when one or more rows match.
            if (d != null && d.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// restituisce il campo dove la query restituisce 0 o più record
        /// </summary>
        /// <param name="criteri"></param>
        /// <param name="NomeCampo"></param>
        /// <returns></returns>
        public string ControllaCampo(string[] criteri, string NomeCampo)
        {
            // The WHERE clause is built as in ControllaRecord. The result is whatever
            // RicercaString returns for this query, and exceptions are not caught.
            string query = "SELECT {0}  FROM {1} WHERE ";
            query = String.Format(query, NomeCampo, NomeTabella);
            for (int i = 0; i < criteri.Length; i++)
            {
                query = query + "(" + criteri[i] + ") AND ";
            }
            query = query.Substring(0, query.Length - 4);
            return RicercaString(query);
        }
        /// <summary>
        /// ritorna il conta record della tabella
        /// </summary>
        /// <param name="criteri"></param>
        /// <returns></returns>
        public int ContaRecord(string[] criteri)
        {
            string query = "SELECT COUNT(*) FROM {0} WHERE ";
            query = String.Format(query, NomeTabella);
            int i = 0;
            // A first element of "" or a single space means no filter: cutting six characters
            // removes "WHERE ", giving "SELECT COUNT(*) FROM T ". The other elements are then
            // ignored, and a longer blank such as two spaces counts as a criterion. The array must
            // not be empty, or criteri[0] throws.
            if (criteri[0] == " " || criteri[0] == "")
            {
                query = query.Substring(0, query.Length - 6);

            }
            else
            {
                while (i < criteri.Length)
                {
                    query = query + "(" + criteri[i] + ") AND ";
                    i++;
                }
                query = query.Substring(0, query.Length - 4);
            }
            return RicercaInt(query);
        }
        public int ContaRecord()
        {
            // Counts all rows by passing the one-element {""}, which ContaRecord(criteri) reads as
            // no filter.
            string[] query = { "" };
            return ContaRecord(query);
        }

        /// <summary>
        /// MaxDouble and MaxInt differ only in the reader they use, RicercaDouble or RicercaInt;
        /// both return 0 on failure.
        /// </summary>
        public double MaxDouble(string nomecampo)
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);
            return RicercaDouble(query);
        }
        public int MaxInt(string nomecampo)
        {
            string query = "SELECT max({0}) as ULTIMO FROM {1}";
            query = String.Format(query, nomecampo, NomeTabella);
            return RicercaInt(query);
        }
        public double MediaDouble(string nomecampo)
        {
            // The database leaves zeros out of the average and rounds the result to three
            // decimals; for example, values 0, 2 and 3 give 2.5. {0} appears twice, and both take
            // nomecampo.
            string query = "SELECT ROUND(avg({0}),3) as MEDIA FROM {1} WHERE {0} <> 0";
            query = String.Format(query, nomecampo, NomeTabella);
            string[] stampaquery = { query };
            if (AvviaDebug)
            {
                DebugQuery(stampaquery, "media");
            }
            return RicercaDouble(query);
        }
        public double Somma(string nomecampo, string[] criteri)
        {
            string query = "SELECT SUM({0}) as SOMMA FROM {1} WHERE ";
            query = String.Format(query, nomecampo, NomeTabella);
            int i = 0;
            // Unlike ContaRecord, TrimEnd makes any all-space first element mean no filter, and
            // the six-character cut removes "WHERE ". Debug output shares the "media" file name
            // with MediaDouble.
            if (criteri[0].TrimEnd() == "")
            {
                query = query.Substring(0, query.Length - 6);

            }
            else
            {

                while (i < criteri.Length)
                {
                    query = query + "(" + criteri[i] + ") AND ";
                    i++;
                }
                query = query.Substring(0, query.Length - 4);
            }
            string[] stampaquery = { query };
            if (AvviaDebug)
            {
                DebugQuery(stampaquery, "media");
            }
            return RicercaDouble(query);

        }
        public string StringaUpdateCampo(int contatore, string nomeCampo, int valore)
        {
            // Example: NomeTabella "ART", nomeCampo "QTA", valore 5, NomeContatore "ID" and
            // contatore 12 give "UPDATE ART  SET QTA = 5  WHERE ID = 12 "; the value is not
            // quoted.
            string sql = "UPDATE {0}  SET {1} = {2}  WHERE {3} = {4} ";
            sql = String.Format(sql, NomeTabella, nomeCampo, valore, NomeContatore, contatore);
            return sql;
        }
        public string StringaUpdateCampo(int contatore, string nomeCampo, string valore)
        {
            string sql = "UPDATE {0}  SET {1} = '{2}'  WHERE {3} = {4} ";
            // The value is quoted with apostrophes doubled, and null is written as an empty string
            // '', not as SQL NULL.
            sql = String.Format(sql, NomeTabella, nomeCampo, (valore ?? "").Replace("'", "''"), NomeContatore, contatore);
            return sql;
        }
        public string StringaUpdateCampo(int contatore, string nomeCampo, double valore)
        {
            string sql = "UPDATE {0}  SET {1} = '{2}'  WHERE {3} = {4} ";
            // InvariantCulture keeps a dot as the decimal separator on any machine culture, so 3.5
            // is written '3.5'; the value is sent quoted.
            sql = String.Format(sql, NomeTabella, nomeCampo, valore.ToString(System.Globalization.CultureInfo.InvariantCulture), NomeContatore, contatore);
            return sql;
        }
        /// <summary>
        /// Each UpdateCampo overload builds its statement with the matching StringaUpdateCampo and
        /// runs it through EseguiComandi, so failures come back as false.
        /// </summary>
        public bool UpdateCampo(int contatore, string nomeCampo, int valore)
        {
            string sql = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] q = { sql };
            return EseguiComandi(q);
        }
        public bool UpdateCampo(int contatore, string nomeCampo, string valore)
        {
            string sql = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] q = { sql };
            return EseguiComandi(q);
        }
        public bool UpdateCampo(int contatore, string nomeCampo, double valore)
        {
            string sql = StringaUpdateCampo(contatore, nomeCampo, valore);
            string[] q = { sql };
            return EseguiComandi(q);
        }
        #endregion
        #region UPDATE DATAROW

        public bool UpdateDataRowEsistente(DataRow r,string[] chiavi)
        {
            if (ControllaRecord(r,chiavi))
            {

            }
            return false;
        }

        public bool InsertRecordSingolo(DataSet dst, bool AmmettiNullo)
        {
            string[] s = { InsertRecordSingoloStringa(dst, AmmettiNullo) };
            return EseguiComandi(s);
        }

        public string InsertRecordSingoloStringa(DataSet dst, bool AmmettiNullo)
        {
            string stringasql = "";
            return stringasql;
        }
        /// <summary>
        /// esegue l'array di sql per gestire i campi vuoti come null
        /// </summary>
        /// <param name="CampiNotNull">eventuali campi che non accettano nulli</param>
        /// <returns>esito dell'esecuzione delle sql che aggiornano a null i campi vuoti in base alla tipologia di campo della tabella</returns>
        public bool AggiornaCampiVuotiANull(string[] CampiNotNull)
        {
            // Runs one statement per column. Entries for columns that do not allow nulls are empty
            // strings and are passed along in the same array.
            return EseguiComandi(AggiornaCampiVuotiANullArreyStringa(CampiNotNull));
        }
        /// <summary>
        /// ritorna l'array di sql per gestire i campi vuoti come null
        /// </summary>
        /// <param name="CampiNotNull"></param>
        /// <returns></returns>
        public string[] AggiornaCampiVuotiANullArreyStringa(string[] CampiNotNull)
        {
            string[] nullvalore;
            // Fetches all rows of NomeTabella only to read its columns; the array gets one slot
            // per column, in column order.
            DataTable tabellaschema = RicercaDataTable();
            nullvalore = new string[tabellaschema.Columns.Count];
            int indirizzosql = 0;
            foreach (DataColumn tabellacampi in tabellaschema.Columns)
            {
                if (CampiNotNull != null && CampiNotNull.Length > 0)
                {
                    for (int i = 0; i < CampiNotNull.Length; i++)
                    {
                        // A name listed in CampiNotNull sets AllowDBNull to false on this local
                        // column, so its statement comes back empty. The name match is
                        // case-sensitive.
                        if (CampiNotNull[i] == tabellacampi.ColumnName)
                        {
                            tabellacampi.AllowDBNull = false;
                            break;
                        }
                    }
                }
                // SoloVuoti is passed as true, so only values that are blank after RTRIM are set
                // to NULL.
                nullvalore[indirizzosql] = AggiornaCampiVuotiANullStringa(tabellacampi.ColumnName, tabellacampi.AllowDBNull, true);
                indirizzosql++;
            }
            return nullvalore;
        }

        public string AggiornaCampiVuotiANullStringa(string NomeColonna, bool AmmettiNullo, bool SoloVuoti)
        {
            string sql = "";
            // Returns an empty string when the column does not allow nulls, so callers get no
            // statement rather than an error.
            if (AmmettiNullo)
            {
                string stringatrim = "";
                /// ADATTA LA STRINGA TRIM IN BASE AL DB
                switch (TipoDatabase)
                {
                    case "SQLSERVER":
                        stringatrim = "LEN";
                        break;
                    case "ORACLE":
                        stringatrim = "LENGTH";
                        break;
                    default:
                        stringatrim = "LEN";
                        break;
                }
                if (SoloVuoti)
                {
                    // Example: table "T", column "C" and SQLSERVER give "UPDATE T SET C = NULL
                    // WHERE LEN(RTRIM(C)) = 0".
                    sql = "UPDATE {0} SET {1} = NULL WHERE {2}(RTRIM({1})) = 0";
                    sql = String.Format(sql, NomeTabella, NomeColonna, stringatrim);
                }
                else
                {
                    // Without SoloVuoti, every row of the column is set to NULL.
                    sql = "UPDATE {0} SET {1} = NULL";
                    sql = String.Format(sql, NomeTabella, NomeColonna);
                }
            }
            return sql;
        }
        public string AggiornaCampiZeroANullStringa(string NomeColonna, bool AmmettiNullo)
        {
            string sql = "";
            if (AmmettiNullo)
            {
                // Example: column "Q" in table "T" gives "UPDATE T SET Q = NULL WHERE Q = 0". When
                // AmmettiNullo is false, an empty string comes back.
                sql = "UPDATE {0} SET {1} = NULL WHERE {1} = 0";
                sql = String.Format(sql, NomeTabella, NomeColonna);

            }
            return sql;
        }
        public string AggiornaCampoNullSeValoreStringa(string NomeColonna, bool AmmettiNullo, string valore)
        {
            string sql = "";
            if (AmmettiNullo)
            {
                sql = "UPDATE {0} SET {1} = NULL WHERE {1} = '{2}'";
                // The value is compared as quoted text with apostrophes doubled, and null is
                // treated as an empty string.
                sql = String.Format(sql, NomeTabella, NomeColonna, (valore ?? "").Replace("'", "''"));

            }
            return sql;
        }
        public bool AggiornaCampoANull(string campo, bool SoloVuoto)
        {
            // Always passes true for AmmettiNullo, so a statement is always built. With SoloVuoto
            // false, it clears the whole column.
            string[] sql = { AggiornaCampiVuotiANullStringa(campo, true, SoloVuoto) };
            return EseguiComandi(sql);
        }
        #endregion 
    }
}
