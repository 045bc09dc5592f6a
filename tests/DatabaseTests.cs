/*
 * Integration tests that run against a live MariaDB. The base class runs parameterized statements
 * and builds small key/value tables. RecordAziendaTests writes a company folder with ditte.xml and
 * an optional tabelle.xml, then loads RecordAzienda from it. TabellaBralarexTests seeds an
 * ARTICOLI table and checks reads, writes and how failures are reported. xUnit creates a new
 * instance for every test, so each constructor rebuilds its tables and every test starts from the
 * same rows.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using ValtaVio.Tabelle;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs against the MariaDB stand-in that stubs/mariadb.sh starts (database, user and password bralarex).
    /// </summary>
    public abstract class MariaDbTest
    {
        protected const string Server = "127.0.0.1";
        protected const string Database = "bralarex";

        protected static void Esegui(string sql, params object[] valori)
        {
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Database=bralarex;User ID=bralarex;Password=bralarex"))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < valori.Length; i++)
                {
                    // Values bind in order as @p0, @p1 and so on, so the SQL has to use those
                    // names.
                    cmd.Parameters.AddWithValue("@p" + i, valori[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        protected static void CreaAmbiente(string nome, string chiave, string valore)
        {
            // Identifiers can't be parameters, so the table name is concatenated; dropping first
            // means the table holds exactly one row, CONTA 1, after each call.
            Esegui("DROP TABLE IF EXISTS " + nome);
            Esegui("CREATE TABLE " + nome + " (CONTA INT PRIMARY KEY, CHIAVE VARCHAR(50), VALORE VARCHAR(50))");
            Esegui("INSERT INTO " + nome + " VALUES (1, @p0, @p1)", chiave, valore);
        }
    }

    public class RecordAziendaTests : MariaDbTest, IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, which Dispose removes.
        /// </summary>
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "azienda-" + Guid.NewGuid().ToString("N"));
        private const string Mysql = "<DATABASE id=\"1\" drive=\"MYSQL\" tipo=\"MYSQL\" utente=\"bralarex\" pwd=\"bralarex\" server=\"127.0.0.1\">bralarex</DATABASE>";

        public RecordAziendaTests()
        {
            Directory.CreateDirectory(Path.Combine(cartella, "data", "ambiente"));
            // These are the three tables the company is expected to read into AmbienteHash,
            // AmbienteDecimaliHash and AmbienteP22Hash.
            CreaAmbiente("AMBIENTE", "LINGUA", "it");
            CreaAmbiente("AMBIENTEDECIMALI", "DECIMALI", "3");
            CreaAmbiente("P22_AMBIENTE", "P22", "si");
        }

        public void Dispose()
        {
            Directory.Delete(cartella, true);
        }

        private RecordAzienda Carica(string databases, string tabelle)
        {
            // Writes one DITTA named ACME holding the given DATABASES markup. tabelle.xml is
            // written only when tabelle is given, and Codice is set to the same name before the
            // folder is read.
            File.WriteAllText(Path.Combine(cartella, "data", "ambiente", "ditte.xml"), "<DITTE><DITTA id=\"1\" nome=\"ACME\">" + databases + "</DITTA></DITTE>");
            if (tabelle != null)
            {
                File.WriteAllText(Path.Combine(cartella, "data", "ambiente", "tabelle.xml"), "<DITTE><DITTA nome=\"ACME\">" + tabelle + "</DITTA></DITTE>");
            }
            RecordAzienda azienda = new RecordAzienda();
            azienda.Codice = "ACME";
            azienda.ImpostazioneInizialiLocali(cartella);
            return azienda;
        }

        [Fact]
        public void DefaultTablesLandOnDatabaseOneAndTheMapsAreReadFromMariaDb()
        {
            RecordAzienda azienda = Carica("<DATABASES>" + Mysql + "</DATABASES>", null);

            // With no tabelle.xml, ANART00F is expected on database 1 with counter X_RRNO, and the
            // maps come from the rows the constructor seeded.
            TabellaBralarex articoli = new TabellaDatabase(azienda.DatabaseBralarex, "ANART00F").DatiTabella;
            Assert.Equal("MYSQL", articoli.DriveDatabase);
            Assert.Equal("bralarex", articoli.NomeDatabase);
            Assert.Equal("X_RRNO", articoli.NomeContatore);
            Assert.Equal(1, articoli.IdDatabase);
            Assert.Equal("it", azienda.AmbienteHash["LINGUA"]);
            Assert.Equal("3", azienda.AmbienteDecimaliHash["DECIMALI"]);
            Assert.Equal("si", azienda.AmbienteP22Hash["P22"]);
        }

        [Fact]
        public void ATableListedInTabelleIsRegisteredOnItsOwnDatabaseAndReadFromTheXmlDrive()
        {
            string cartellaXml = Path.Combine(cartella, "xmldb");
            Directory.CreateDirectory(cartellaXml);
            DataTable ambiente = new DataTable("AMBIENTE");
            ambiente.Columns.Add("CHIAVE");
            ambiente.Columns.Add("VALORE");
            ambiente.Rows.Add("LINGUA", "en");
            DataSet ds = new DataSet("AMBIENTE");
            ds.Tables.Add(ambiente);
            // Writes one row, LINGUA = en, to AMBIENTE.xml inside the folder, the layout
            // GetDataSet(nomeTabella, leggiSchema) reads; en differs from the MariaDB value, so
            // the assertions can tell which source was read.
            ds.WriteXml(Path.Combine(cartellaXml, "AMBIENTE.xml"));

            // Database 2 uses the XML drive with the folder as its text, and tabelle.xml moves
            // only AMBIENTE there, with counter CONTA and the element text as its description.
            RecordAzienda azienda = Carica(
                "<DATABASES>" + Mysql + "<DATABASE id=\"2\" drive=\"XML\" tipo=\"XML\" utente=\"\" pwd=\"\" server=\"\">" + cartellaXml + "</DATABASE></DATABASES>",
                "<TABELLA nome=\"AMBIENTE\" contatore=\"CONTA\" iddatabase=\"2\">AMBIENTE IN XML</TABELLA>");

            TabellaBralarex tabella = new TabellaDatabase(azienda.DatabaseBralarex, "AMBIENTE").DatiTabella;
            Assert.Equal("XML", tabella.DriveDatabase);
            Assert.Equal(2, tabella.IdDatabase);
            Assert.Equal("AMBIENTE IN XML", tabella.Descrizione);
            Assert.Equal("en", azienda.AmbienteHash["LINGUA"]);
            Assert.Equal("MYSQL", new TabellaDatabase(azienda.DatabaseBralarex, "AMBIENTEDECIMALI").DatiTabella.DriveDatabase);
            Assert.Equal("3", azienda.AmbienteDecimaliHash["DECIMALI"]);
        }

        [Fact]
        public void WithoutDatabasesTheTablesFallBackToSqlServer()
        {
            // With no DATABASES element at all, the table is expected on SQL Server with user sa,
            // and no environment map is loaded.
            RecordAzienda azienda = Carica("", null);

            TabellaBralarex tabella = new TabellaDatabase(azienda.DatabaseBralarex, "AMBIENTE").DatiTabella;
            Assert.Equal("SQLSERVER", tabella.DriveDatabase);
            Assert.Equal("sa", tabella.UtenteDatabase);
            Assert.Equal("SQLSERVER", tabella.Provider());
            Assert.Null(azienda.AmbienteHash);
        }

        [Fact]
        public void ACompanyBuiltByNameReadsTheWorkingFolderAndShowsAMissingFile()
        {
            Carica("<DATABASES>" + Mysql + "</DATABASES>", null);
            string prima = Directory.GetCurrentDirectory();
            // The name-only constructor is expected to read from the current directory, which is
            // process-wide, so finally restores it.
            Directory.SetCurrentDirectory(cartella);
            try
            {
                // OK answers any modal window; none should appear while ditte.xml exists, and
                // exactly one once it is deleted.
                using (Risponditore risponditore = new Risponditore(DialogResult.OK))
                {
                    Assert.Equal("it", new RecordAzienda("ACME").AmbienteHash["LINGUA"]);
                    Assert.Equal(0, risponditore.Messaggi);

                    File.Delete(Path.Combine(cartella, "data", "ambiente", "ditte.xml"));
                    new RecordAzienda("ACME");
                    Assert.Equal(1, risponditore.Messaggi);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(prima);
            }
        }

        [Fact]
        public void TheConstructorWithConnectionDataRegistersEveryTableOnIt()
        {
            // Every table is expected on the given connection with location 1; no environment map
            // is loaded with this constructor.
            RecordAzienda azienda = new RecordAzienda("MYSQL", "MYSQL", "bralarex", Database, "bralarex", Server, 1, "");

            TabellaBralarex tabella = new TabellaDatabase(azienda.DatabaseBralarex, "AMBIENTE").DatiTabella;
            Assert.Equal(1, tabella.location);
            Assert.True(tabella.ConnessioneOK());
            Assert.Equal("it", tabella.TuttiRecordHash("CHIAVE", "VALORE")["LINGUA"]);
            Assert.Null(azienda.AmbienteHash);
        }
    }

    public class TabellaBralarexTests : MariaDbTest
    {
        private readonly TabellaBralarex articoli;

        public TabellaBralarexTests()
        {
            Esegui("DROP TABLE IF EXISTS ARTICOLI");
            // Three rows with prices 0.5, 1.0 and 0; row 3's description is a single space.
            Esegui("CREATE TABLE ARTICOLI (CONTA INT PRIMARY KEY, CODICE VARCHAR(20), DESCRIZIONE VARCHAR(50), PREZZO DOUBLE)");
            string insert = "INSERT INTO ARTICOLI VALUES (@p0, @p1, @p2, @p3)";
            Esegui(insert, 1, "M6", "VITE M6", 0.5);
            Esegui(insert, 2, "M8", "VITE M8", 1.0);
            Esegui(insert, 3, "M10", " ", 0);
            articoli = new TabellaBralarex("ARTICOLI", "ARTICOLI", "CONTA", "MYSQL", 1, "MYSQL", "bralarex", Database, 1, "bralarex", Server);
        }

        [Fact]
        public void ReadsCountsAndSums()
        {
            Assert.Equal("VITE M8", articoli.TuttiRecordHash("CODICE", "DESCRIZIONE")["M8"]);
            // Worked values: the two conditions keep rows 1 and 2, so they combine as AND. The sum
            // is 0.5 + 1.0 + 0 = 1.5, or 1.0 + 0 for CONTA > 1. 0.75 is (0.5 + 1.0) / 2, the mean
            // of the two nonzero prices, not 1.5 / 3. The last counter is 3.
            Assert.Equal(3, articoli.ContaRecord());
            Assert.Equal(2, articoli.ContaRecord(new[] { "PREZZO > 0", "CODICE LIKE 'M%'" }));
            Assert.Equal(3, articoli.UltimoContatore());
            Assert.Equal(1.5, articoli.Somma("PREZZO", new[] { "" }));
            Assert.Equal(1.0, articoli.Somma("PREZZO", new[] { "CONTA > 1" }));
            Assert.Equal(0.75, articoli.MediaDouble("PREZZO"));
            Assert.True(articoli.ControllaRecord(new[] { "CODICE = 'M6'" }));
            Assert.False(articoli.ControllaRecord(new[] { "CODICE = 'M99'" }));
            Assert.Equal("VITE M6", articoli.ControllaCampo(new[] { "CONTA = 1" }, "DESCRIZIONE"));
            // A condition that matches no row yields an empty string rather than an exception.
            Assert.Equal("", articoli.ControllaCampo(new[] { "CONTA = 99" }, "DESCRIZIONE"));
        }

        [Fact]
        public void UpdatesNullsAndDeletes()
        {
            // The value holds a double quote and an apostrophe, and the next assertion shows it is
            // stored unchanged.
            Assert.True(articoli.UpdateCampo(1, "DESCRIZIONE", "VITE 1/4\" d'acciaio"));
            Assert.Equal("VITE 1/4\" d'acciaio", articoli.ControllaCampo(new[] { "CONTA = 1" }, "DESCRIZIONE"));
            Assert.True(articoli.UpdateCampo(2, "PREZZO", 2));
            // Row 2 becomes 2, so 0.5 + 2 + 0 = 2.5.
            Assert.Equal(2.5, articoli.Somma("PREZZO", new[] { "" }));
            CultureInfo prima = Thread.CurrentThread.CurrentCulture;
            // Under it-IT a double formats as "1,5"; the later sum 0.5 + 1.5 + 0 = 2.0 shows 1.5
            // is still stored. The culture belongs to the thread, so finally restores it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                Assert.True(articoli.UpdateCampo(2, "PREZZO", 1.5));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = prima;
            }
            Assert.Equal(2.0, articoli.Somma("PREZZO", new[] { "" }));

            Assert.True(articoli.AggiornaCampoANull("DESCRIZIONE", true));
            // Exactly one NULL results: row 3, whose description was a single space.
            Assert.Equal(1, articoli.ContaRecord(new[] { "DESCRIZIONE IS NULL" }));

            // Deleting row 3 by counter, then M8 by condition, leaves only M6; deleting everything
            // leaves an empty table whose last counter reads 0.
            Assert.True(articoli.DeleteAllRecord(3));
            Assert.True(articoli.DeleteAllRecord(new[] { "CODICE = 'M8'" }));
            Assert.Equal("M6", articoli.ControllaCampo(new[] { "CONTA > 0" }, "CODICE"));
            Assert.True(articoli.DeleteAllRecord());
            Assert.Equal(0, articoli.UltimoContatore());
        }

        [Fact]
        public void BadSqlAndABadConnectionAreReportedAsFalse()
        {
            Assert.True(articoli.ConnessioneOK());
            // A bad column, or a batch whose second statement isn't SQL, gives false; the count
            // still at 3 shows the batch's DELETE was not kept.
            Assert.False(articoli.EseguiComandi("UPDATE ARTICOLI SET NONESISTE = 1"));
            Assert.False(articoli.EseguiComandi(new[] { "DELETE FROM ARTICOLI", "NOT SQL" }));
            Assert.Equal(3, articoli.ContaRecord());

            // With a wrong password the connection check fails, and ContaRecord returns 0 instead
            // of throwing.
            articoli.PwdDatabase = "wrong";
            Assert.False(articoli.ConnessioneOK());
            Assert.Equal(0, articoli.ContaRecord());
        }
    }
}
