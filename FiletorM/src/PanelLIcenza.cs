/*
 * Shows the licence key for one application, checks it with a BralarexLicenseServer, and keeps it
 * in a per-application XML file under CommonApplicationData. CaricaDatiLicenza (called directly or
 * through CreaNuovaLicenza) picks the application record and builds the file path. It creates the
 * file with a generated key when the file is absent, then LeggiFileConfigXml loads the stored key
 * into the text boxes. Changing the key text raises TextChanged, so Controlla asks the server for
 * the key's type and expiry, fills the summary label, writes a valid key back through
 * AggiornaFileConfigXml and raises LicenzaValida. The XML methods read the shared fields myapp and
 * server, so CaricaDatiLicenza must run before them.
 */
using System;
using System.Linq;
using System.Xml;
using Bralarex.Risorse;
using System.Windows.Forms;
using System.IO;
using Bralarex.UserControls.Cs;
using System.ComponentModel;
using ValtaVio.Funzioni;
using Bralarex.TimeFunction.Port;
using System.Security.Cryptography;

namespace FiletorM
{
    public partial class PanelLIcenza : UserControl
    {


        public PanelLIcenza()
        {
            InitializeComponent();
        }
        //#################################################################################################################################

        /// <summary>
        /// faccio cambiare le notifiche su quello che è accaduto : licenza inserita ed è valida
        /// </summary>
        public event CambiaBoleano LicenzaValida;

        /// <summary>
        /// è l'applicazione su cui ricerco la licenza
        /// </summary>
        private string applicazione;

        /// <summary>
        /// è l'applicazione su cui ricerco la licenza
        /// </summary>
        public string applicazioneDiCuiCercareLaLicenza
        {
            get { return applicazione; }
            set { applicazione = value; }
        }
        //####################################################################################################################

        private BralarexLicenseServer server = null;

        /// <summary>
        /// Created on first use in Controlla; it turns the server's integer expiry into a value
        /// comparable with now and back into a DateTime.
        /// </summary>
        private TimeClass TC = null;
        /// <summary>
        /// Set only by CaricaDatiLicenza; CreaFileConfigXml, LeggiFileConfigXml and
        /// AggiornaFileConfigXml read its Nome and Versione without a null check, so they depend on
        /// a successful CaricaDatiLicenza.
        /// </summary>
        private ValtaVio.Funzioni.applicazioneBralarex myapp = null;

        /// <summary>
        /// Stays empty until CaricaDatiLicenza or GetNomeFile sets it; while empty, Controlla
        /// validates keys but never saves them.
        /// </summary>
        private string fileLicenze = "";
        private string fileCompany = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// clean 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //##################################################################################################################
        private void txtLicenza_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the key box runs a full check, including a server lookup and possibly
            // a file write.
            Controlla();
         

        }

        /// <summary>
        /// controllo la licenza inserita e notifico se è valida
        /// </summary>
        public void Controlla()
        {
            // Both helpers are created lazily, so Controlla also works when it runs before
            // CaricaDatiLicenza, for example while typing.
            if (TC == null)
            {
                TC = new TimeClass();
            }
            if (server == null)
            {
                server = new BralarexLicenseServer();
            }

            string codice = (txtLicenza.Text.Trim());
            // The reply is read positionally: index 0 holds the licence type and index 1 holds the
            // expiry as an integer; a null or empty reply takes the "no data" branch below.
            string[] serverresponse = server.RecuperaDatiLicenza(codice);
            int scaden = 0;
            bool valida = false;
            string tipo = "";
            if (serverresponse != null && serverresponse.Length > 0)
            {
                try
                {
                    // If index 1 is missing or not a number, the exception skips the tipo
                    // assignment, so scaden stays 0 and tipo stays empty, and the comparison below
                    // still runs with those values.
                    scaden = Convert.ToInt32(serverresponse[1]);
                    tipo = serverresponse[0].ToString();
                }
                catch
                {
                    labelRiepilogo.Text = "";
                }
                // The expiry and TC.MathDateNow() are compared as plain integers, so the key
                // counts as valid through the day the expiry value equals now.
                if (scaden  < TC.MathDateNow())
                {
                    labelRiepilogo.Text = Vocabolario.LicenseKeyExpired + "(" + tipo + ")";
                    labelRiepilogo.ForeColor = System.Drawing.Color.OrangeRed;
                }
                else
                {
                    labelRiepilogo.Text = Vocabolario.DateExpiration;

                  

                    labelRiepilogo.Text += " ";
                    labelRiepilogo.Text += Vocabolario.LicenseKey + "(" + tipo + ")";
                    labelRiepilogo.Text += " : ";
                    // DammiDateTime converts the same integer back to a date, so the label shows
                    // the expiry that was just compared.
                    labelRiepilogo.Text += TC.DammiDateTime(scaden).ToLongDateString();
                    labelRiepilogo.ForeColor = System.Drawing.Color.Teal;
                    valida = true;
                    // a valid key is saved once CaricaDatiLicenza has set the licence file
                    if (fileLicenze != "")
                    {
                        // This rewrites only the stored entry whose name and version match myapp.
                        AggiornaFileConfigXml(fileLicenze, codice);
                    }
                }
            }

            else
            {
                labelRiepilogo.Text = Vocabolario.LicenseKey + " : " + Vocabolario.no_data;
                labelRiepilogo.ForeColor = System.Drawing.Color.Yellow;
               
            }

            // The event is raised after every check, with false for expired, unreadable or unknown
            // keys, so listeners see each state change.
            if (LicenzaValida != null)
            {
                LicenzaValida(this, new CambiaBoleanoEventArgs(valida));
            }

        }

        /// <summary>
        /// crea nuova licenza in assenza del file .xml non è un problema licenza inlcusa
        /// </summary>
        public void CreaNuovaLicenza()
        {
            if (this!=null)
            {
                // Loading sets fileLicenze and fills the key box, which in turn triggers Controlla
                // and the LicenzaValida event before the panel is hidden.
                CaricaDatiLicenza(this.applicazioneDiCuiCercareLaLicenza);
                this.Visible = false;
            }
           
        }

        /// <summary>
        /// carico qui la licenza 
        /// </summary>
        /// <param name="app"></param>
        public void CaricaDatiLicenza(String app)
        {

            //se il file non c'è deve essere generato la prima volta
            string cartella = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            

            //----------------------------------------------------

            if (this != null)
            {
                // A new server is built on every load, so its applicazioni list reflects the state
                // at the time of the call.
                server = new BralarexLicenseServer();

                // Among the records with this name, the one with the greatest Versione string
                // wins; the comparison is textual, so "1.9" sorts above "1.10". If no record
                // matches, the method does nothing and the path fields keep their old values.
                myapp = server.applicazioni.Where(a => a.Nome == app).OrderByDescending(a => a.Versione).FirstOrDefault();
                if (myapp != null)
                {

                    string cartellaGeneric = cartella;

                    // The folders are created one level at a time, giving
                    // CommonApplicationData\Bralarex\<app>\data.
                    string folder = Path.Combine(cartellaGeneric, "Bralarex");
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    folder = Path.Combine(folder, app);
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    folder = Path.Combine(folder, "data");
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    // For app "App", the path is
                    // CommonApplicationData\Bralarex\App\data\lic_App.xml.
                    fileLicenze = Path.Combine(folder, "lic_" + app + ".xml");
                    // Only the path is stored here; no shown method reads or writes this company
                    // file.
                    fileCompany = Path.Combine(folder, "company_" + app + ".xml");
                   

                    //----------------------------------------------------
                    try
                    {
                        //controllo se il file non c'è lo formatto 
                        if (!File.Exists(fileLicenze))
                        {
                            
                            // A missing file is seeded with one Application entry that holds a
                            // freshly generated key for myapp.
                            CreaFileConfigXml(fileLicenze);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A creation error is only shown; the finally block still runs, and it
                        // reports a missing file when creation failed.
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        //leggo dal file di configurazione la licenza e la carico nel controllo
                        if (File.Exists(fileLicenze))
                        {
                            // The app argument is passed along, but matching inside the reader
                            // uses myapp.Nome and myapp.Versione.
                            this.LeggiFileConfigXml(fileLicenze, app);
                        }
                        else
                        {
                            MessageBox.Show("error : license file not found");
                        }
                    }

                    //----------------------------------------------------
                }
            }
        }

        /// <summary>
        /// recupero il nome del file
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public string GetNomeFile(String app)
        {
            // Builds the same folder chain as CaricaDatiLicenza, creating any missing level. It
            // also overwrites fileLicenze, so later valid keys get saved to this path.
            string cartella = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            

            //----------------------------------------------------

                string cartellaGeneric = cartella;

                string folder = Path.Combine(cartellaGeneric, "Bralarex");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                folder = Path.Combine(folder, app);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                folder = Path.Combine(folder, "data");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                fileLicenze = Path.Combine(folder, "lic_" + app + ".xml");
                return fileLicenze;
        }

        /// <summary>
        /// formatto il file che sarà il luogo in cui metterò la licenza
        /// </summary>
        /// <param name="nomefile"></param>
        public virtual void CreaFileConfigXml(string nomefile)
        {
            // Needs server and myapp already set by CaricaDatiLicenza; LeggiFileConfigXml uses the
            // same call with the same arguments for its fallback key.
            string licenza = this.server.DammiUnaLicenza(myapp.Nome, 0, 0, 0, 30, myapp.Versione,"","");
            //------------------------------------------------------------
            XmlTextWriter myXmlTextWriter = new XmlTextWriter(nomefile, null);
            // Ipposta come forma il fatto che il file viene spezzato e reso leggibile quando viene messo in lettura dell lp
            myXmlTextWriter.Formatting = Formatting.Indented;
            // Passing false writes standalone="no" in the XML declaration.
            myXmlTextWriter.WriteStartDocument(false);
            // Comments.
            myXmlTextWriter.WriteComment(DateTime.Now.Date.ToString());
            // The file ends up as a Licenses root holding one Application element with name and
            // version attributes, and the key as its text.
            myXmlTextWriter.WriteStartElement("Licenses");
            myXmlTextWriter.WriteStartElement("Application");
            // applicazione name
            myXmlTextWriter.WriteStartAttribute("name");
            myXmlTextWriter.WriteString(myapp.Nome.ToString());
            myXmlTextWriter.WriteEndAttribute();

            myXmlTextWriter.WriteStartAttribute("version");
            myXmlTextWriter.WriteString(myapp.Versione);
            myXmlTextWriter.WriteEndAttribute();

            myXmlTextWriter.WriteString(licenza);
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndElement();

            // Ends the document.
            myXmlTextWriter.Flush();

            // close writer
            myXmlTextWriter.Close();

        }

        /// <summary>
        /// scrivo un valore in opzioni
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="valore"></param>
        /// <param name="myXmlTextWriter"></param>
        /// <returns></returns>
        public virtual XmlTextWriter ScriviNodo(string nome, string valore, XmlTextWriter myXmlTextWriter)
        {
            // Writes a single empty element of the form Option nome="..." value="..." and returns
            // the same writer so calls can be chained.
            myXmlTextWriter.WriteStartElement("Option");
            myXmlTextWriter.WriteStartAttribute("nome");
            myXmlTextWriter.WriteString(nome);
            myXmlTextWriter.WriteEndAttribute();
            myXmlTextWriter.WriteStartAttribute("value");
            myXmlTextWriter.WriteString(valore);
            myXmlTextWriter.WriteEndAttribute();
            myXmlTextWriter.WriteEndElement();
            return myXmlTextWriter;
        }



        /// <summary>
        /// leggo il file
        /// </summary>
        /// <param name="nomefile"></param>
        public virtual void LeggiFileConfigXml(string nomefile, string nomeApp)
        {
            // The two flags record separately whether the application name matched and whether its
            // version matched too; the outcome depends on both.
            bool applicazione_trovata = false;
            bool versione_trovata = false;

            string licenza_letta = "";




            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // If loading fails, the error is shown and DocumentElement stays null, so the
                // method returns just below without changing anything.
                xmlDoc.Load(nomefile);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


            //recupero il nodo radice di tutto

            XmlElement root = xmlDoc.DocumentElement;
            if (root == null)
            {
                return;
            }
            //ciclo tutti gli elementi figli fino a che trovo l'applicazione
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Application")
                {
                    try
                    {
                        // The catch swallows nodes that lack a name or version attribute, so a
                        // malformed entry is skipped instead of aborting the scan.
                        if (node.Attributes["name"].Value.ToString() == myapp.Nome)
                        {
                            applicazione_trovata = true;
                            if (node.InnerText != null && node.InnerText.Trim().Length > 0)
                            {
                                // Each entry with a matching name and non-empty text overwrites
                                // the key read so far. Scanning stops at the first entry whose
                                // version also matches, so an older version's key is carried over
                                // when the current version has no entry.
                                licenza_letta = node.InnerText;
                            }

                            if (node.Attributes["version"].Value.ToString().Trim() == myapp.Versione.Trim())
                            {
                                versione_trovata = true;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            if (applicazione_trovata)
            {
                //se non ho letto nessuna licenza ne genero una demo

                if (licenza_letta.Trim().Length == 0)
                {
                    // This fallback runs only when a name-matching entry exists but all matching
                    // entries are blank; if no name matches, nothing is loaded and the controls
                    // stay unchanged.
                    licenza_letta = server.DammiUnaLicenza(myapp.Nome, 0, 0, 0, 30, myapp.Versione,"","");
                }
                //### se non ho trovato la versione aggiungo un nuovo nodo

                if (!versione_trovata)
                {

                    // Example: the file holds App 1.0 with key K and myapp is App 1.1. A new App
                    // 1.1 entry with K is appended, the file is saved, and the method calls
                    // itself. On that second pass the version matches, so the recursion stops.
                    XmlNode root_new_node = xmlDoc.CreateElement("Application");
                    root_new_node.InnerText = licenza_letta;

                    XmlAttribute new_node_attribute = xmlDoc.CreateAttribute("name"); //creo attributo
                    new_node_attribute.Value = myapp.Nome; //valore all'attributo name

                    XmlAttribute new_node_attribute_versione = xmlDoc.CreateAttribute("version"); //creo attributo
                    new_node_attribute_versione.Value = myapp.Versione; //valore 


                    //aggiungiamo l'attributo creato al nuovo nodo
                    root_new_node.Attributes.Append(new_node_attribute);
                    root_new_node.Attributes.Append(new_node_attribute_versione);

                    //aggiungiamo la nuova riga che abbiamo creato
                    root.AppendChild(root_new_node);

                    //salviamo il tutto
                    xmlDoc.Save(nomefile);
                    //rileggo il tutto
                    this.LeggiFileConfigXml(nomefile, nomeApp);

                }
                else
                {
                    //carico i dati della licenza nel controllo
                    txtSosftware.Text = myapp.Nome;
                    txtVersione.Text = myapp.Versione;
                    // Setting the key text raises TextChanged, so Controlla validates the loaded
                    // key at once and saves it back if it is valid.
                    txtLicenza.Text = licenza_letta;
                   
                }
            }

        }

        /// <summary>
        /// aggiorno il file : quando una nuova licenza deve essere inserita
        /// </summary>
        /// <param name="nomefile"></param>
        /// <param name="licenza"></param>
        public virtual void AggiornaFileConfigXml(string nomefile, string licenza)
        {
            if (this!=null)
            {
                XmlDocument xmlDoc = new XmlDocument();
              

                try
                {
                    // A load failure is only shown; the null root check then leaves the file
                    // untouched.
                    xmlDoc.Load(nomefile);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

                
                XmlElement root = xmlDoc.DocumentElement;
                if (root == null)
                {
                    return;
                }
               
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "Application")
                    {
                        try
                        {
                            // The first entry matching both name and version is replaced by a new
                            // element with the new key. If no entry matches, the file stays
                            // unchanged.
                            if (node.Attributes["name"].Value.ToString() == myapp.Nome)
                            {                      
                           
                                if (node.Attributes["version"].Value.ToString().Trim() == myapp.Versione.Trim())
                                {
                                    XmlNode root_new_node = xmlDoc.CreateElement("Application");
                                    root_new_node.InnerText = licenza;

                                    XmlAttribute new_node_attribute = xmlDoc.CreateAttribute("name"); //creo attributo
                                    new_node_attribute.Value = myapp.Nome; //valore all'attributo name

                                    XmlAttribute new_node_attribute_versione = xmlDoc.CreateAttribute("version"); //creo attributo
                                    new_node_attribute_versione.Value = myapp.Versione; //valore 


                                    //aggiungiamo l'attributo creato al nuovo nodo
                                    root_new_node.Attributes.Append(new_node_attribute);
                                    root_new_node.Attributes.Append(new_node_attribute_versione);

                                    //sostituiamo la riga esistente con quella nuova
                                    root.ReplaceChild(root_new_node, node);



                                    //salviamo il tutto
                                    xmlDoc.Save(nomefile);
                                    // Leaving here avoids continuing the enumeration of ChildNodes
                                    // after ReplaceChild has changed it, and it keeps later
                                    // duplicates untouched.
                                    break;

                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }


            }
           
        }






    }
}
