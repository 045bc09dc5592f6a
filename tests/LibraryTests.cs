/*
 * Exercises the library end to end through xUnit facts: license keys are issued and checked, text
 * is encrypted and turned into expiry codes and back, Italian number and string helpers are run,
 * and files and debug dumps are written and read back from disk. Each class builds its own
 * objects, and only FileTests keeps state, a scratch folder made by the constructor and removed by
 * Dispose. The assembly attribute runs the tests one at a time, so the culture switch and the
 * dumps written to the shared Documents folders never overlap with another test.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using Bralarex.TimeFunction.Port;
using ValtaVio.Funzioni;
using ValtaVio.Tabelle;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LicenseServerTests
    {
        /// <summary>
        /// xUnit makes a new class instance per fact, so each test gets a fresh server.
        /// </summary>
        private readonly BralarexLicenseServer server = new BralarexLicenseServer();

        [Fact]
        public void TheDemoKeyTheProgramAsksForIsValidOnThisMachine()
        {
            // Type 0 with 30 days and an empty machine name gives a demo key that ends 30 days
            // from today and is bound to this machine, as the asserts on dati[1] and dati[5] show.
            string key = server.DammiUnaLicenza("FiletM", 0, 0, 0, 30, "1_0_0_0", "", "");

            Assert.True(server.ControlloLicenza("FiletM", key, "1_0_0_0"));
            Assert.Equal("demo", server.DammiTipoLicenza(key));
            string[] dati = server.RecuperaDatiLicenza(key);
            // dati[1] holds the expiry as the text of the number SommaGiorni returns.
            Assert.Equal(new TimeClass().SommaGiorni(new TimeClass().MathDateNow(), 30).ToString(), dati[1]);
            Assert.Equal(Environment.MachineName, dati[5]);
        }

        [Fact]
        public void KeysThatAreExpiredOrForAnotherMachineApplicationOrVersionFail()
        {
            TimeClass tc = new TimeClass();
            // The end date is given as yesterday and the day count as 0, so this key has already
            // expired.
            string expired = server.DammiUnaLicenza("FiletM", tipoLIcenzaApp.demo, tc.SommaGiorni(tc.MathDateNow(), -1), 0, 0, "1_0_0_0", "", "");
            string otherMachine = server.DammiUnaLicenza("FiletM", tipoLIcenzaApp.demo, 0, 0, 30, "1_0_0_0", "another-machine", "");
            // The type passed as the text "demo" gives a key that checks the same way as the enum
            // value.
            string key = server.DammiUnaLicenza("FiletM", "demo", 0, 0, 30, "1_0_0_0", "", "");

            // Each rejected key differs from a good one in a single point: the date, the machine,
            // the application name or the version.
            Assert.False(server.ControlloLicenza("FiletM", expired, "1_0_0_0"));
            Assert.False(server.ControlloLicenza("FiletM", otherMachine, "1_0_0_0"));
            Assert.False(server.ControlloLicenza("BRAME", key, "1_0_0_0"));
            Assert.False(server.ControlloLicenza("FiletM", key, "2_0_0_0"));
            Assert.True(server.ControlloLicenza("FiletM", key, "1_0_0_0"));
        }

        [Fact]
        public void AFreeKeyIsNoValidKeyAndTextThatIsNoKeyGivesNoData()
        {
            // A FREE key still reports its type but never passes ControlloLicenza.
            string free = server.DammiUnaLicenza("FiletM", tipoLIcenzaApp.FREE, 0, 0, 30, "1_0_0_0", "", "");

            Assert.Equal("FREE", server.DammiTipoLicenza(free));
            Assert.False(server.ControlloLicenza("FiletM", free, "1_0_0_0"));
            // Text that is no key gives null instead of throwing.
            Assert.Null(server.RecuperaDatiLicenza("this is no key"));
            // For version 9_9_9_9 the call returns a message beginning with the application name
            // instead of a key.
            Assert.StartsWith("app FiletM", server.DammiUnaLicenza("FiletM", "demo", 0, 0, 30, "9_9_9_9", "", ""));
        }
    }

    public class CryptoAndExpiryCodeTests
    {
        [Fact]
        public void Cript3DESRoundTripsAndAnotherKeyDoesNotDecrypt()
        {
            const string testo = "d = D 6,350; p = 1,270";
            Assert.Equal(testo, Cript3DES.DecryptString(Cript3DES.EncryptData(testo)));
            // the static class takes its passphrase from the settings, not the one built into the code
            Assert.NotEqual(new Cript3DES_2().EncryptData(testo), Cript3DES.EncryptData(testo));

            // Chiave must be set before EncryptData, and the same value must be set again to
            // decrypt.
            Cript3DES_2 cripto = new Cript3DES_2();
            cripto.Chiave = "prima";
            string cifrato = cripto.EncryptData(testo);
            Assert.Equal(testo, cripto.DecryptString(cifrato));

            Cript3DES_2 altro = new Cript3DES_2();
            altro.Chiave = "seconda";
            string decifrato;
            // A wrong key may throw CryptographicException or may return other text, so both
            // outcomes are turned into a value that is not the original.
            try
            {
                decifrato = altro.DecryptString(cifrato);
            }
            catch (CryptographicException)
            {
                decifrato = null;
            }
            Assert.NotEqual(testo, decifrato);
        }

        [Fact]
        public void EveryExpiryCodeGivesBackItsDateAndTheWrongPasswordGivesNone()
        {
            // Each pair joins a code maker with the reader for the same variant, so one loop
            // covers all seven formats.
            var coppie = new Tuple<Func<string, int, string>, Func<string, string, int>>[]
            {
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodice, CeckDataFineValidita.CreaData),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodiceP22, CeckDataFineValidita.CreaDataP22),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodiceP20, CeckDataFineValidita.CreaDataP20),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodiceCRM, CeckDataFineValidita.CreaDataCRM),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodiceQLTY, CeckDataFineValidita.CreaDataQLTY),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodicePROD, CeckDataFineValidita.CreaDataPROD),
                Tuple.Create<Func<string, int, string>, Func<string, string, int>>(CeckDataFineValidita.CreaCodiceM20, CeckDataFineValidita.CreaDataM20),
            };
            foreach (var coppia in coppie)
            {
                // Dates are yyyyMMdd integers, and the second one checks that a later year also
                // survives the round trip.
                foreach (int data in new[] { 20261214, 20390731 })
                {
                    Assert.Equal(data, coppia.Item2("gilgamesh", coppia.Item1("gilgamesh", data)));
                }
                // A wrong password at creation gives an empty code.
                Assert.Equal("", coppia.Item1("wrong", 20261214));
                // A wrong password at reading gives 20000000 instead of the date.
                Assert.Equal(20000000, coppia.Item2("wrong", coppia.Item1("gilgamesh", 20261214)));
            }
        }
    }

    public class HelperTests
    {
        [Fact]
        public void FunzioniStringaFormatsItalianNumbers()
        {
            // The culture is set to it-IT so the separators are dot for thousands and comma for
            // decimals; finally puts the previous culture back even when an assert fails.
            CultureInfo prima = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                FunzioniStringa f = new FunzioniStringa();
                // Thousands get a dot and the single decimal is kept without padding.
                Assert.Equal("2.563,5", f.StringaValutaPuntoInteri(2563.5));
                Assert.Equal("1.234.567", f.StringaValutaPuntoInteri("1234567"));
                Assert.Equal("-123", f.StringaValutaPuntoInteri(-123));
                // The second argument pads the decimals, so 2.5 becomes "2,50" and "7" becomes
                // "7,00".
                Assert.Equal("2,50", f.StringaValutaZeriDecimali(2.5, 2));
                Assert.Equal("7,00", f.StringaValutaZeriDecimali("7", 2));
                // The number is taken out of text that carries a prefix.
                Assert.Equal(12.34, f.DammiUnNumeroDecimale("EUR 12,34", 2));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = prima;
            }
        }

        [Fact]
        public void FunzioniStringaCutsPadsAndCounts()
        {
            FunzioniStringa f = new FunzioniStringa();
            // Both asserts fit a reading of block width 2 and block index: block 1 starts at 2 and
            // gives "cd", while block 3 starts at 6 where only "g" is left.
            Assert.Equal("cd", f.SottoStringa("abcdef", 2, 1));
            Assert.Equal("g", f.SottoStringa("abcdefg", 2, 3));
            Assert.Equal("ab", f.EliminaSpazi(" a b "));
            Assert.Equal("ab--", f.RimpieStringaDestra("ab", 4, '-'));
            Assert.Equal("00ab", f.RimpieStringaSinistra("ab", 4, '0'));
            // A string of only blanks is replaced whole by the fill character.
            Assert.Equal("***", f.RimpieStringaVuota("  ", 3, '*'));
            Assert.Equal("XYcdef", f.SostituisciStringaInStringa("abcdef", "XY", 0));
            Assert.Equal("abXYef", f.SostituisciStringaInStringa("abcdef", "XY", 2));
            Assert.True(f.SoloQuelCarattereInStringa("000", '0'));
            // An empty string counts as false, not as made only of that character.
            Assert.False(f.SoloQuelCarattereInStringa("", '0'));
            // The pieces are counted, not the separators: two semicolons give 3.
            Assert.Equal(3, f.ContaStringInStringa("a;b;c", ";"));
            Assert.Equal(9, f.LunghezzaMax(new[] { 3, 9, 4 }));
            // The int array gives its largest value, 9, while this float array gives 3.
            Assert.Equal(3, f.LunghezzaMax(new float[] { 1.2f, 2.5f }));
            Assert.Equal("riga1" + Environment.NewLine + "riga2", f.StampaTestoHTML("riga1<BR>riga2"));
            // With a width of 3, each line is also cut, so "abcde" becomes "abc" and "de".
            Assert.Equal("abc" + Environment.NewLine + "de" + Environment.NewLine + "f", f.StampaTestoHTML("abcde<BR>f", 3));
        }

        [Fact]
        public void NumberHelpersRoundAndConvert()
        {
            Assert.Equal(3.14, MathMec.Round(3.14159, 2));
            // A value below half of the last kept digit rounds to 0.
            Assert.Equal(0, MathMec.Round(0.001, 2));
            Assert.Equal(5, MathMec.Round(5.0, 2));
            Assert.Equal(Math.PI, MathMec.Converter_Da_Gradi_A_Radianti(180));

            ConversioniNumeri c = new ConversioniNumeri();
            // Double and decimal inputs both round to three decimals; the text "1.2" gives 0.
            Assert.Equal(1.235, c.ExpValore(1.23456));
            Assert.Equal(1.235, c.ExpValore(1.23456m));
            Assert.Equal(0, c.ExpValore("1.2"));
            Assert.Equal(2.5m, c.ExpValoreDEC(2.5));
            // An int passed to ExpValoreDEC gives 0m, not its value.
            Assert.Equal(0m, c.ExpValoreDEC(1));
        }

        [Fact]
        public void VersionsRandomStringsRegexAndNames()
        {
            VersioneBralarex v = new VersioneBralarex();
            Assert.True(v.IsToUpdate("1.0.1.0", "1.0.0.9"));
            Assert.False(v.IsToUpdate("1.0.0.0", "1.0.0.0"));
            Assert.False(v.IsToUpdate("1.0.0.0", "2.0.0.0"));
            // An empty current version always calls for an update.
            Assert.True(v.IsToUpdate("1.0.0", ""));
            // Fields that are not given are filled with -1.
            Assert.Equal(new[] { 1, 2, -1, -1 }, v.ReadVersion("1.2"));

            // True gives lowercase letters, false gives uppercase.
            Assert.Matches("^[a-z]{6}$", new RandomString().GetRandomString(6, true));
            Assert.Matches("^[A-Z]{3}$", new RandomString().GetRandomString(3, false));

            Regex orario = new Regex(RegxBralarex.RegxOrarioMatematico());
            // Times are written as HHMM without a colon; a single "0" is accepted and 2460 is
            // refused.
            Assert.Matches(orario, "2359");
            Assert.Matches(orario, "0");
            Assert.DoesNotMatch(orario, "2460");

            Assert.Equal("a_b_c", SostituzioniStringhe.NomeFile(@"a\b/c"));

            // Descrizione falls back to "Minimo-Massimo" while it is unset, and again after being
            // set to null.
            ValoreBetweenInteri intervallo = new ValoreBetweenInteri { Minimo = 1, Massimo = 5 };
            Assert.Equal("1-5", intervallo.Descrizione);
            intervallo.Descrizione = "da uno a cinque";
            Assert.Equal("da uno a cinque", intervallo.Descrizione);
            intervallo.Descrizione = null;
            Assert.Equal("1-5", intervallo.Descrizione);
        }
    }

    public class FileTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test instance in its own folder under the system temp
        /// path.
        /// </summary>
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "valtavio-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(cartella);
        }

        public void Dispose()
        {
            // Recursive delete also removes the files the tests left behind.
            Directory.Delete(cartella, true);
        }

        [Fact]
        public void FilesAreWrittenAppendedAndRead()
        {
            string primo = Path.Combine(cartella, "primo.txt");
            string secondo = Path.Combine(cartella, "secondo.txt");
            new CreaScriviFile(primo, "riga 1\nriga 2");
            new CreaScriviFile(secondo, "vecchio");
            // Writing to the same path replaces "vecchio", and AppendFile then adds the first file
            // after "riga 0".
            new CreaScriviFile(secondo, "riga 0\n");
            new AppendFile(primo, secondo);

            Assert.Equal("riga 0\nriga 1\nriga 2\n", new LeggiFile(secondo).Leggi());
            string mancante = Path.Combine(cartella, "mancante.txt");
            // A missing file gives this error text instead of an exception.
            Assert.Equal("ERRORE " + mancante + " non trovato .", new LeggiFile(mancante).Leggi());
        }

        [Fact]
        public void DebugDumpsLandInTheDocumentsAndBralarexTempFolders()
        {
            string documenti = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string temp = Path.Combine(documenti, "Bralarex", "Temp");
            // The dumps write into this folder, so it is created first.
            Directory.CreateDirectory(temp);
            string nome = "dump" + Guid.NewGuid().ToString("N");
            DataTable t = new DataTable("RIGHE");
            t.Columns.Add("CODICE");
            t.Columns.Add("VALORE");
            t.Rows.Add("M6", "1,000");

            // DebugUser writes XML to Documents, the table overload writes XML to the Temp folder,
            // and the row overload writes one "column;value" line per column to a .txt file there.
            DebugBralarex.DebugUser(t, nome);
            DebugBralarex.DebugUserBralarex(t, nome);
            DebugBralarex.DebugUserBralarex(t.Rows[0], nome);

            string[] files = { Path.Combine(documenti, nome + ".xml"), Path.Combine(temp, nome + ".xml"), Path.Combine(temp, nome + ".txt") };
            try
            {
                DataSet letto = new DataSet();
                letto.ReadXml(files[0]);
                Assert.Equal("M6", letto.Tables["RIGHE"].Rows[0]["CODICE"]);
                letto = new DataSet();
                letto.ReadXml(files[1]);
                Assert.Equal("1,000", letto.Tables["RIGHE"].Rows[0]["VALORE"]);
                Assert.Equal("CODICE;M6" + Environment.NewLine + "VALORE;1,000" + Environment.NewLine, File.ReadAllText(files[2]));
            }
            finally
            {
                // The dumps go to the user's real folders, so they are deleted even when an assert
                // fails; File.Delete does not throw for a file that is missing.
                foreach (string f in files)
                {
                    File.Delete(f);
                }
            }
        }
    }
}
