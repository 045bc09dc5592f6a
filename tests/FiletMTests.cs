/*
 * Drives FiletM's window, Form3, as a user would, reaching its private controls through reflection
 * and checking results on screen, on disk and in Azure table storage. The base class publishes the
 * server version before each test, starts and disposes the form, pumps the WinForms message loop
 * while polling, and reads the saved licence key. Risponditore answers modal windows on a timer.
 * Window tests check drawn values by sampling pixels, licence tests type keys and read the file
 * back, and Azure tests watch the usage row and the update download.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bralarex.TimeFunction.Port;
using Dorrovel.Azure;
using FiletorM;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using ValtaVio.Funzioni;
using ValtaVio.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts FiletM's window as Program does, under Xvfb, against the Azurite stand-in (stubs/azure.sh).
    /// </summary>
    public abstract class FiletMTest : IDisposable
    {
        /// <summary>
        /// This is the shared machine folder holding the licence file and the tables file; the
        /// tests that change it put it back.
        /// </summary>
        protected static readonly string CartellaDati = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Bralarex", "FiletM", "data");
        protected static readonly string FileLicenze = Path.Combine(CartellaDati, "lic_FiletM.xml");
        protected Form3 form;

        protected FiletMTest()
        {
            // Work posted to this thread's context then runs through the WinForms message loop,
            // which Application.DoEvents pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Publishing the same version the program reports means no update is offered unless a
            // test publishes a higher one.
            Pubblica("1.0.0.0");
        }

        public void Dispose()
        {
            // A test may already have closed or disposed the form.
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }

        protected Form3 Avvia()
        {
            form = new Form3();
            form.Show();
            // Runs the messages queued by showing the form before the test inspects it.
            Application.DoEvents();
            return form;
        }

        protected static T Campo<T>(object oggetto, string nome)
        {
            // Reads a private instance field by its declared name; a wrong name leaves GetField
            // returning null, which throws, and a wrong type fails the cast.
            return (T)oggetto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oggetto);
        }

        /// <summary>
        /// The key lic_FiletM.xml holds for FiletM 1_0_0_0.
        /// </summary>
        protected static string ChiaveSalvata()
        {
            // Selects the Application element for FiletM version 1_0_0_0 under Licenses and
            // returns its text.
            return new XmlBralarex(FileLicenze).CercaNodoXPath("/Licenses/Application[@name='FiletM'][@version='1_0_0_0']").InnerText;
        }

        /// <summary>
        /// Opens the licence page with its toolbar button.
        /// </summary>
        protected PanelLIcenza PaginaLicenza()
        {
            Campo<ToolStripButton>(form, "toolStripButtonLicenzse").PerformClick();
            return Campo<PanelLIcenza>(form, "panelLIcenza1");
        }

        protected static CloudTable Tabella(string nome)
        {
            CloudTable tabella = CloudStorageAccount.Parse(ConfigurationManager.AppSettings["StorageConnectionString"]).CreateCloudTableClient().GetTableReference(nome);
            // The account comes from the StorageConnectionString app setting; creating the table
            // when missing lets tests run against an empty emulator.
            tabella.CreateIfNotExists();
            return tabella;
        }

        protected static void Pubblica(string versione)
        {
            // Inserts or overwrites the FiletM row, so repeated calls keep a single published
            // version.
            Tabella("BralarexSoftware").Execute(TableOperation.InsertOrReplace(new BralarexSoftware("FiletM") { Versione = versione }));
        }

        protected static bool Attendi(Func<bool> condizione, int secondi = 30)
        {
            // Polls every 50 ms while pumping messages, until the condition holds or secondi pass
            // (30 by default). It then checks once more, so a condition met at the deadline still
            // counts.
            DateTime fine = DateTime.Now.AddSeconds(secondi);
            while (!condizione() && DateTime.Now < fine)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condizione();
        }
    }

    /// <summary>
    /// Answers the modal windows (message boxes) that open while it lives: the first with the first answer, and so on; the last repeats.
    /// </summary>
    public sealed class Risponditore : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread and only while messages are pumped, including
        /// inside a modal window's own loop, which is what lets it answer a box that blocks the
        /// test.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };

        public int Messaggi { get; private set; }

        public Risponditore(params DialogResult[] risposte)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Setting DialogResult closes the modal form. Messaggi counts the answers and
                    // picks the next one, clamped to the last: with Yes, OK, the first form gets
                    // Yes and every later one OK.
                    f.DialogResult = risposte[Math.Min(Messaggi++, risposte.Length - 1)];
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stopping the timer ends the answering; Messaggi keeps its count.
            timer.Stop();
        }
    }

    public class FiletMWindowTests : FiletMTest
    {
        /// <summary>
        /// True when text is drawn (dark pixels) in the small area right of the point where Form3 writes a value.
        /// </summary>
        private static bool Scritto(Image immagine, int x, int y)
        {
            // Scans a 30 by 12 pixel box starting 2 pixels below y for any pixel with red under
            // 100; a box reaching outside the image throws.
            Bitmap bm = new Bitmap(immagine);
            for (int i = x; i < x + 30; i++)
            {
                for (int j = y + 2; j < y + 14; j++)
                {
                    if (bm.GetPixel(i, j).R < 100)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static void AssertScritto(Image immagine, params int[] punti)
        {
            // punti holds x, y pairs, so its length has to be even.
            for (int i = 0; i < punti.Length; i += 2)
            {
                Assert.True(Scritto(immagine, punti[i], punti[i + 1]), "nothing drawn at " + punti[i] + "," + punti[i + 1]);
            }
        }

        [Fact]
        public void FirstStartIssuesTheDemoKeyAndLoadsTheEncryptedTables()
        {
            // the machine's own licence and tables are put aside for the first start, and put back after
            string daParte = CartellaDati + ".test";
            // The restore in finally runs only when a folder was moved aside.
            if (Directory.Exists(CartellaDati))
            {
                Directory.Move(CartellaDati, daParte);
            }
            try
            {
                // Only constructing the form, without showing it, is expected to issue the key and
                // write the tables.
                form = new Form3();

                string chiave = ChiaveSalvata();
                BralarexLicenseServer server = new BralarexLicenseServer();
                Assert.True(server.ControlloLicenza("FiletM", chiave, "1_0_0_0"));
                Assert.Equal("demo", server.DammiTipoLicenza(chiave));

                // The file should not contain the plain thread code, while the loaded DataSet
                // does.
                string db = File.ReadAllText(Path.Combine(CartellaDati, "filetordb_01.xml"));
                Assert.DoesNotContain("UNC 1/4", db);
                DataSet dst = Campo<DataSet>(form, "dst");
                Assert.Equal(13, dst.Tables["COMBOALTO"].Rows.Count);
                Assert.Equal("UNC", dst.Tables["COMBOALTO"].Select("CODE_ALTO = 'UNC 1/4'")[0]["TIPO"]);
                // The decimal commas are part of the stored strings, as in "8,8".
                Assert.Equal("8,8", dst.Tables["DATIBASSI"].Select("CODE_BASSO = 'M10x1,25'")[0]["C09"]);

                // a tables file whose COMBOALTO has no TIPO is written again and read once
                DataSet rotto = new DataSet();
                rotto.Tables.Add("COMBOALTO").Columns.Add("CODE_ALTO");
                rotto.Tables[0].Rows.Add("x");
                // WriteSchema stores a COMBOALTO with only CODE_ALTO, so the next Form3 has to
                // rebuild the file for TIPO to be found again.
                rotto.WriteXml(Path.Combine(CartellaDati, "filetordb_01.xml"), XmlWriteMode.WriteSchema);
                form.Dispose();
                form = new Form3();
                Assert.Equal("UNC", Campo<DataSet>(form, "dst").Tables["COMBOALTO"].Select("CODE_ALTO = 'UNC 1/4'")[0]["TIPO"]);
            }
            finally
            {
                if (Directory.Exists(daParte))
                {
                    Directory.Delete(CartellaDati, true);
                    Directory.Move(daParte, CartellaDati);
                }
            }
        }

        [Fact]
        public void UntickingAFamilyTakesItsThreadsOutOfTheUpperList()
        {
            Avvia();
            ComboBox alto = Campo<ComboBox>(form, "comboBox1");
            // Worked numbers: 13 codes, then 9 after unticking both boxes, so the two families
            // hold 4. Re-ticking UNC gives 11, so UNC holds 2 and the other family 2.
            Assert.Equal(13, alto.Items.Count);

            Campo<CheckBox>(form, "checkBoxUNC").Checked = false;
            Campo<CheckBox>(form, "checkBoxWW").Checked = false;
            // The items are DataRowView objects, so the list is bound to a DataView, and the codes
            // come from CODE_ALTO.
            string[] codici = alto.Items.Cast<DataRowView>().Select(r => r["CODE_ALTO"].ToString()).ToArray();
            Assert.Equal(9, codici.Length);
            Assert.DoesNotContain("UNC 1/4", codici);
            Assert.DoesNotContain("W 1/2", codici);
            Assert.Contains("UNF 1/4", codici);

            Campo<CheckBox>(form, "checkBoxUNC").Checked = true;
            Assert.Equal(11, alto.Items.Count);

            // without a usable licence no tables are loaded, and a box does nothing
            typeof(Form3).GetField("dst", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, null);
            Campo<CheckBox>(form, "checkBoxUNC").Checked = false;
            Assert.Equal(11, alto.Items.Count);
        }

        [Fact]
        public void PickingAnUpperThreadDrawsItsValues()
        {
            Avvia();
            PictureBox disegno = Campo<PictureBox>(form, "pictureBoxSinistra");

            // The picture is expected to change on each selection, as the NotSame check below
            // confirms.
            Campo<ComboBox>(form, "comboBox1").SelectedValue = "UNC 1/4";
            Image unc = disegno.Image;
            // title, threads per inch, tap drill, flank angle, h3, H1, D1, r
            AssertScritto(unc, 400, 10, 400, 40, 500, 40, 430, 100, 30, 100, 570, 130, 570, 220, 460, 220);

            Campo<ComboBox>(form, "comboBox1").SelectedValue = "G 1/2";
            Assert.NotSame(unc, disegno.Image);
            // G 1/2 also draws a value at the threads-per-inch spot.
            Assert.True(Scritto(disegno.Image, 400, 40));
        }

        [Fact]
        public void PickingALowerThreadDrawsItsValues()
        {
            Avvia();
            PictureBox disegno = Campo<PictureBox>(form, "pictureBoxSinistra");

            Campo<ComboBox>(form, "comboBox2").SelectedValue = "M8";
            Image m8 = disegno.Image;
            // title, p, tap drill, flank angle, r; no threads per inch
            AssertScritto(m8, 400, 10, 270, 40, 500, 40, 430, 100, 460, 220);
            // Nothing at 400, 40: lower threads have no threads-per-inch value.
            Assert.False(Scritto(m8, 400, 40));
        }

        [Fact]
        public void TheLicencePageShowsTheKeyAndChecksTypedText()
        {
            Avvia();
            PanelLIcenza pagina = PaginaLicenza();
            Label riepilogo = Campo<Label>(pagina, "labelRiepilogo");
            RichTextBox chiave = Campo<RichTextBox>(pagina, "txtLicenza");

            Assert.True(pagina.Visible);
            Assert.Equal("FiletM", Campo<TextBox>(pagina, "txtSosftware").Text);
            Assert.Equal("1_0_0_0", Campo<TextBox>(pagina, "txtVersione").Text);
            TimeClass tc = new TimeClass();
            // Element 1 of the licence data is expected to be the expiry as a yyyyMMdd integer,
            // not earlier than today.
            int scadenza = Convert.ToInt32(new BralarexLicenseServer().RecuperaDatiLicenza(chiave.Text)[1]);
            Assert.True(scadenza >= tc.MathDateNow());
            // The summary ends with the expiry as a long date in the current culture.
            Assert.EndsWith(tc.DammiDateTime(scadenza).ToLongDateString(), riepilogo.Text);

            chiave.Text = "this is no key";
            // Changing the text updates the summary at once; unreadable text shows Vocabolario's
            // "no data".
            Assert.Contains("no data", riepilogo.Text);

            // A demo key that expired yesterday makes the summary report expiry.
            chiave.Text = new BralarexLicenseServer().DammiUnaLicenza("FiletM", tipoLIcenzaApp.demo, tc.SommaGiorni(tc.MathDateNow(), -1), 0, 0, "1_0_0_0", "", "");
            Assert.Contains("expired", riepilogo.Text);
        }

        [Fact]
        public void AValidKeyTypedOnTheLicencePageIsSavedAndAnExpiredOneIsNot()
        {
            Avvia();
            // The licence file is machine-wide, so its content is kept and written back in
            // finally.
            string originale = File.ReadAllText(FileLicenze);
            BralarexLicenseServer server = new BralarexLicenseServer();
            TimeClass tc = new TimeClass();
            try
            {
                string dieciGiorni = server.DammiUnaLicenza("FiletM", tipoLIcenzaApp.demo, 0, 0, 10, "1_0_0_0", "", "");
                Campo<RichTextBox>(PaginaLicenza(), "txtLicenza").Text = dieciGiorni;
                // A valid key typed on the page is saved at once, with no button.
                Assert.Equal(dieciGiorni, ChiaveSalvata());

                form.Close();
                Avvia();
                PanelLIcenza pagina = PaginaLicenza();
                RichTextBox riletta = Campo<RichTextBox>(pagina, "txtLicenza");
                Assert.Equal(dieciGiorni, riletta.Text);
                // After a restart, the key is read back from the file, and its expiry is ten days
                // from today.
                Assert.EndsWith(tc.DammiDateTime(tc.SommaGiorni(tc.MathDateNow(), 10)).ToLongDateString(), Campo<Label>(pagina, "labelRiepilogo").Text);

                riletta.Text = server.DammiUnaLicenza("FiletM", tipoLIcenzaApp.demo, tc.SommaGiorni(tc.MathDateNow(), -1), 0, 0, "1_0_0_0", "", "");
                // An expired key is not saved: the file still holds the ten-day key.
                Assert.Equal(dieciGiorni, ChiaveSalvata());
            }
            finally
            {
                File.WriteAllText(FileLicenze, originale);
            }
        }

        [Fact]
        public void HomeAboutLicenceAndExitButtonsSwitchThePages()
        {
            Avvia();
            Control centrale = Campo<Control>(form, "tableLayoutPanelCentrale");
            Control about = Campo<Control>(form, "panelAbout");
            Control licenza = Campo<Control>(form, "panelLIcenza1");

            // About hides the central page and shows PanelAbout's label with the product name and
            // version.
            Campo<ToolStripButton>(form, "toolStripButtonabout").PerformClick();
            Assert.True(about.Visible);
            Assert.False(centrale.Visible);
            Assert.Equal("FiletM 1.0.0.0", about.Controls[0].Text);

            Campo<ToolStripButton>(form, "toolStripButtonLicenzse").PerformClick();
            Assert.True(licenza.Visible);
            Assert.False(about.Visible);

            Campo<ToolStripButton>(form, "toolStripButtonHome").PerformClick();
            Assert.True(centrale.Visible);
            Assert.False(licenza.Visible);
            // Home is disabled while the home page is shown.
            Assert.False(Campo<ToolStripButton>(form, "toolStripButtonHome").Enabled);

            Campo<ToolStripButton>(form, "toolStripButtonExit").PerformClick();
            Assert.False(form.Visible);
        }
    }

    public class FiletMAzureTests : FiletMTest
    {
        [Fact]
        public void TheUsageLogInsertsTheUserAndCountsTheRuns()
        {
            string utente = Environment.UserName + "@" + Environment.MachineName;
            CloudTable tabella = Tabella("BralarexSoftwareUser");
            // Removes any earlier row for this user and program so the run count starts from 1.
            TableResult esistente = tabella.Execute(TableOperation.Retrieve<BralarexSoftwareUser>(utente, "FiletM"));
            if (esistente.Result != null)
            {
                tabella.Execute(TableOperation.Delete((BralarexSoftwareUser)esistente.Result));
            }
            // The row is read afresh on each call, keyed by user@machine and FiletM.
            Func<BralarexSoftwareUser> riga = () => (BralarexSoftwareUser)tabella.Execute(TableOperation.Retrieve<BralarexSoftwareUser>(utente, "FiletM")).Result;

            Avvia();
            // The row appears some time after start, so the test polls instead of reading once.
            Assert.True(Attendi(() => riga() != null));
            Assert.Equal(1, riga().NumeroEsecuzioni);
            Assert.Equal("1.0.0.0", riga().VersioneLocale);
            Assert.NotNull(riga().PrimoAccesso);
            form.Close();

            Avvia();
            // A second start is expected to raise the count to 2.
            Assert.True(Attendi(() => riga().NumeroEsecuzioni == 2));
        }

        [Fact]
        public void AHigherVersionOnTheServerIsDownloadedWhenTheUserSaysYes()
        {
            string scaricato = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Bralarex", "SetupFiletM.msi");
            // Removing the file first makes the size check prove a new download.
            File.Delete(scaricato);
            Pubblica("1.0.1.0");
            BralarexSoftware pubblicata = (BralarexSoftware)Tabella("BralarexSoftware").Execute(TableOperation.Retrieve<BralarexSoftware>("FiletM", "")).Result;
            // A recent Timestamp confirms the higher version reached the emulator.
            Assert.True(pubblicata.Timestamp > DateTime.UtcNow.AddMinutes(-10));
            // Yes answers the download question and OK the completion message; two answers mean
            // both appeared.
            Risponditore risponditore = new Risponditore(DialogResult.Yes, DialogResult.OK);
            try
            {
                Avvia();
                Assert.True(Attendi(() => risponditore.Messaggi == 2));
                Assert.True(new FileInfo(scaricato).Length > 0);
            }
            finally
            {
                risponditore.Dispose();
                Pubblica("1.0.0.0");
            }
        }
    }
}
