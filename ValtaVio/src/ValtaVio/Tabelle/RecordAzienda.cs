/*
 * Builds, for one company, the registry of database tables held in DatabaseBralarex, along with
 * the connection settings each table uses and three key/value environment maps. The usual path
 * starts at the company-name constructor and goes through ImpostazioniIniziali to
 * ImpostazioneInizialiLocali(string). That method reads the company's TABELLA entries from
 * tabelle.xml and its DATABASE entries from ditte.xml, and takes the default connection from
 * database id 1, or from fixed fallback values. It then calls CaricaDatabase to register a fixed
 * table list with those defaults, and lets the tables listed in the XML replace entries of the
 * same name. Every table copies the my_* fields and location at the moment it is registered, so
 * those fields must be set before CaricaDatabase runs.
 */
using System.Data ;
using System.Xml ;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using ValtaVio.Xml ;
using ValtaVio.General ;


namespace ValtaVio.Tabelle
{
    /// <summary>
    /// Classe che rappresenta la riga di una tabella, recuperandola dal database o
    /// da una stringa XML passata in input
    /// </summary>
    public class RecordAzienda:RecordCodiceStringa
    {
        /// <summary>
        /// Starts at nondefinita (0), with locale (1) and remota (2) as the other named values.
        /// Each TabellaBralarex gets a copy of this value at registration, so a later change does
        /// not reach tables already in the registry.
        /// </summary>
        int _location = nondefinita ;

        /// <summary>
        /// The my_* fields are the default connection settings that CaricaTabella copies into every
        /// table it registers. They stay empty until the eight-argument constructor or
        /// ImpostazioneInizialiLocali(string) assigns them, either from the DATABASE element with
        /// id 1 or from the fallback branch.
        /// </summary>
        string my_driveDatabase = "";
        string my_tipoDatabase = "";
        string my_utenteDatabase = "";
        string my_nomeDatabase = "";
        string my_pwdDatabase = "";
        string my_nomeServer = "";
        /// <summary>
        /// Stays null unless the eight-argument constructor or the IndirizzoWebServer setter
        /// assigns it, and nothing in this class reads it.
        /// </summary>
        string sIndirizzoWebServer;

        private const int nondefinita = 0;
        private const int locale = 1;
        private const int remota = 2;


        /// <summary>
        /// These maps stay null until the last part of ImpostazioneInizialiLocali(string) fills
        /// them. A map also stays null when the registry is empty or when reading its table throws,
        /// because those failures are swallowed.
        /// </summary>
        protected System.Collections.Hashtable ambienteDecimaliHash;
        protected System.Collections.Hashtable ambienteP22Hash;
        protected  System.Collections.Hashtable ambienteHash;

        // indica le colonne dalla superiori
        public System.Collections.Hashtable AmbienteDecimaliHash
        {
            get
            {
                return ambienteDecimaliHash;
            }
            // The setter stores the reference it is given, so later changes made through that
            // reference show up here too.
            set
            {
                ambienteDecimaliHash = value;
            }
        }

        // indica le colonne dalla superiori
        public System.Collections.Hashtable AmbienteP22Hash
        {
            get
            {
                return ambienteP22Hash;
            }
            set
            {
                ambienteP22Hash = value;
            }
        }

        // indica le colonne dalla superiori
        public System.Collections.Hashtable AmbienteHash
        {
            get
            {
                return ambienteHash;
            }
            set
            {
                ambienteHash = value;
            }
        }


        /// <summary>
        /// Get/Set unità  in cui risiede il database ( 1 locale, 2 remoto per ora )
        /// </summary>
        public int location
        {
            get
            {
                return _location;
            }
            // No range check is made here. Tables that are already registered keep the location
            // they copied, so set this before loading if every table should share it.
            set
            {
                _location = value;
            }
        }



        /// <summary>
        /// Get/Set indirizzo web server
        /// </summary>
        public string IndirizzoWebServer
        {
            get
            {
                return sIndirizzoWebServer;
            }
            set
            {
                sIndirizzoWebServer = value;
            }
        }


        /// <summary>
        /// Get/Set drive del database
        /// </summary>
        public string My_driveDatabase
        {
            get
            {
                return my_driveDatabase;
            }
            set
            {
                my_driveDatabase = value;
            }
        }

        /// <summary>
        /// Get/Set tipo del database
        /// </summary>
        public string My_tipoDatabase
        {
            get
            {
                return my_tipoDatabase;
            }
            set
            {
                my_tipoDatabase = value;
            }
        }


        /// <summary>
        /// Get/Set utente del database
        /// </summary>
        public string My_utenteDatabase
        {
            get
            {
                return my_utenteDatabase;
            }
            set
            {
                my_utenteDatabase = value;
            }
        }

        /// <summary>
        /// Get/Set nome del database
        /// </summary>
        public string My_nomeDatabase
        {
            get
            {
                return my_nomeDatabase;
            }
            set
            {
                my_nomeDatabase = value;
            }
        }


        /// <summary>
        /// Get/Set password del database
        /// </summary>
        public string My_pwdDatabase
        {
            get
            {
                return my_pwdDatabase;
            }
            set
            {
                my_pwdDatabase = value;
            }
        }


        /// <summary>
        /// Get/Set nome del server
        /// </summary>
        public string My_nomeServer
        {
            get
            {
                return my_nomeServer;
            }
            set
            {
                my_nomeServer = value;
            }
        }




        /// <summary>
        /// Always returns false. No web service is contacted and no state is read.
        /// </summary>
        public  bool Test_Aziende_WebService()
        {
            return false;
        }


        


        /// <summary>
        /// Creates an empty registry and loads nothing. The my_* fields keep their empty defaults
        /// until something assigns them.
        /// </summary>
        public RecordAzienda()
        {
            this.DatabaseBralarex = new DatabaseBralarex();
        }



        /// <summary>
        /// The fields are assigned before CaricaDatabase because CaricaTabella copies them at call
        /// time. For example, with server "S1" every table in the fixed list gets NomeServer "S1".
        /// No XML file is read on this path, so the three environment maps stay null.
        /// </summary>
        public RecordAzienda(string driveDB, string tipoDB, string user, string nomeDB ,  string pwd, string server, int luogo, string url):this()
        {
            My_driveDatabase = driveDB;
            My_tipoDatabase = tipoDB;
            My_utenteDatabase = user;
            My_nomeDatabase = nomeDB;
            My_pwdDatabase = pwd;
            My_nomeServer = server;
            location = luogo;
            sIndirizzoWebServer = url;
            CaricaDatabase();

        }



        /// <summary>
        /// After the base constructor has run, the company settings are loaded from the local XML
        /// files under the working folder. An error while loading is shown, not passed on.
        /// </summary>
        public RecordAzienda(string strRagioneSociale)
            : base(strRagioneSociale)
        {
            // The registry must exist before ImpostazioniIniziali runs, because the loader adds
            // tables to it and reads the environment tables through it.
            this.DatabaseBralarex = new DatabaseBralarex();
            ImpostazioniIniziali();

        }

        /// <summary>
        /// An error during loading is shown in a message, as for tabelle.xml; after it the object
        /// may be only partly configured.
        /// </summary>
        public void ImpostazioniIniziali()
        {
            try
            {
                // Exceptions from the ditte.xml half of the loader are not caught inside it, so
                // they reach the catch below. When that happens, the NomeAzienda assignment is
                // skipped.
                ImpostazioneInizialiLocali();
                
                // Runs after loading, so the registry is tagged with Codice only if the whole load
                // completed without an exception.
                this.DatabaseBralarex.NomeAzienda = this.Codice;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }


        /// <summary>
        /// This finds the company by its numeric id in ditte.xml and takes its name as Codice. The
        /// table loading runs only when the resulting name is not blank. If the lookup fails, the
        /// error is shown and no tables are loaded.
        /// </summary>
        public void ImpostazioneInizialiLocali(int id)
        {
            // Holds the XPath query text. It is declared outside the try so it can be built in
            // steps.
            string stringa = "" ;
            try
            {
                // DATI DITTA
                XmlBralarex settings = new XmlBralarex(@".\data\ambiente\ditte.xml");
                stringa = "*/DITTA[@id={0}]";
                stringa = string.Format(stringa, id);

                XmlNode nodo = settings.CercaNodoXPath(stringa);
                // When the lookup finds no node, or the node has no nome attribute, this line
                // throws. The catch then shows the message and returns, and Codice keeps its
                // earlier value.
                this.Codice = nodo.Attributes["nome"].Value;
                this.DatabaseBralarex.NomeAzienda = this.Codice;

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
                // Returning here keeps the table loading from running with a company name that was
                // not just read.
                return;
            }



            // DATI TABELLE
            if (Codice.Trim().Length > 0)
            {
                // This uses the overload without arguments, so tabelle.xml and ditte.xml are
                // searched under the working folder, as ditte.xml was above.
                ImpostazioneInizialiLocali();
            }

        }



        /// <summary>
        /// The working folder is the base path, so the files are looked up under .\data\ambiente.
        /// </summary>
        public void ImpostazioneInizialiLocali()
        {
            // This is the overload that ImpostazioniIniziali and the id-based overload both call.
            ImpostazioneInizialiLocali(".");
        }


        /// <summary>
        /// Runs in two phases. First, the optional tabelle.xml gives the TABELLE data table, one
        /// row per TABELLA element of the company. Then ditte.xml gives TIPIDATABASE, one row per
        /// DATABASE element, and sets the my_* defaults. The two tables are linked by IDDATABASE,
        /// so each listed table takes the connection of its database. Finally the fixed and listed
        /// tables are registered and the environment maps are read.
        /// </summary>
        public void ImpostazioneInizialiLocali(string mypath)
        {
            // TIPIDATABASE is always added to ds, while TABELLE is added only when tabelle.xml
            // exists and every row was read. The check ds.Tables.Count == 2 below depends on this.
            DataSet  ds = new DataSet();

            /////
            // Ottengo correlazione con la tabelle tabelle databases
            /////
            try
            {
                // The path is mypath joined to "\data\ambiente\tabelle.xml".
                if (System.IO.File.Exists(mypath + @"\data\ambiente\tabelle.xml"))
                {
                    // Only this first phase sits inside the try. A failure here is shown in a
                    // message, and the method goes on to read ditte.xml.
                    XmlBralarex settingsTabelle = new XmlBralarex(mypath + @"\data\ambiente\tabelle.xml");
                    string stringa = "";
                    stringa = "*/DITTA[@nome='{0}']/TABELLA";
                    stringa = string.Format(stringa, Codice);
                    System.Xml.XmlNodeList listaTabelle = settingsTabelle.CaricaListaNodiXPATH(stringa);


                    // Column types matter here. IDDATABASE is Int32, the same type as
                    // TIPIDATABASE.IDDATABASE, and the DataRelation below needs both columns to
                    // share a type.
                    DataTable tabellaTabelle = new DataTable();
                    tabellaTabelle.TableName = "TABELLE";

                    System.Data.DataColumn colonnaNome = new DataColumn();
                    colonnaNome.ColumnName = "NOME";
                    colonnaNome.DataType = System.Type.GetType("System.String");
                    colonnaNome.DefaultValue = "";
                    tabellaTabelle.Columns.Add(colonnaNome);

                    System.Data.DataColumn colonnaContatore = new DataColumn();
                    colonnaContatore.ColumnName = "CONTATORE";
                    colonnaContatore.DataType = System.Type.GetType("System.String");
                    colonnaContatore.DefaultValue = "";
                    tabellaTabelle.Columns.Add(colonnaContatore);


                    System.Data.DataColumn colonnaDescrizione = new DataColumn();
                    colonnaDescrizione.ColumnName = "DESCRIZIONE";
                    colonnaDescrizione.DataType = System.Type.GetType("System.String");
                    colonnaDescrizione.DefaultValue = "";
                    tabellaTabelle.Columns.Add(colonnaDescrizione);



                    System.Data.DataColumn colonnaIdDatabase = new DataColumn();
                    colonnaIdDatabase.ColumnName = "IDDATABASE";
                    colonnaIdDatabase.DataType = System.Type.GetType("System.Int32");
                    colonnaIdDatabase.DefaultValue = 0;
                    tabellaTabelle.Columns.Add(colonnaIdDatabase);




                    // An empty list still gives an empty TABELLE table, and it is still added to
                    // ds.
                    if (listaTabelle.Count > 0)
                    {
                        foreach (object ogg in listaTabelle)
                        {
                            System.Xml.XmlElement elemento;
                            elemento = (System.Xml.XmlElement)ogg;


                            System.Data.DataRow nuovaRiga;
                            nuovaRiga = tabellaTabelle.NewRow();

                            // GetNamedItem returns null for a missing attribute, so reading .Value
                            // on it throws. If any TABELLA element lacks nome, contatore or
                            // iddatabase, the catch runs and TABELLE is never added to ds.
                            nuovaRiga["NOME"] = elemento.Attributes.GetNamedItem("nome").Value;
                            nuovaRiga["CONTATORE"] = elemento.Attributes.GetNamedItem("contatore").Value;

                            // The attribute string is converted to Int32 by the column, so "2" is
                            // stored as 2. Text that is not a number throws, and that is handled
                            // the same way as a missing attribute.
                            nuovaRiga["IDDATABASE"] = elemento.Attributes.GetNamedItem("iddatabase").Value;
                            // The description is the element's text content, not an attribute.
                            nuovaRiga["DESCRIZIONE"] = elemento.InnerText;
                            tabellaTabelle.Rows.Add(nuovaRiga);


                        }
                    }



                    // The table is added only after all rows are read. An exception partway
                    // through the loop leaves ds without TABELLE.
                    ds.Tables.Add(tabellaTabelle);


                }

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }



            /////
            // Ottengo correlazione con tabelle tabelle databases + databases
            /////

            XmlBralarex settings = new XmlBralarex(mypath + @"\data\ambiente\ditte.xml");
            string stringa2 = "";
            

            stringa2 = "*/DITTA[@nome='{0}']/DATABASES/DATABASE";
            stringa2 = string.Format(stringa2, Codice);
            System.Xml.XmlNodeList listaDatabase = settings.CaricaListaNodiXPATH(stringa2);


            // This table is the parent side of the DATABASE_TABELLE relation, and IDDATABASE is
            // its key.
            DataTable tabellaTipiDatabase = new DataTable();
            tabellaTipiDatabase.TableName = "TIPIDATABASE";

            System.Data.DataColumn colonnaId = new DataColumn();
            colonnaId.ColumnName = "IDDATABASE";
            colonnaId.DataType = System.Type.GetType("System.Int32");
            colonnaId.DefaultValue = 0;
            tabellaTipiDatabase.Columns.Add(colonnaId);

            System.Data.DataColumn colonnaDrive = new DataColumn();
            colonnaDrive.ColumnName = "DRIVE";
            colonnaDrive.DataType = System.Type.GetType("System.String");
            colonnaDrive.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaDrive);

            System.Data.DataColumn colonnaTipo = new DataColumn();
            colonnaTipo.ColumnName = "TIPO";
            colonnaTipo.DataType = System.Type.GetType("System.String");
            colonnaTipo.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaTipo);


            System.Data.DataColumn colonnaUtente = new DataColumn();
            colonnaUtente.ColumnName = "UTENTE";
            colonnaUtente.DataType = System.Type.GetType("System.String");
            colonnaUtente.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaUtente);

            System.Data.DataColumn colonnaNomeDatabase = new DataColumn();
            colonnaNomeDatabase.ColumnName = "NOMEDATABASE";
            colonnaNomeDatabase.DataType = System.Type.GetType("System.String");
            colonnaNomeDatabase.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaNomeDatabase);

            System.Data.DataColumn colonnaPwd = new DataColumn();
            colonnaPwd.ColumnName = "PWD";
            colonnaPwd.DataType = System.Type.GetType("System.String");
            colonnaPwd.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaPwd);

            System.Data.DataColumn colonnaServer = new DataColumn();
            colonnaServer.ColumnName = "SERVER";
            colonnaServer.DataType = System.Type.GetType("System.String");
            colonnaServer.DefaultValue = "";
            tabellaTipiDatabase.Columns.Add(colonnaServer);


            // When the company lists databases, each one becomes a row. Only the row with id 1
            // sets the my_* defaults, and if several rows have id 1 the last one wins. When no row
            // has id 1, the my_* fields keep whatever they held before this call.
            if (listaDatabase.Count > 0)
            {
                foreach (object ogg in listaDatabase)
                {
                    System.Xml.XmlElement elemento;
                    elemento = (System.Xml.XmlElement)ogg;

                    System.Data.DataRow nuovaRiga;
                    nuovaRiga = tabellaTipiDatabase.NewRow();

                    // The id attribute text is converted by the Int32 column. A missing or
                    // non-numeric id throws, and that exception is not caught in this method.
                    nuovaRiga["IDDATABASE"] = elemento.Attributes.GetNamedItem("id").Value;
                    
                    nuovaRiga["DRIVE"] = elemento.Attributes.GetNamedItem("drive").Value;
                    nuovaRiga["TIPO"] = elemento.Attributes.GetNamedItem("tipo").Value;
                    nuovaRiga["UTENTE"] = elemento.Attributes.GetNamedItem("utente").Value;
                    // The database name comes from the element's text, while every other setting
                    // comes from an attribute.
                    nuovaRiga["NOMEDATABASE"] = elemento.InnerText;
                    nuovaRiga["PWD"] = elemento.Attributes.GetNamedItem("pwd").Value;
                    nuovaRiga["SERVER"] = elemento.Attributes.GetNamedItem("server").Value;


                    tabellaTipiDatabase.Rows.Add(nuovaRiga);

                    // Id 1 is the database whose settings become the defaults. CaricaTabella also
                    // gives every fixed table IdDatabase 1, which keeps the two consistent.
                    if (Convert.ToInt32(nuovaRiga["IDDATABASE"]) == 1)
                    {
                        my_driveDatabase = nuovaRiga["DRIVE"].ToString();
                        my_tipoDatabase = nuovaRiga["TIPO"].ToString();
                        my_utenteDatabase = nuovaRiga["UTENTE"].ToString();
                        my_nomeDatabase = nuovaRiga["NOMEDATABASE"].ToString();
                        my_pwdDatabase = nuovaRiga["PWD"].ToString();
                        my_nomeServer = nuovaRiga["SERVER"].ToString();
                    }

                }
            }
            else
            {

                // With no DATABASE elements, fixed values are used for the user, password, type
                // and drive. The database name and server keep their previous values.
                my_utenteDatabase = "sa"; // viene usato da connsqlserver
                my_pwdDatabase = "<password>";
                my_tipoDatabase = "SQLSERVER";
                my_driveDatabase = "SQLSERVER";
            }

            // Always added, even when empty, so ds ends with either one table or two.
            ds.Tables.Add(tabellaTipiDatabase);

            
            // Must run after the id 1 row or the fallback has set the my_* fields, because every
            // fixed table copies them now. It must also run before the loop below, so the
            // XML-listed tables can replace fixed entries of the same name.
            CaricaDatabase();

            // Adding the relation also adds a unique constraint on TIPIDATABASE.IDDATABASE and a
            // foreign key on TABELLE.IDDATABASE. Duplicate database ids, or a TABELLA that points
            // to an id missing from ditte.xml, make Relations.Add throw.
            if (ds.Tables.Count == 2)
            {
                System.Data.DataColumn parentDatabaseColumn = 
                    ds.Tables["TIPIDATABASE"].Columns["IDDATABASE"];
                
                System.Data.DataColumn childDatabaseColumn = 
                    ds.Tables["TABELLE"].Columns["IDDATABASE"];
                
                System.Data.DataRelation relation = 
                    new DataRelation("DATABASE_TABELLE", parentDatabaseColumn, childDatabaseColumn);
                
                ds.Relations.Add(relation);
            }


            // DA CLASSI DI COLLAUDO
            if (ds.Tables["TABELLE"] != null
                && ds.Tables["TABELLE"].Rows.Count > 0)
            {
                // Each listed table combines its own row, which gives name, description, counter
                // and database id, with its parent database row, which gives the connection
                // settings.
                foreach (System.Data.DataRow riga in ds.Tables["TABELLE"].Rows)
                {
                    TabellaBralarex myTabella = new TabellaBralarex();

                    myTabella.NomeTabella = System.Convert.ToString(riga["NOME"]);
                    myTabella.Descrizione = System.Convert.ToString(riga["DESCRIZIONE"]);
                    myTabella.NomeContatore = System.Convert.ToString(riga["CONTATORE"]);
                    myTabella.IdDatabase = System.Convert.ToInt32(riga["IDDATABASE"]);



                    // The relation is always present here, because TABELLE exists only together
                    // with TIPIDATABASE. Its foreign key means each TABELLE row matches a database
                    // row.
                    System.Data.DataRow dbRow = riga.GetParentRow("DATABASE_TABELLE");

                    myTabella.DriveDatabase = Convert.ToString(dbRow["DRIVE"]);
                    myTabella.TipoDatabase = Convert.ToString(dbRow["TIPO"]);
                    myTabella.UtenteDatabase = Convert.ToString(dbRow["UTENTE"]);
                    myTabella.NomeDatabase = Convert.ToString(dbRow["NOMEDATABASE"]);
                    myTabella.PwdDatabase = Convert.ToString(dbRow["PWD"]);
                    myTabella.NomeServer = Convert.ToString(dbRow["SERVER"]);
                    // Copies the current location, just as CaricaTabella does for the fixed
                    // tables.
                    myTabella.location = location;

                    // Removing before adding lets a listed table replace the fixed entry
                    // registered by CaricaDatabase under the same name. A name that is not in the
                    // fixed list is simply added.
                    DatabaseBralarex.Remove(myTabella.NomeTabella);
                    DatabaseBralarex.Add(myTabella);

                }
            }





            // The three environment maps are read only once some table is registered, because each
            // TabellaDatabase reads its data through DatabaseBralarex.
            if (DatabaseBralarex.Count > 0)
            {


                // Each map is read in its own try with an empty catch. If one table cannot be
                // read, that map keeps its previous value (null the first time) and the other two
                // are still attempted.
                try
                {
                    TabellaDatabase ambienteTabella;
                    ambienteTabella = new TabellaDatabase(DatabaseBralarex, "AMBIENTE");
                    // TabellaDatabase reads AMBIENTE through the registry, and CaricaDatabase
                    // registers AMBIENTE in its fixed list. TuttiRecordHash receives CHIAVE and
                    // VALORE as the two column names for building the map.
                    this.ambienteHash = ambienteTabella.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch
                {
                }

                try
                {
                    TabellaDatabase ambienteDecimaliTabella;
                    ambienteDecimaliTabella = new TabellaDatabase(DatabaseBralarex, "AMBIENTEDECIMALI");
                    // Same pattern as the AMBIENTE map, using the AMBIENTEDECIMALI table from the
                    // fixed list.
                    this.ambienteDecimaliHash = ambienteDecimaliTabella.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch
                {
                }

                try
                {
                    TabellaDatabase ambienteP22Tabella;
                    ambienteP22Tabella = new TabellaDatabase(DatabaseBralarex, "P22_AMBIENTE");
                    // Same pattern again, using the P22_AMBIENTE table from the fixed list.
                    this.ambienteP22Hash = ambienteP22Tabella.DatiTabella.TuttiRecordHash("CHIAVE", "VALORE");
                }
                catch
                {
                }
            }


        }

        /// <summary>
        /// Empty. Calling it changes nothing.
        /// </summary>
        public void ImpostazioniInizialiServer()
        {
        }





        /// <summary>
        /// Carica i database di default
        /// che il programma conosce....
        /// NON MODIFICARE L'ORDINE DI CARICAMENTO
        /// !!!
        /// </summary>
        public void CaricaDatabase()
        {


            // Each call appends one table to the registry, so the registry's order follows this
            // list. Each table gets the my_* settings as they are at the moment of the call. The
            // second argument is the counter name for that table, either CONTA or X_RRNO, and a
            // new entry must state its own.
            this.CaricaTabella("ACH01_AMBIENTEARTECHINT", "CONTA", "PRESENT - BRALAREX : AMBIENTE INTERI");
            this.CaricaTabella("ACH02_TRANSAZIONIPRESENT", "CONTA", "PRESENZE : TRANSAZIONI");
            this.CaricaTabella("ACH03_TRANSAZIONIPRESENTCALC", "CONTA", "PRESENZE : TRANSAZIONI CALCOLATE");
            this.CaricaTabella("ACH04_LIBROGIORNALE", "CONTA", "PRESENZE : LIBRO GIORNALE");
            this.CaricaTabella("AGENTI", "CONTA", "AGENTI");
            // AMBIENTE, AMBIENTEDECIMALI and P22_AMBIENTE are the three tables that
            // ImpostazioneInizialiLocali(string) later reads into the environment maps. Removing
            // any of them leaves its map null unless the XML lists it.
            this.CaricaTabella("AMBIENTE", "CONTA", "VARIABILI DI AMBIENTE");
            this.CaricaTabella("AMBIENTEDECIMALI", "CONTA", "AMBIENTE CON VALORI DECIMALI");
            // Tables registered with X_RRNO as the counter are scattered through the list by name
            // and are not grouped. Names shaped like this one do not always use X_RRNO, as
            // COSTI00F below uses CONTA.
            this.CaricaTabella("ANAGR00J", "X_RRNO", "ANAGRAFICI CLIENTI - FORNITORI");
            this.CaricaTabella("ANAGRAFICI2", "CONTA", "ANAGRAFICI CLIENTI - FORNITORI - DATI AGGIUNTIVI");
            this.CaricaTabella("ANART00F", "X_RRNO", "ARTICOLI");
            this.CaricaTabella("ANASP00F", "X_RRNO", "INDIRIZZI AGGIUNTIVI ANAGRAFICI");
            this.CaricaTabella("AREAZONA", "CONTA", "AREAZONA");
            this.CaricaTabella("ARTICOLI2", "X_RRNO", "ARTICOLI2");
            this.CaricaTabella("BACABI0F", "X_RRNO", "BANCHE ABI ITALIA");
            this.CaricaTabella("BACCAB0F", "X_RRNO", "BANCHE CAB ITALIA");
            this.CaricaTabella("BTPRVX0F", "X_RRNO", "PROVINCE CITTA ITALIA 2");
            this.CaricaTabella("BTSTXX0F", "X_RRNO", "NAZIONI");
            this.CaricaTabella("CALENDARIODETTAGLI", "CONTA", "CALENDARIO : DETTAGLI");
            this.CaricaTabella("CAUSALICONTABILI", "CONTA", "CAUSALI CONTABILI");
            this.CaricaTabella("CDL", "CONTA", "CENTRI DI LAVORO");
            this.CaricaTabella("CICLI", "CONTA", "CICLI");
            this.CaricaTabella("CICLICOMM", "CONTA", "CICLI : COMMENTI");
            this.CaricaTabella("CICLISTORICI", "CONTA", "CICLI STORICI");
            this.CaricaTabella("CICLISTORICICOMM", "CONTA", "CICLI STORICI : COMMENTI");
            this.CaricaTabella("CICLITESTATE", "CONTA", "CICLI TESTATE");
            this.CaricaTabella("CLASSIARTICOLI", "CONTA", "CLASSI ARTICOLI");
            this.CaricaTabella("CLASSIFANAGRAFICI", "CONTA", "CLASSIFICAZIONE ANAGRAFICI");
            this.CaricaTabella("CLASSIFRUBRICA", "CONTA", "CLASSIFICAZIONE RUBRICA");
            this.CaricaTabella("CODFO00F", "X_RRNO", "LEGAMI ARTICOLI - FORNITORI");
            this.CaricaTabella("COMCL00F", "X_RRNO", "ORDINI CLIENTI : COMMENTI");
            this.CaricaTabella("COMFA00F", "X_RRNO", "DOCUMENTI DI USCITA : COMMENTI");
            this.CaricaTabella("COMMESSE", "CONTA", "COMMESSE");
            this.CaricaTabella("COMMESSECICLI", "CONTA", "ATTIVITA DI COMMESSA");
            this.CaricaTabella("CONTICORRENTI", "CONTA", "CONTI CORRENTI");
            this.CaricaTabella("CONVERSIONEUM", "CONTA", "COEFFICENTI DI CONVERSIONE UM");
            this.CaricaTabella("CONVERSIONEUMDEFAULT", "CONTA", "COEFFICENTI DI CONVERSIONE UM A DEFAULT");
            this.CaricaTabella("COSTI00F", "CONTA", "COSTI");
            this.CaricaTabella("DBPRODUZIONE", "CONTA", "DISTINTA DI PRODUZIONE");
            this.CaricaTabella("DBRIGHE", "CONTA", "RIGHE DISTINTA BASE");
            this.CaricaTabella("DBRIGHESTORICHE", "CONTA", "RIGHE DISTINTA STORICA");
            this.CaricaTabella("DBTESTATA", "CONTA", "TESTATE DISTINTA BASE");
            this.CaricaTabella("DDTRIGHENOTE", "CONTA", "DOCUMENTI DI USCITA : RIGHE NOTE");
            this.CaricaTabella("DIPENDENTI", "CONTA", "DIPENDENTI");
            this.CaricaTabella("DOC01_FILES", "CONTA", "DOCUMENTI FILES");
            this.CaricaTabella("DOC02_FILESCONTA", "CONTA", "DOCUMENTI FILES : LEGAMI");
            this.CaricaTabella("DOC03_FILESARTICOLI", "CONTA", "DOCUMENTI FILES : LEGAMI ARTICOLI");
            this.CaricaTabella("EMAILALLEGATI", "CONTA", "EMAIL : ALLEGATI");
            this.CaricaTabella("EMAILTEST", "CONTA", "EMAIL : TESTATE");
            this.CaricaTabella("FABBISOGNI", "CONTA", "FABBISOGNI");
            this.CaricaTabella("FASICOMMESSE", "CONTA", "FASICOMMESSE");
            this.CaricaTabella("FASILAVORAZIONE", "CONTA", "FASI DI LAVORAZIONE");
            this.CaricaTabella("FEATURES", "CONTA", "GTCOSTS : FEATURES");
            this.CaricaTabella("FORMULEMAT", "CONTA", "FORMULE MATEMATICHE");
            this.CaricaTabella("FORMULEMAT_VARIABILI", "CONTA", "FORMULE MATEMATICHE : VARIABILI");
            this.CaricaTabella("GRUPPIFEATURES", "CONTA", "GTCOSTS : GRUPPI FEATURES");
            this.CaricaTabella("GT02_DISTANZE", "CONTA", "GT : DISTANZE");
            this.CaricaTabella("GT03_AMBIENTE", "CONTA", "GT : AMBIENTE");
            this.CaricaTabella("GT07_TABELLE", "CONTA", "GT : TABELLONE");
            this.CaricaTabella("GT08_VALOREFEATURE", "CONTA", "GT : VALORI FEATURES");
            this.CaricaTabella("GT09_REGOLEFEATURE", "CONTA", "GT : REGOLE FEATURES");
            this.CaricaTabella("GT15_CLSFORNITORIPDM", "CONTA", "GT : CLASSIFICAZIONE FORNITORI PDM");
            this.CaricaTabella("GT16_FAMIGLIE", "CONTA", "GT : FAMIGLIE");
            this.CaricaTabella("GT16_GT07_TABELLE", "CONTA", "GT-GT07 : FAMIGLIE TABELLONE");
            this.CaricaTabella("GT16_P22_MATERIALI", "CONTA", "GT-P22 : FAMIGLIA MATERIALI P22");
            this.CaricaTabella("GT17_FAMIGLIE_RELAZIONI", "CONTA", "GT : RELAZIONI TRA FAMIGLIE");
            this.CaricaTabella("IMBALLAGGI", "CONTA", "IMBALLAGGI");
            this.CaricaTabella("INCPAG", "CONTA", "INCASSI E PAGAMENTI");
            this.CaricaTabella("INSOLUTI", "CONTA", "INSOLUTI");
            this.CaricaTabella("IVA", "CONTA", "ALIQUOTE IVA");
            this.CaricaTabella("LINGUAGGI", "CONTA", "TABELLA DELLE LINGUE");
            this.CaricaTabella("LISTINI", "CONTA", "LISTINI DI VENDITA E ACQUISTO");
            this.CaricaTabella("LISTINICDL", "CONTA", "LISTINI DI VENDITA E ACQUISTO");
            this.CaricaTabella("LISTINIPRO", "CONTA", "LISTINO PRODUZIONE");
            this.CaricaTabella("LOG_IMP", "CONTA", "LOG IMPORT ESPORT");
            this.CaricaTabella("LOTTI", "CONTA", "LOTTI");
            this.CaricaTabella("LOTTIDOC", "CONTA", "LOTTI NEI DOCUMENTI");
            this.CaricaTabella("MAGAZ00F", "X_RRNO", "MAGAZZINO PER ARTICOLO");
            this.CaricaTabella("MATRICOLE", "CONTA", "MATRICOLE PER ARTICOLO");
            this.CaricaTabella("MGMOV00F", "X_RRNO", "MOVIMENTI DI MAGAZZINO");
            this.CaricaTabella("MGTES00F", "X_RRNO", "MOVIMENTI DI MAGAZZINO : TESTATE");
            this.CaricaTabella("MK01_ANAGRAFICI", "CONTA", "ANAGRAFICI CLIENTI - FORNITORI SECONDA VERSIONE");
            this.CaricaTabella("MK01_MATERIALI", "CONTA", "LISTA MATERIALI MEKERP");
            this.CaricaTabella("MK02_MATERIALIDETTAGLI", "CONTA", "LISTA DETTAGLI MATERIALI MEKERP");
            this.CaricaTabella("MK06_UM", "CONTA", "UM MEKERP");
            this.CaricaTabella("MK07_ARTICOLI", "CONTA", "GTCOSTS : ARTICOLI");
            this.CaricaTabella("MK08_STATOARTICOLI", "CONTA", "STATI ARTICOLO");
            this.CaricaTabella("MEN01_UTENTI_MENU", "CONTA", "MENU UTENTI");
            this.CaricaTabella("MEN02_GRUPPI_MENU", "CONTA", "MENU");
            this.CaricaTabella("MEN03_UTENTI_MENU_DOC", "CONTA", "MENU UTENTI DOCUMENTI");
            this.CaricaTabella("MEN04_DESCRIZIONE_MENU_DOC", "CONTA", "MENU UTENTI DOCUMENTI DESCRIZIONE");
            this.CaricaTabella("MEN07_UTENTI_PERMESSI", "CONTA", "UTENTI PERMESSI");
            this.CaricaTabella("MOVMAGAZCOMM", "X_RRNO", "MOVIMENTI DI MAGAZZINO : COMMENTI");
            this.CaricaTabella("MRP_PARAMETRIRIGHE", "CONTA", "PARAMETRI MRP : RIGHE");
            this.CaricaTabella("MRP_PARAMETRITEST", "CONTA", "PARAMETRI MRP : TESTATE");
            this.CaricaTabella("NCAZIONICORRETTIVE", "CONTA", "AZIONI CORRETTIVE DI PROCESSO");
            this.CaricaTabella("NCCAUSE", "CONTA", "NON CONFORMITA CAUSE");
            this.CaricaTabella("NCDIFETTI", "CONTA", "NON CONFORMITA DIFETTI");
            this.CaricaTabella("NCESITI", "CONTA", "NON CONFORMITA ESITI");
            this.CaricaTabella("NCRIGHEDIFETTI", "CONTA", "NON CONFORMITA RIGHE");
            this.CaricaTabella("NCRISOLUZIONI", "CONTA", "NON CONFORMITA RISOLUZIONI");
            this.CaricaTabella("NCTESTATE", "CONTA", "NON CONFORMITA TESTATE");
            this.CaricaTabella("NM08_DAFARE", "CONTA", "MARKETING: DA FARE");
            this.CaricaTabella("NOTETIPIDOC", "CONTA", "NOTE DOCUMENTI PER ANAGRAFICI");
            this.CaricaTabella("NUMERATORI", "CONTA", "NUMERATORI DOCUMENTI");
            this.CaricaTabella("ODLTEST", "CONTA", "ORDINI DI PRODUZIONE : TESTATE ODL");
            this.CaricaTabella("OPZIONIFEATURES", "CONTA", "GTCOSTS : OPZIONI FEATURES");
            this.CaricaTabella("ORDACQCOMM", "X_RRNO", "ORDINI DI ACQUISTO : COMMENTI");
            this.CaricaTabella("ORDACQRIGHE", "CONTA", "ORDINI DI ACQUISTO : RIGHE");
            this.CaricaTabella("ORDACQRIGHENOTE", "CONTA", "ORDINI ACQUISTO : RIGHE NOTE");
            this.CaricaTabella("ORDACQTEST", "CONTA", "ORDINI DI ACQUISTO : TESTATE");
            this.CaricaTabella("ORDCL00F", "X_RRNO", "ORDINI CLIENTI : TESTATE");
            this.CaricaTabella("ORDCLIRIGHE", "CONTA", "ORDINI CLIENTI : RIGHE");
            this.CaricaTabella("ORDCLIRIGHENOTE", "CONTA", "ORDINI CLIENTI : RIGHE NOTE");
            this.CaricaTabella("ORDFA00F", "X_RRNO", "DOCUMENTI DI USCITA : TESTATE");
            this.CaricaTabella("ORDPROACC", "CONTA", "ORDINI DI PRODUZIONE : ACCANTONATO");
            this.CaricaTabella("ORDPROCOMM", "CONTA", "ORDINI DI PRODUZIONE : COMMENTI");
            this.CaricaTabella("ORDPROMOV", "CONTA", "ORDINI DI PRODUZIONE : MOVIMENTI");
            this.CaricaTabella("ORDPRORIGHE", "CONTA", "ORDINI DI PRODUZIONE : RIGHE");
            this.CaricaTabella("ORDPROTEST", "CONTA", "ORDINI DI PRODUZIONE : TESTATE");
            // P22_AMBIENTE is read into AmbienteP22Hash after registration.
            this.CaricaTabella("P22_AMBIENTE", "CONTA", "P22 : AMBIENTE");
            this.CaricaTabella("P22_ARTICOLI", "CONTA", "P22 : ANAGRAFICA ARTICOLI");
            this.CaricaTabella("P22_CDL", "CONTA", "P22 : CENTRI DI LAVORO");
            this.CaricaTabella("P22_CICLO", "CONTA", "P22 : CICLO");
            this.CaricaTabella("P22_CICLO_FORMULA", "CONTA", "P22 : FORMULE DEL CICLO");
            this.CaricaTabella("P22_LAVORAZIONI", "CONTA", "P22 : LAVORAZIONI");
            this.CaricaTabella("P22_LAVORAZIONI_MORFO1", "CONTA", "P22 : LAVORAZIONI CON MORFOLOGIA");
            this.CaricaTabella("P22_LAVORAZIONI_VALUE", "CONTA", "P22 : LAVORAZIONI DETTAGLI");
            this.CaricaTabella("P22_LISTINI", "CONTA", "P22 : LISTINI");
            this.CaricaTabella("P22_LISTINI_VALORI", "CONTA", "P22 VALORI DEI LISTINI");
            this.CaricaTabella("P22_MATERIALI_M20", "CONTA", "P22 DISTINTA");
            this.CaricaTabella("P22_PREVENTIVI", "CONTA", "P22 : PREVENTIVI");
            this.CaricaTabella("P22_PREVENTIVI_ACQ", "CONTA", "P22 : PREVENTIVI FORNITORI");
            this.CaricaTabella("PACKLRIGHE", "CONTA", "PACKING LIST : RIGHE");
            this.CaricaTabella("PACKLRIGHECONTENUTO", "CONTA", "PACKING LIST : CONTENUTO");
            this.CaricaTabella("PACKLTESTATA", "CONTA", "PACKING LIST : TESTATA");
            this.CaricaTabella("PAGAMENTI", "X_RRNO", "CAUSALI PAGAMENTO");
            this.CaricaTabella("PAGAMENTIDETTAGLI", "CONTA", "PAGAMENTI : SUDDIVISIONI");
            this.CaricaTabella("PARAMETRIMRP", "CONTA", "PARAMETRI LANCIO MRP");
            this.CaricaTabella("PDCCONTIPRINCIPALI", "CONTA", "PIANO CONTI : CONTI STANDARD");
            this.CaricaTabella("PDCMEK", "CONTA", "PIANO CONTI : RIGHE");
            this.CaricaTabella("PDCTESTATE", "CONTA", "PIANO CONTI : TESTATE");
            this.CaricaTabella("PERIODI", "CONTA", "PERIODI");
            this.CaricaTabella("PORTO", "CONTA", "PORTO");
            this.CaricaTabella("POSIZIONIFEATURES", "CONTA", "GTCOSTS : POSIZIONI FEATURES");
            this.CaricaTabella("PRECL00F", "X_RRNO", "ORDINI CLIENTI : ACCANTONATO");
            this.CaricaTabella("PREVACQCOMM", "CONTA", "PREVENTIVI FORNITORI : COMMENTI");
            this.CaricaTabella("PREVACQRIGHE", "CONTA", "PREVENTIVI FORNITORI : RIGHE");
            this.CaricaTabella("PREVACQRIGHENOTE", "CONTA", "PREVENTIVI FORNITORI : RIGHE NOTE");
            this.CaricaTabella("PREVACQTEST", "CONTA", "PREVENTIVI FORNITORI : TESTATE");
            this.CaricaTabella("PREVCLICOMM", "CONTA", "PREVENTIVI CLIENTI : COMMENTI");
            this.CaricaTabella("PREVCLIRIGHE", "CONTA", "PREVENTIVI CLIENTI : RIGHE");
            this.CaricaTabella("PREVCLIRIGHENOTE", "CONTA", "PREVENTIVI CLIENTI : RIGHE NOTE");
            this.CaricaTabella("PREVCLITEST", "CONTA", "PREVENTIVI CLIENTI : TESTATE");
            this.CaricaTabella("PRIMANOTA", "CONTA", "PRIMANOTA");
            this.CaricaTabella("PRIMANOTAIVA", "CONTA", "IVA IN PRIMANOTA");
            this.CaricaTabella("PRIMANOTAREG1", "CONTA", "PRIMA NOTA : MODELLI TESTATE");
            this.CaricaTabella("PRIMANOTAREG2", "CONTA", "PRIMA NOTA : MODELLI RIGHE");
            this.CaricaTabella("PROGRAMMICDL", "CONTA", "PROGRAMMI MACCHINE CN");
            this.CaricaTabella("PROPOSTEMRP", "CONTA", "PROPOSTE MRP");
            this.CaricaTabella("QUALIFICHEDIP", "CONTA", "QUALIFICHE DIP");
            this.CaricaTabella("REGISTRIIVA", "CONTA", "REGISTRI IVA");
            this.CaricaTabella("REPARTI", "CONTA", "REPARTI AZIENDALI");
            this.CaricaTabella("RETTIFICHEMAGAZ", "CONTA", "RETTIFICHE DI MAGAZZINO");
            this.CaricaTabella("RIGCL00F", "X_RRNO", "ORDINI CLIENTI : RIGHE");
            this.CaricaTabella("RIGFA00F", "X_RRNO", "DOCUMENTI DI USCITA : RIGHE");
            this.CaricaTabella("RITENUTA", "CONTA", "RITENUTA ACCONTO FORNITORI");
            this.CaricaTabella("RUBRICAANAGRAFICI", "CONTA", "RUBRICA ANAGRAFICI");
            this.CaricaTabella("SCADENZE", "CONTA", "SCADENZIARIO");
            this.CaricaTabella("SETTMERCEANAGR", "CONTA", "SETTORE MERCOLOGICO ANAGRAFICIC");
            this.CaricaTabella("SFRIDI", "CONTA", "SFRIDI MATERIALI");
            this.CaricaTabella("STC04_CAMPI_ACCESSIBILITA", "CONTA", "STRUMENTI COLLAUDO : CLASSI ACCESSIBILITA");
            this.CaricaTabella("TACAM00F", "X_RRNO", "CAUSALI MOVIMENTI DI MAGAZZINO");
            this.CaricaTabella("TAMAG00F", "X_RRNO", "LISTA MAGAZZINI");
            this.CaricaTabella("TAORN00F", "X_RRNO", "TIPI DOCUMENTO");
            this.CaricaTabella("TATRA00F", "X_RRNO", "CAUSALI DI TRASPORTO");
            this.CaricaTabella("TAUMS00F", "X_RRNO", "UNITA DI MISURA");
            this.CaricaTabella("TEMPI", "CONTA", "TEMPI CONSUNTIVI DI PRODUZIONE");
            this.CaricaTabella("TEMPICDL", "CONTA", "TEMPI CDL CONSUNTIVI DI PRODUZIONE");
            this.CaricaTabella("TIPOOPZIONI", "CONTA", "GTCOSTS :  TIPO OPZIONI");
            this.CaricaTabella("TIPOPAGAMENTO", "CONTA", "TIPI DI PAGAMENTO");
            this.CaricaTabella("TIPOTRANSAZIONI", "CONTA", "TIPOLOGIA DELLE TRANSAZIONI");
            this.CaricaTabella("TRA02_TIPODIMENSIONI", "CONTA", "IMBALLAGGI 2");
            this.CaricaTabella("TRANSAZIONI", "CONTA", "TRANSAZIONI");
            this.CaricaTabella("TRANSAZIONICDL", "CONTA", "TRANSAZIONI DEI CDL");
            this.CaricaTabella("TRANSAZIONIULTIME", "CONTA", "VISTA TRANSAZIONI ULTIME");
            this.CaricaTabella("UBICAZIONI", "CONTA", "UBICAZIONI");
            this.CaricaTabella("UTENTI", "CONTA", "UTENTI");
            this.CaricaTabella("VALUTE", "CONTA", "VALUTE");
            this.CaricaTabella("VALUTECAMBI", "CONTA", "VALUTE : CAMBI");
            this.CaricaTabella("VENDORRATING", "CONTA", "VENDOR RATING");
            this.CaricaTabella("VETTORI", "CONTA", "VETTORI");
            this.CaricaTabella("VOTIANAGRAFICI", "CONTA", "VOTI ANAGRAFICIC");
            // Last entry. Anything appended after it joins the end of the registry order.
            this.CaricaTabella("VOTINOMICAMPI", "CONTA", "VOTI NOMI");


        }

        /// <summary>
        /// Builds one registry entry from the arguments and the current default connection
        /// settings. Later changes to the my_* fields or to location do not update entries already
        /// added.
        /// </summary>
        public  void CaricaTabella(string nome, string contatore, string descrizione)
        {
            TabellaBralarex tabella = new TabellaBralarex();
            tabella.NomeTabella = nome;
            tabella.Descrizione = descrizione;
            tabella.NomeContatore = contatore;
            // Id 1 matches the DATABASE element whose settings fill the my_* fields, so every
            // fixed table belongs to that database.
            tabella.IdDatabase  = 1 ;
            tabella.DriveDatabase = my_driveDatabase;
            tabella.TipoDatabase = my_tipoDatabase;
            tabella.UtenteDatabase = my_utenteDatabase;
            tabella.NomeDatabase= my_nomeDatabase;
            tabella.PwdDatabase = my_pwdDatabase;
            tabella.NomeServer= my_nomeServer;

            // The copy is made at registration time, so location must be set before CaricaDatabase
            // for the fixed tables to share it.
            tabella.location = this.location;

            // Unlike the XML loop, no Remove is done first. Replacing an entry is left to the code
            // that runs after CaricaDatabase.
            DatabaseBralarex.Add(tabella);
        }

    }
}
