/*
 * Shows a thread-profile drawing whose labels are filled with dimension values picked from two
 * combo boxes, backed by an encrypted XML dataset. The constructor builds the license and about
 * panels, then runs the license chain (CaricaDatiLicenza, LeggiFileConfigXml, ControlloLicenza),
 * which alone can set programmaUsabile; only then does GestioneFileDB create the encrypted file if
 * needed (CreazionedelfileDB, CriptiamoILDatabase) and CaricoDataSet decrypt it into dst. Each
 * combo selection copies a base image and draws the matching row's values on it. On Load the form
 * checks an Azure table for a newer version, offers a WebClient download, and upserts a usage
 * record in the background.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using ValtaVio.Funzioni;
using Bralarex.Risorse;
using Microsoft.Win32;
using Dorrovel.Azure;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace FiletorM
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Holds the decrypted tables COMBOALTO, COMBOBASSO, DATIALTI and DATIBASSI; it stays null
        /// when the license check fails, which is why checkBox_ALTO_CheckedChanged tests it before
        /// refilling the combo.
        /// </summary>
        DataSet dst = null;
        /// <summary>
        /// One client serves the installer download; its completion handler is attached once in the
        /// constructor and raised when DownloadFileAsync finishes.
        /// </summary>
        private WebClient wbc;
        /// <summary>
        /// Copy of the designer's picture taken in the constructor, used as the base for the first
        /// labelled image before any selection is made.
        /// </summary>
        private Bitmap bm_vuota;

        /// <summary>
        /// Filled from GetApplicationPath in the constructor, so it holds the process working
        /// directory rather than the executable's folder.
        /// </summary>
        string dirPath = "";
        string dirUtente = "";
        /// <summary>
        /// One key shared by the license lookup, the data folder name, the license file name, the
        /// Azure partition and row keys and the version lookup, so changing it moves all of them
        /// together.
        /// </summary>
        string appName = "FiletM";
        /// <summary>
        /// Both DownloadFile_NuovaVersione and wbc_DownloadFileCompleted rebuild the same desktop
        /// path from this name, so the two stay in step only through this field.
        /// </summary>
        string fileNameInstallazione = "SetupFiletM.msi";

        /// <summary>
        /// Newest matching entry from the license server's application list; its Nome and Versione
        /// are compared with the attributes in the license file, and it is null when no entry
        /// matches.
        /// </summary>
        applicazioneBralarex myapp = null;

        /// <summary>
        /// Guard so the license panel's CreaNuovaLicenza is invoked at most once per form, although
        /// CaricaDatiLicenza and three branches of LeggiFileConfigXml may each ask for it.
        /// </summary>
        public bool LancioLicenzaFatto = false;
        /// <summary>
        /// Set only from the result of ControlloLicenza; the constructor loads the database only
        /// when it is true, so it must be decided before GestioneFileDB runs.
        /// </summary>
        bool programmaUsabile = false;
        /// <summary>
        /// File version of the running executable, read in the constructor and again in
        /// ControllaNuovaVersione, then compared with the remote version and written to the usage
        /// record.
        /// </summary>
        string versionLocale="";

        //Dichiara le variabili locali e quelle pubbliche
        string nomefiledb = "";
        /// <summary>
        /// Fonts and brushes are created once and reused by every redraw; myFontBig is used only
        /// for the title line naming the selected code.
        /// </summary>
        Font myFont = new Font("Arial", 13);
        Font myFontBig = new Font("Arial", 16);
        SolidBrush myBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// The white brush fills a rectangle the size of a measured label before that label is
        /// drawn, so the text sits on a plain background instead of over the drawing's lines.
        /// </summary>
        SolidBrush myBrush_white = new SolidBrush(Color.White);
        SolidBrush myBrush_trasparent = new SolidBrush(Color.Transparent);
        /// <summary>
        /// Label anchors are pixel positions in the bitmap being drawn on, not in the picture box;
        /// because the box stretches its image, the labels scale and move with the image when the
        /// form is resized.
        /// </summary>
        PointF point_d_D = new PointF(610, 170);
        PointF point_p = new PointF(270, 40);
        PointF point_r = new PointF(460, 220);
        PointF point_d2_D2 = new PointF(10, 200);
        PointF point_d3 = new PointF(130, 230);
        PointF point_h3 = new PointF(120, 100);
        /// <summary>
        /// The h3 label with its value is drawn here, left of point_h3 where the bare "h3" label
        /// goes, leaving room for the longer text.
        /// </summary>
        PointF point_h3_scritto = new PointF(30, 100);
        PointF point_H1 = new PointF(570, 130);
        PointF point_D1 = new PointF(570, 220);
        PointF point_Titolo = new PointF(400, 10);
        PointF point_diametro = new PointF(500, 40);
        PointF point_p1 = new PointF(400, 40);
        PointF point_angolo = new PointF(430, 100);

        /// <summary>
        /// Server delle licenze
        /// </summary>
        private BralarexLicenseServer server
        {
            // Assigned in the constructor just before CaricaDatiLicenza, which reads its
            // application list; ControlloLicenza then asks it to validate the license string and
            // to classify its type.
            get; set;
        }

        /// <summary>
        /// Mi tiene la stringa della licenza
        /// </summary>
        public string LicenzaStringa
        {
            // Filled by LeggiFileConfigXml from the inner text of the matching Application node;
            // an empty value after a version match sends the user to the license panel instead of
            // validation.
            get; set;
        }

        

        //Inizializza il form
        public Form3()
        {
            // The designer code never assigns panelLIcenza1 or panelAbout, so after
            // InitializeComponent both are null and the two blocks below always build them in
            // code.
            InitializeComponent();
            if (panelLIcenza1== null)
            {
                panelLIcenza1 = new PanelLIcenza();
                // Layout is suspended while the panel is configured and added, then resumed, so
                // the form lays out once with the new control in place.
                this.SuspendLayout();

                panelLIcenza1.Location = new System.Drawing.Point(399, 3);
                panelLIcenza1.Name = "panelLIcenza1";
                panelLIcenza1.Size = new System.Drawing.Size(36, 20);
                // Docked to fill and hidden at start; the toolbar buttons toggle it against the
                // central table, which is why it is added to the form itself rather than inside
                // that table.
                panelLIcenza1.Dock = DockStyle.Fill;
                panelLIcenza1.Visible = false;
                this.Controls.Add(panelLIcenza1);

                this.ResumeLayout(false);
                this.PerformLayout();
                // Set before CaricaDatiLicenza runs, because that method may immediately ask this
                // panel to create a new license for the application.
                panelLIcenza1.applicazioneDiCuiCercareLaLicenza = appName;
            }

            // The about panel is built the same way and shown only by toolStripButtonabout_Click.
            if (panelAbout== null)
            {
                panelAbout = new PanelAbout();
                this.SuspendLayout();

                panelAbout.Location = new System.Drawing.Point(399, 3);
                panelAbout.Name = "panelAbout";
                panelAbout.Size = new System.Drawing.Size(36, 20);
                panelAbout.Dock = DockStyle.Fill;
                panelAbout.Visible = false;
                this.Controls.Add(panelAbout);

                this.ResumeLayout(false);
                this.PerformLayout();
            }

            // inizializza la mia dichiarazione Webclient
            // esegue il metodo dopo che il download è terminato
            wbc = new WebClient();
            // Attached once here; wbc_DownloadFileCompleted then runs whenever DownloadFileAsync
            // finishes, whether it succeeded, failed or was cancelled.
            wbc.DownloadFileCompleted += wbc_DownloadFileCompleted;

            //prelevo i files
            dirPath = GetApplicationPath();


            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);
            // FileVersion comes from the version resource of the assembly file on disk, the same
            // value ControllaNuovaVersione later compares with the remote one.
            versionLocale = fileVersion.FileVersion;

            //carico la licenza
            server = new BralarexLicenseServer();
            // Must precede the database step: this chain sets programmaUsabile, and a missing or
            // invalid license leaves it false so no data is loaded and the combos stay empty.
            CaricaDatiLicenza();

            if (programmaUsabile)
            {
                // Ensures the encrypted data file exists and loads it into dst, filling both combo
                // boxes.
                GestioneFileDB();
            }

            // At this point the picture box still shows the designer's centro image; drawing
            // happens on copies so that image resource is not written over.
            bm_vuota = new Bitmap(pictureBoxSinistra.Image);

            Bitmap bm = new Bitmap(bm_vuota);
            // Draws the bare labels with no values at the fixed anchors; each combo selection
            // later replaces this image with one carrying the row's values.
            using (Graphics graph = Graphics.FromImage(bm))
            {
                graph.DrawString("d = D ", myFont, myBrush, point_d_D);
                graph.DrawString("p", myFont, myBrush, point_p);
                graph.DrawString("r", myFont, myBrush, point_r);
                graph.DrawString("d2 = D2 ", myFont, myBrush, point_d2_D2);
                graph.DrawString("d3", myFont, myBrush, point_d3);
                graph.DrawString("h3", myFont, myBrush, point_h3);
                graph.DrawString("H1", myFont, myBrush, point_H1);
                graph.DrawString("D1", myFont, myBrush, point_D1);

            }
            // The labelled copy becomes the displayed image until the first selection redraws it.
            pictureBoxSinistra.Image = bm;

        }
        //Fine Inizializzazione

        //carica i dati all'avvio dalla cartella esterna del database
        private void CaricoDataSet(string path)
        {
            // A fresh DataSet on every call, so the recursive call after recreating the file
            // replaces whatever this call had begun to load.
            dst = new DataSet();
            // ReadSchema takes the column layout from the schema embedded in the file; a read
            // failure is only shown in a message box, leaving an empty DataSet whose missing
            // tables disable the combos below.
            try
            {
                //carico il dataset
                dst.ReadXml(path, XmlReadMode.ReadSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }         
                                       

            //decifratura del dataset
            if (dst != null)
            {
                // The key must equal the one CriptiamoILDatabase encrypts with, since every cell
                // below is decrypted with it.
                Cript3DES_2 cri3DES = new Cript3DES_2();
                cri3DES.Chiave = "<db-encryption-key>";
                // Without a COMBOALTO table the upper combo is disabled instead of filled.
                if (dst.Tables["COMBOALTO"] != null)
                {
                    if (dst.Tables["COMBOALTO"].Rows.Count>0)
                    {
                        // Probe on the first row: if the TIPO column is absent the indexer throws,
                        // and the file is treated as outdated.
                        try
                        {
                            string Prova = dst.Tables["COMBOALTO"].Rows[0]["TIPO"].ToString();
                        }
                        catch 
                        {
                            // Relies on nomefiledb having been set by GestioneFileDB; the file is
                            // deleted, rebuilt from the embedded resource and loaded again, and
                            // this call returns so it does not go on with the old data.
                            File.Delete(nomefiledb);
                            CreazionedelfileDB();
                            CaricoDataSet(nomefiledb);
                            //il file ricreato è già stato caricato e decifrato
                            return;
                        }
                    }
                    // Cells are decrypted in place in memory while the file on disk stays
                    // encrypted; this must happen before riempieComboAlto, whose filter compares
                    // TIPO with plain codes such as 'BA'.
                    foreach (DataRow  rc in dst.Tables["COMBOALTO"].Rows)
                    {                        
                            rc["CODE_ALTO"] = cri3DES.DecryptString(rc["CODE_ALTO"].ToString());
                            rc["TIPO"] = cri3DES.DecryptString(rc["TIPO"].ToString());                        
                    }
                   

                    //carico la combo di alto
                    riempieComboAlto(); //Al caricamento riempie la combo
                }
                else
                {
                    // Without a COMBOALTO table the upper list stays empty and disabled, so its
                    // selection handler never runs.
                    comboBox1.Enabled = false;
                }

                // COMBOBASSO is decrypted and bound directly with no type filter, unlike the upper
                // list.
                if (dst.Tables["COMBOBASSO"] != null)
                {
                    foreach (DataRow rc in dst.Tables["COMBOBASSO"].Rows)
                    {                                                   
                            // Only the code column is decrypted here; DisplayMember and
                            // ValueMember are both CODE_BASSO, so SelectedValue is the plain code
                            // comboBox2_SelectedIndexChanged searches for in DATIBASSI.
                            rc["CODE_BASSO"] = cri3DES.DecryptString(rc["CODE_BASSO"].ToString());                       
                    }
                    //carico la combo di basso
                    comboBox2.DataSource = dst.Tables["COMBOBASSO"];
                    comboBox2.DisplayMember = "CODE_BASSO";
                    comboBox2.ValueMember = "CODE_BASSO";
                }
                else
                {
                    // Without a COMBOBASSO table the lower list is disabled.
                    comboBox2.Enabled = false;
                }

                // CODE_ALTO must decrypt to the same text as in COMBOALTO, because
                // comboBox1_SelectedIndexChanged finds the data row by filtering on that code.
                if (dst.Tables["DATIALTI"] != null)
                {
                    foreach (DataRow rc in dst.Tables["DATIALTI"].Rows)
                    {                        
                            // The same key and decryption are applied to the code and to the nine
                            // value columns C01 to C09 that the drawing code reads.
                            rc["CODE_ALTO"] = cri3DES.DecryptString(rc["CODE_ALTO"].ToString());
                            rc["C01"] = cri3DES.DecryptString(rc["C01"].ToString());
                            rc["C02"] = cri3DES.DecryptString(rc["C02"].ToString());
                            rc["C03"] = cri3DES.DecryptString(rc["C03"].ToString());
                            rc["C04"] = cri3DES.DecryptString(rc["C04"].ToString());
                            rc["C05"] = cri3DES.DecryptString(rc["C05"].ToString());
                            rc["C06"] = cri3DES.DecryptString(rc["C06"].ToString());
                            rc["C07"] = cri3DES.DecryptString(rc["C07"].ToString());
                            rc["C08"] = cri3DES.DecryptString(rc["C08"].ToString());
                            rc["C09"] = cri3DES.DecryptString(rc["C09"].ToString());
                        
                    }
                }

                // DATIBASSI is decrypted like DATIALTI, matched later on CODE_BASSO.
                if (dst.Tables["DATIBASSI"] != null)
                {
                    foreach (DataRow rc in dst.Tables["DATIBASSI"].Rows)
                    {
                            rc["CODE_BASSO"] = cri3DES.DecryptString(rc["CODE_BASSO"].ToString());
                            rc["C01"] = cri3DES.DecryptString(rc["C01"].ToString());
                            rc["C02"] = cri3DES.DecryptString(rc["C02"].ToString());
                            rc["C03"] = cri3DES.DecryptString(rc["C03"].ToString());
                            rc["C04"] = cri3DES.DecryptString(rc["C04"].ToString());
                            rc["C05"] = cri3DES.DecryptString(rc["C05"].ToString());
                            rc["C06"] = cri3DES.DecryptString(rc["C06"].ToString());
                            rc["C07"] = cri3DES.DecryptString(rc["C07"].ToString());
                            rc["C08"] = cri3DES.DecryptString(rc["C08"].ToString());
                            rc["C09"] = cri3DES.DecryptString(rc["C09"].ToString());
                      
                    }
                }                
            }

                      
            //la successiva cosa è di fare sparire la della textbox a secondo se ha dati o no           
            foreach (Control controllo in tableLayoutPanelCentrale.Controls)
            {
                // A TextBox placed directly in the central table starts disabled and gets
                // textBox_TextChanged, which enables it once it holds non-blank text.
                if (controllo is TextBox)
                {
                    controllo.Enabled = false;
                    controllo.TextChanged += textBox_TextChanged;
                }
            }

            //controllo che le textbox si abilito quando devono
            foreach (Control controllo in tableLayoutPanelCentrale.Controls)
            {
                if (controllo is TextBox)
                {
                    controllo.Enabled = false;
                    controllo.TextChanged += textBox_TextChanged;
                }
            }
           

        }//fine funzione


        //Funzioni per la gestione dei files Db
        private void GestioneFileDB()
        {
            // CommonApplicationData is one machine-wide folder for all users; the same folder
            // chain is built in CaricaDatiLicenza, so the database and the license file live side
            // by side.
            string allappdata = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            //Verifico che esista la cartella bralarex
            string pathbralarex = Path.Combine(allappdata, "Bralarex");
            // Each level is created only when missing, so repeated starts leave existing files
            // untouched.
            if (!Directory.Exists(pathbralarex))
            { Directory.CreateDirectory(pathbralarex); }
            //Verifico che esista la cartella
            pathbralarex = Path.Combine(pathbralarex, appName);
            if (!Directory.Exists(pathbralarex))
            { Directory.CreateDirectory(pathbralarex); }
            //Verifico che esista la cartella data
            pathbralarex = Path.Combine(pathbralarex, "data");
            if (!Directory.Exists(pathbralarex))
            { Directory.CreateDirectory(pathbralarex); }

            //costruisco il nome del file di database esterno
            nomefiledb = Path.Combine(pathbralarex, "filetordb_01.xml");

            //Se il file non esiste lo creo
            if (!File.Exists(nomefiledb))
            {
                // First run, or after the file was deleted: nomefiledb is already set because
                // CreazionedelfileDB writes to it.
                CreazionedelfileDB();                                
            }


            //carico il database
            if (File.Exists(nomefiledb))
            {
                // Checked again because creation can fail without throwing: CriptiamoILDatabase
                // catches its errors and only shows a message, in which case nothing is loaded.
                CaricoDataSet(nomefiledb);
            }
        }

        //se il file di database non esiste lo creo
        private void CreazionedelfileDB()
        {
            //se il file non esiste lo creo
            string pathtempfile = Path.GetTempPath();
            
            //scrivo il file temporaneo decriptato            
            File.WriteAllText(pathtempfile + "tmpfltr", Properties.Resources.filetordb);
            //cripta il database
            CriptiamoILDatabase(pathtempfile + "tmpfltr", nomefiledb,true);



            //cancella il file temporaneo
            if (File.Exists(pathtempfile + "tmpfltr"))
            {
                // The plain resource text was written to a temporary file and encrypted into
                // nomefiledb; CriptiamoILDatabase already deletes that file in its finally block,
                // so this delete runs only if the file is still there.
                File.Delete(pathtempfile + "tmpfltr");
            }
        }
        //Fine gestione file Db

        //Eventi sui controlli del form
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the CODE_ALTO text because ValueMember is set to it; with nothing
            // selected Convert.ToString gives an empty string and the else branch shows the blank
            // centro image.
            string alto = Convert.ToString(comboBox1.SelectedValue);

            //aggiorno l'immagine di destra
            string tipo = "";

            //riempiamo il tipo
            if (alto.Trim().Length > 0 && dst.Tables["DATIALTI"] != null)
            {
                //tipo di tolleranza
                string stdp = "";
                //tolleranze in unità di passo
                string stp = "";
                //angoli 
                string sang = "";

                // The type comes from COMBOALTO while the values come from DATIALTI; both are
                // looked up by the same code.
                DataView dv = new DataView(dst.Tables["COMBOALTO"]);
                // Single quotes are doubled to escape them inside the RowFilter literal, so a code
                // like O'X becomes 'O''X'.
                dv.RowFilter = "CODE_ALTO = '" + alto.Replace("'", "''") + "'";
                // With no matching row tipo stays empty and the centro image is chosen below.
                if (dv.Count > 0)
                {
                    tipo = dv[0]["TIPO"].ToString();
                }

                // ISO, UNC, UNF and UNEF use the sinistra image and every other non-empty type
                // uses destra; an empty type is caught by the next check, which overrides both.
                if (tipo == "ISO" || tipo == "UNC" || tipo == "UNF" || tipo == "UNEF")
                {
                    pictureBoxSinistra.Image = Properties.Resources.sinistra;
                }
                else 
                {
                    pictureBoxSinistra.Image = Properties.Resources.destra;
                }
                if (tipo == "")
                {
                    pictureBoxSinistra.Image = Properties.Resources.centro;
                }


                // Without a DATIALTI row for the code, the base image chosen above is shown with
                // no values drawn on it.
                DataView dv01 = new DataView(dst.Tables["DATIALTI"]);
                dv01.RowFilter = "CODE_ALTO = '" + alto.Replace("'", "''") + "'";
                if (dv01.Count > 0)
                {
                    // Drawing happens on a new bitmap copied from the chosen base, so the resource
                    // image is not written on.
                    Bitmap bm = new Bitmap(pictureBoxSinistra.Image);
                    using (Graphics graphics = Graphics.FromImage(bm))
                    {
                        // The d and p lines are drawn even when their cells are empty, showing
                        // just the label text.
                        graphics.DrawString("d = D " + dv01[0]["C01"].ToString(), myFont, myBrush, point_d_D);
                        graphics.DrawString("p = " + dv01[0]["C02"].ToString(), myFont, myBrush, point_p);

                        // When C05, the d3 value, has text, the p line is drawn a second time over
                        // a white box sized by MeasureString, giving it a plain background.
                        if (dv01[0]["C05"].ToString().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("p = " + dv01[0]["C02"].ToString(), myFont);
                            graphics.FillRectangle(myBrush_white, point_p.X, point_p.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("p = " + dv01[0]["C02"].ToString(), myFont, myBrush, point_p);
                        }

                        graphics.DrawString("d2 = D2 " + dv01[0]["C04"].ToString(), myFont, myBrush, point_d2_D2);
                        // The d3 line appears only when C05 has text; for example "d3 = 6,466" is
                        // measured, its rectangle filled white at point_d3, then the text drawn on
                        // top.
                        if (dv01[0]["C05"].ToString().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("d3 = " + dv01[0]["C05"].ToString(), myFont);
                            graphics.FillRectangle(myBrush_white, point_d3.X, point_d3.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("d3 = " + dv01[0]["C05"].ToString(), myFont, myBrush, point_d3);
                        }
                        // C07, C08 and C06 are optional; a blank or whitespace-only cell draws
                        // nothing at that anchor.
                        if (dv01[0]["C07"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("h3 = " + dv01[0]["C07"].ToString(), myFont, myBrush, point_h3_scritto);
                        }
                        if (dv01[0]["C08"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("H1 = " + dv01[0]["C08"].ToString(), myFont, myBrush, point_H1);
                        }
                        if (dv01[0]["C06"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("D1 = " + dv01[0]["C06"].ToString(), myFont, myBrush, point_D1);
                        }
                        // The diameter line is always drawn, even when C09 is empty.
                        graphics.DrawString("Ø = " + dv01[0]["C09"].ToString(), myFont, myBrush, point_diametro);


                        //Titolo
                        graphics.DrawString(alto, myFontBig, myBrush, point_Titolo);


                        //tolleranze e angoli
                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF" || tipo == "BA" || tipo == "PG" || tipo == "G" || tipo == "WW" || tipo == "BSF")
                        {
                            // For these inch-based families C03 holds the threads-per-inch value
                            // shown as "p/1''"; for other types stp stays empty and no such line
                            // is drawn.
                            stp = dv01[0]["C03"].ToString();
                        }
                        if (stp.Trim().Length > 0)
                        {
                            graphics.DrawString("p/1''= " + stp, myFont, myBrush, point_p1);
                        }

                        // The flank angle depends only on the type: for example PG gives "80°" and
                        // BA gives "47,5°"; a type in none of the lists draws no angle line.
                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF" || tipo == "ISO")
                            {
                             sang = "60°";
                            }
                        if (tipo == "WW" || tipo == "BSF" || tipo == "G")
                        {
                            sang = "55°";
                        }
                        if (tipo == "PG")
                        {
                            sang = "80°";
                        }
                        if (tipo == "BA")
                        {
                            sang = "47,5°";
                        }

                        if (sang.Trim().Length > 0)
                        {
                            graphics.DrawString("< = " + sang, myFont, myBrush, point_angolo);
                        }

                        

                        // For these families r is a fixed multiple of the pitch, so UNF prints "r
                        // = 0,14434P" regardless of the row.
                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF")
                        {
                            stdp = "0,14434P";
                        }
                        if (tipo == "WW" || tipo == "BSF" || tipo == "G")
                        {
                            stdp = "0,13733P";
                        }
                        if (tipo == "PG")
                        {
                            stdp = "0,107P";
                        }
                        if (tipo == "BA")
                        {
                            stdp = "0,18083P";
                        }
                        // For every other type, including ISO and an empty type, r is read from
                        // C03, so C03 means r or threads per inch depending on the type.
                        if (tipo != "UNC" && tipo != "UNF" && tipo != "UNEF" && tipo != "BA" && tipo != "PG" && tipo != "G" && tipo != "WW" && tipo != "BSF")
                        {
                            stdp = dv01[0]["C03"].ToString();
                        }


                        // The r line gets the same white background box as p and d3 before its
                        // text is drawn.
                        if (stdp.Trim().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("r = " + stdp, myFont);
                            graphics.FillRectangle(myBrush_white, point_r.X, point_r.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("r = " + stdp, myFont, myBrush, point_r);
                        }

                    }
                    // The annotated copy is shown only after the Graphics object is disposed.
                    pictureBoxSinistra.Image = bm;
                    }
            }
            else
            {
                // Reached when no code is selected or the DATIALTI table is missing.
                pictureBoxSinistra.Image = Properties.Resources.centro;
            }
        }


        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the CODE_BASSO text, since the lower combo binds both members to
            // that column.
            string basso = Convert.ToString(comboBox2.SelectedValue);

            //aggiorno l'immagine di destra
            string tipo = "";

            // Requires a selected code and a DATIBASSI table; otherwise the else branch shows the
            // centro image.
            if (basso.Trim().Length > 0 && dst.Tables["DATIBASSI"] != null)
            {
                //valori per le tolleranze del diametro primitivo
                string stdp = "";
                //tolleranze in unità di passo
                string stp = "";
                //angolo
                string sang = "";

                // The type is fixed to ISO for every lower selection, so this handler always uses
                // the sinistra image, draws "60°", draws no threads-per-inch line and takes r from
                // C03; the other type branches below never match.
                tipo="ISO";

                if (tipo == "ISO" || tipo == "UNC" || tipo == "UNF" || tipo == "UNEF")
                {
                    pictureBoxSinistra.Image = Properties.Resources.sinistra;
                }
                else
                {
                    pictureBoxSinistra.Image = Properties.Resources.destra;
                }
                if (tipo == "")
                {
                    pictureBoxSinistra.Image = Properties.Resources.centro;
                }


                // Values come straight from DATIBASSI by the code, escaped the same way, with no
                // lookup in COMBOBASSO.
                DataView dv = new DataView(dst.Tables["DATIBASSI"]);
                dv.RowFilter = "CODE_BASSO = '" + basso.Replace("'", "''") + "'";
                if (dv.Count > 0)
                {
                    Bitmap bm = new Bitmap(pictureBoxSinistra.Image);
                    using (Graphics graphics = Graphics.FromImage(bm))
                    {
                        // Unlike the upper handler, the p line is drawn only inside the C05 check,
                        // so a row with an empty C05 shows no pitch.
                        graphics.DrawString("d = D " + dv[0]["C01"].ToString(), myFont, myBrush, point_d_D);
                        if (dv[0]["C05"].ToString().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("p = " + dv[0]["C02"].ToString(), myFont);
                            graphics.FillRectangle(myBrush_white, point_p.X, point_p.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("p = " + dv[0]["C02"].ToString(), myFont, myBrush, point_p);
                        }

                        graphics.DrawString("d2 = D2 " + dv[0]["C04"].ToString(), myFont, myBrush, point_d2_D2);
                        if (dv[0]["C05"].ToString().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("d3 = " + dv[0]["C05"].ToString(), myFont);
                            graphics.FillRectangle(myBrush_white, point_d3.X, point_d3.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("d3 = " + dv[0]["C05"].ToString(), myFont, myBrush, point_d3);
                        }
                        // Optional h3, H1 and D1 values are skipped when blank after trimming, as
                        // in the upper handler.
                        if (dv[0]["C07"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("h3 = " + dv[0]["C07"].ToString(), myFont, myBrush, point_h3_scritto);
                        }
                        if (dv[0]["C08"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("H1 = " + dv[0]["C08"].ToString(), myFont, myBrush, point_H1);
                        }
                        if (dv[0]["C06"].ToString().Trim().Length > 0)
                        {
                            graphics.DrawString("D1 = " + dv[0]["C06"].ToString(), myFont, myBrush, point_D1);
                        }
                        graphics.DrawString("Ø = " + dv[0]["C09"].ToString(), myFont, myBrush, point_diametro);


                        //Titolo
                        graphics.DrawString(basso, myFontBig, myBrush, point_Titolo);


                        //tolleranze e angoli
                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF" || tipo == "BA" || tipo == "PG" || tipo == "G" || tipo == "WWW" || tipo == "BSF")
                        {
                            stp = dv[0]["C03"].ToString();
                        }
                        if (stp.Trim().Length > 0)
                        {
                            graphics.DrawString("p/1''= " + stp, myFont, myBrush, point_p1);
                        }

                        // With the type fixed to ISO this branch always sets the angle to "60°".
                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF" || tipo == "ISO")
                        {
                            sang = "60°";
                        }
                        if (tipo == "WW" || tipo == "BSF" || tipo == "G")
                        {
                            sang = "55°";
                        }
                        if (tipo == "PG")
                        {
                            sang = "80°";
                        }
                        if (tipo == "BA")
                        {
                            sang = "47,5°";
                        }

                        if (sang.Trim().Length > 0)
                        {
                            graphics.DrawString("< = " + sang, myFont, myBrush, point_angolo);
                        }



                        if (tipo == "UNC" || tipo == "UNF" || tipo == "UNEF")
                        {
                            stdp = "0,14434P";
                        }
                        if (tipo == "WW" || tipo == "BSF" || tipo == "G")
                        {
                            stdp = "0,13733P";
                        }
                        if (tipo == "PG")
                        {
                            stdp = "0,107P";
                        }
                        if (tipo == "BA")
                        {
                            stdp = "0,18083P";
                        }
                        // With the type fixed to ISO this branch always runs, so r comes from C03.
                        if (tipo != "UNC" && tipo != "UNF" && tipo != "UNEF" && tipo != "BA" && tipo != "PG" && tipo != "G" && tipo != "WWW" && tipo != "BSF")
                        {
                            stdp = dv[0]["C03"].ToString();
                        }


                        if (stdp.Trim().Length > 0)
                        {
                            SizeF measurestring = graphics.MeasureString("r = " + stdp, myFont);
                            graphics.FillRectangle(myBrush_white, point_r.X, point_r.Y, measurestring.Width, measurestring.Height);
                            graphics.DrawString("r = " + stdp, myFont, myBrush, point_r);
                        }

                    }
                    // The annotated copy replaces the displayed image once drawing is done.
                    pictureBoxSinistra.Image = bm;
                }
            }
            else
            {
                // Reached when no lower code is selected or the DATIBASSI table is missing.
                pictureBoxSinistra.Image = Properties.Resources.centro;
            }
        }
        
        //aggiunto per colorare le textbox uan vsolta che si modificano
        private void textBox_TextChanged(object sender, EventArgs e)
        {

            // Whitespace-only text counts as empty: "  " disables the box, "5" enables it; setting
            // Text from code is what brings a disabled box back.
            if (((TextBox)sender).Text.Trim().Length == 0)
            {
                ((TextBox)sender).Enabled = false;
            }
            else
            {
                ((TextBox)sender).Enabled = true;
            }
        }
        //fine aggiunto per colorare le textbox uan vsolta che si modificano
        //Fine eventi dei controlli sul form
              
               


        /// <summary>
        /// Gets the application's path on the filesystem
        /// </summary>
        /// <returns>the application's path on the filesystem</returns>
        private static string GetApplicationPath()
        {
            // Environment.CurrentDirectory is the process working directory, which depends on how
            // the program was launched and may differ from the executable's folder.
            return Environment.CurrentDirectory;            
        }


        /// <summary>
        /// Encrypts the text of exactly the elements CaricoDataSet decrypts, COMBOALTO CODE_ALTO
        /// and TIPO, DATIALTI CODE_ALTO and C01 to C09, COMBOBASSO CODE_BASSO, DATIBASSI CODE_BASSO
        /// and C01 to C09, leaving everything else such as the schema untouched; the two lists must
        /// be changed together.
        /// </summary>
        private void CriptiamoILDatabase(string origine, string destinazione, bool cancellaOrigine = false)
        {
            //cripta
            Cript3DES_2 cript3DES = new Cript3DES_2();
            // Must match the key CaricoDataSet decrypts with, or every loaded cell comes back
            // unreadable.
            cript3DES.Chiave = "<db-encryption-key>";
          
                // Any failure while loading, encrypting or saving is shown in a message box and
                // swallowed, so the caller only sees the result by checking whether the
                // destination file exists.
                try
                {
                    //Creiamo un XML document
                    XmlDocument xmlDoc = new XmlDocument();
                    //load the XML Document
                    xmlDoc.Load(origine);

                    //scorriamo tutto il file xml e lo criptiamo

                    //parte alto
                    var codealto = xmlDoc.SelectNodes("//COMBOALTO/CODE_ALTO");
                    // An empty node list just skips the loop; missing element names are not
                    // treated as errors.
                    if (codealto.Count > 0)
                    {
                        foreach (XmlNode node in codealto)
                        {
                            // The descendant path matches every COMBOALTO element anywhere in the
                            // document, and each child's inner text is replaced by the EncryptData
                            // output for that text.
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }                  

                    var tipo = xmlDoc.SelectNodes("//COMBOALTO/TIPO");
                    if (tipo.Count > 0)
                    {
                        foreach (XmlNode node in tipo)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    //parte alto 2

                    var codealto2 = xmlDoc.SelectNodes("//DATIALTI/CODE_ALTO");
                    // DATIALTI has its own CODE_ALTO copy, encrypted with the same key so it still
                    // matches COMBOALTO after both are decrypted.
                    if (codealto2.Count > 0)
                    {
                        foreach (XmlNode node in codealto2)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    // Columns C01 to C09 are handled one by one with identical loops; a column
                    // left out here would stay plain and then fail to decrypt on load.
                    var c01 = xmlDoc.SelectNodes("//DATIALTI/C01");
                    if (c01.Count > 0)
                    {
                        foreach (XmlNode node in c01)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c02 = xmlDoc.SelectNodes("//DATIALTI/C02");
                    if (c02.Count > 0)
                    {
                        foreach (XmlNode node in c02)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c03 = xmlDoc.SelectNodes("//DATIALTI/C03");
                    if (c03.Count > 0)
                    {
                        foreach (XmlNode node in c03)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c04 = xmlDoc.SelectNodes("//DATIALTI/C04");
                    if (c04.Count > 0)
                    {
                        foreach (XmlNode node in c04)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c05 = xmlDoc.SelectNodes("//DATIALTI/C05");
                    if (c05.Count > 0)
                    {
                        foreach (XmlNode node in c05)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c06 = xmlDoc.SelectNodes("//DATIALTI/C06");
                    if (c06.Count > 0)
                    {
                        foreach (XmlNode node in c06)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c07 = xmlDoc.SelectNodes("//DATIALTI/C07");
                    if (c07.Count > 0)
                    {
                        foreach (XmlNode node in c07)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c08 = xmlDoc.SelectNodes("//DATIALTI/C08");
                    if (c08.Count > 0)
                    {
                        foreach (XmlNode node in c08)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c09 = xmlDoc.SelectNodes("//DATIALTI/C09");
                    if (c09.Count > 0)
                    {
                        foreach (XmlNode node in c09)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    //parte basso
                    var codebasso = xmlDoc.SelectNodes("//COMBOBASSO/CODE_BASSO");
                    // Lower section: the codes in COMBOBASSO and DATIBASSI, then DATIBASSI's nine
                    // value columns.
                    if (codebasso.Count > 0)
                    {
                        foreach (XmlNode node in codebasso)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var codebasso2 = xmlDoc.SelectNodes("//DATIBASSI/CODE_BASSO");
                    if (codebasso2.Count > 0)
                    {
                        foreach (XmlNode node in codebasso2)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c01b = xmlDoc.SelectNodes("//DATIBASSI/C01");
                    if (c01b.Count > 0)
                    {
                        foreach (XmlNode node in c01b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c02b = xmlDoc.SelectNodes("//DATIBASSI/C02");
                    if (c02b.Count > 0)
                    {
                        foreach (XmlNode node in c02b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c03b = xmlDoc.SelectNodes("//DATIBASSI/C03");
                    if (c03b.Count > 0)
                    {
                        foreach (XmlNode node in c03b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c04b = xmlDoc.SelectNodes("//DATIBASSI/C04");
                    if (c04b.Count > 0)
                    {
                        foreach (XmlNode node in c04b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c05b = xmlDoc.SelectNodes("//DATIBASSI/C05");
                    if (c05b.Count > 0)
                    {
                        foreach (XmlNode node in c05b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }
                    var c06b = xmlDoc.SelectNodes("//DATIBASSI/C06");
                    if (c06b.Count > 0)
                    {
                        foreach (XmlNode node in c06b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c07b = xmlDoc.SelectNodes("//DATIBASSI/C07");
                    if (c07b.Count > 0)
                    {
                        foreach (XmlNode node in c07b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c08b = xmlDoc.SelectNodes("//DATIBASSI/C08");
                    if (c08b.Count > 0)
                    {
                        foreach (XmlNode node in c08b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    var c09b = xmlDoc.SelectNodes("//DATIBASSI/C09");
                    if (c09b.Count > 0)
                    {
                        foreach (XmlNode node in c09b)
                        {
                            node.InnerText = cript3DES.EncryptData(node.InnerText);
                        }
                    }

                    // Saving is the last step of the try, so the destination is written only when
                    // every node was encrypted and never holds a half-encrypted document.
                    xmlDoc.Save(destinazione);
                }
                catch (XmlException x)
                {
                    MessageBox.Show(x.Message);
                }
                catch (Exception exe)
                {
                    MessageBox.Show(exe.Message);
                }
                finally
                {                  
                    // Runs whether or not encryption succeeded, so with cancellaOrigine the plain
                    // source file is removed either way.
                    if (cancellaOrigine)
                    {
                        File.Delete(origine);
                    }
                }
            
        }




        private void Form3_Load(object sender, EventArgs e)
        {
            // Runs on the UI thread before the form is shown, so the network calls block start-up
            // and the question dialog can be displayed directly.
            ControllaNuovaVersione();
            
            // Usage logging runs on a thread-pool thread and is not awaited; it touches only
            // fields, not controls, and swallows its own errors.
            Task.Run(() => LogSuAzure());
        }

        private void LogSuAzure()
        {

            // The connection string comes from the StorageConnectionString app setting; a missing
            // or malformed value makes Parse throw, which is caught and leaves both null so
            // logging is skipped.
            CloudStorageAccount storageAccount = null;
            CloudTableClient tableClient = null;
            try
            {
                string connectionstring = System.Configuration.ConfigurationManager.AppSettings["StorageConnectionString"];


                //determino lo storage
                storageAccount = CloudStorageAccount.Parse(connectionstring);
                //determino il table client
                tableClient = storageAccount.CreateCloudTableClient();
            }
            catch (Exception)
            {
            }


            if (storageAccount != null && tableClient != null)
            {
                try
                {
                    //preparo i dati per il tipo e l'id

                    string utenteWindows = "";
                    // The application name is the row key, paired with the partition key built
                    // below.
                    string applicazione = this.appName;

                    // utenteWindows starts empty, so this always sets it to user@machine; one
                    // record therefore exists per user, machine and application.
                    if (utenteWindows.Trim().Length == 0)
                    {
                        utenteWindows = System.Environment.UserName + "@" + System.Environment.MachineName;
                    }

                    //preparo la tabella che voglio utilizzare
                    CloudTable tabella = tableClient.GetTableReference("BralarexSoftwareUser");

                    //Recupero il record
                    TableOperation retrieveOperation = TableOperation.Retrieve<BralarexSoftwareUser>(utenteWindows, applicazione);
                    // Retrieve looks up by partition key and row key; when no entity exists the
                    // result object is null and the insert path below runs.
                    TableResult result = tabella.Execute(retrieveOperation);
                    BralarexSoftwareUser RecuperatoDaTabella = null;
                    TableOperation aggiornaTabella = null;

                    RecuperatoDaTabella = (BralarexSoftwareUser)result.Result;
                    if (RecuperatoDaTabella != null)
                    {
                        //setup per storage, non dovrebbe servire ma....
                        RecuperatoDaTabella.Timestamp = DateTime.Now;

                        RecuperatoDaTabella.Licenza = "FREE";
                        RecuperatoDaTabella.Lingua = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
                        RecuperatoDaTabella.UserName = System.Environment.UserName;
                        RecuperatoDaTabella.MachineName = System.Environment.MachineName;
                        RecuperatoDaTabella.Dominio = System.Environment.UserDomainName;
                        RecuperatoDaTabella.VersioneLocale = versionLocale;

                        try
                        {
                            // Each address lookup is wrapped on its own so a failed lookup keeps
                            // the stored value and the rest of the update still goes out.
                            RecuperatoDaTabella.IpInterno = this.GetInternalAddress();
                        }
                        catch
                        {

                        }
                        try
                        {
                            RecuperatoDaTabella.IpEsterno = GetPublicIP();
                        }
                        catch
                        {

                        }
                        try
                        {
                            // Counts runs: an existing record's count goes up by one on each
                            // start.
                            RecuperatoDaTabella.NumeroEsecuzioni = RecuperatoDaTabella.NumeroEsecuzioni + 1;
                        }
                        catch
                        {
                            RecuperatoDaTabella.NumeroEsecuzioni = 1;
                        }

                        RecuperatoDaTabella.EmailAddress = "";

                        // Replace carries the ETag read above, so a change between retrieve and
                        // replace makes Execute throw, which the outer catch swallows and that run
                        // is not counted.
                        aggiornaTabella = TableOperation.Replace(RecuperatoDaTabella);

                    }
                    else
                    {
                        // New record keyed by user@machine and the application name, with
                        // PrimoAccesso stamped once and the run count starting at 1.
                        RecuperatoDaTabella = new BralarexSoftwareUser(utenteWindows, applicazione);
                        RecuperatoDaTabella.Timestamp = DateTime.Now;

                        RecuperatoDaTabella.Licenza = "FREE";
                        RecuperatoDaTabella.Lingua = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
                        RecuperatoDaTabella.UserName = System.Environment.UserName;
                        RecuperatoDaTabella.MachineName = System.Environment.MachineName;
                        RecuperatoDaTabella.Dominio = System.Environment.UserDomainName;
                        RecuperatoDaTabella.VersioneLocale = versionLocale;

                        // The operation holds this entity object, so the fields assigned after it
                        // are still sent when Execute runs.
                        aggiornaTabella = TableOperation.Insert(RecuperatoDaTabella);

                        try
                        {
                            RecuperatoDaTabella.IpInterno = this.GetInternalAddress();
                        }
                        catch
                        {

                        }

                        try
                        {
                            RecuperatoDaTabella.IpEsterno = GetPublicIP();
                        }
                        catch
                        {

                        }

                        RecuperatoDaTabella.PrimoAccesso = DateTime.Now;
                        RecuperatoDaTabella.EmailAddress = "";
                        RecuperatoDaTabella.NumeroEsecuzioni = 1;
                    }
                    if (aggiornaTabella != null)
                    {
                        // Any storage error here is swallowed by the catch below; logging never
                        // reaches the user.
                        tabella.Execute(aggiornaTabella);
                    }
                }
                catch (Exception)
                {
                   
                }

                
            }



        }

        private void ControllaNuovaVersione()
        {
            //Prelevare la versione dell'applicazione
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);
            // Read again here so the comparison below uses the executable's current file version.
            versionLocale = fileVersion.FileVersion;


            //verificare la versione su Azure
            //Connessione Memcs            
            string versione_azure = "";
            // Same configuration-driven connection as LogSuAzure; without it versione_azure stays
            // empty and no prompt appears.
            CloudStorageAccount storageAccount = null;
            CloudTableClient tableClient = null;
            try
            {
                string connectionstring = System.Configuration.ConfigurationManager.AppSettings["StorageConnectionString"];


                //determino lo storage
                storageAccount = CloudStorageAccount.Parse(connectionstring);
                //determino il table client
                tableClient = storageAccount.CreateCloudTableClient();
            }
            catch (Exception)
            {
            }

            if (storageAccount != null && tableClient != null)
            {
                try
                {
                    //determino la tabella

                    CloudTable tabella = tableClient.GetTableReference("BralarexSoftware");

                    // Version entries are keyed by the application name with an empty row key.
                    TableOperation retrieveOperation = TableOperation.Retrieve<BralarexSoftware>(this.appName,"");
                    TableResult result = tabella.Execute(retrieveOperation);

                    // A missing entity or any storage error leaves versione_azure empty.
                    if (result.Result != null)
                    {
                        versione_azure = ((BralarexSoftware)result.Result).Versione;
                    }
                }
                catch
                {

                }
            }

            //verificare se devo informare l'utente
            if (versionLocale.Trim().Length > 0 && versione_azure.Trim().Length>0)
            {
                // Asked only when both versions are non-empty; IsToUpdate receives the remote
                // version first and the local one second.
                VersioneBralarex vm = new VersioneBralarex();
                if (vm.IsToUpdate(versione_azure, versionLocale))
                {
                   string titolo = Vocabolario.newVersionAvailable;
                   string messaggio = Vocabolario.newVersionAvailable + "." + System.Environment.NewLine;
                   messaggio = messaggio + Vocabolario.newVersionAvailable_downloadQuestion;                       

                    // Only Yes starts the download; No and Cancel both close the question without
                    // further action.
                    switch (System.Windows.Forms.MessageBox.Show(messaggio, titolo, MessageBoxButtons.YesNoCancel))
                    {
                        case System.Windows.Forms.DialogResult.Yes:

                            //Chiamare la funzione che ti scarica il file su disco
                            DownloadFile_NuovaVersione();

                            break;
                        case System.Windows.Forms.DialogResult.No:
                            break;
                        case System.Windows.Forms.DialogResult.Cancel:
                            break;
                    }
                }


            }


        }

        /// <summary>
        /// The remote URL is the DownloadFolderUrl setting plus the file name by plain
        /// concatenation, so the setting must end with a separator, e.g. a value ending in
        /// "/files/" followed by the installer name; the file is saved to a folder on the desktop.
        /// </summary>
        private void DownloadFile_NuovaVersione()
        {

            //Defile la sotto directory remota
            string remoteDirName = System.Configuration.ConfigurationManager.AppSettings["DownloadFolderUrl"];
            ///definisco l'eseguibile da scaricare
            string fileName = this.fileNameInstallazione;

            //PosizionediLAVORO
            //definisco la directory e d verifico che esista.
            string localState = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            localState = Path.Combine(localState, "Bralarex");
            // The desktop subfolder is created when missing so DownloadFileAsync has a folder to
            // write into.
            if (!Directory.Exists(localState))
            {
                Directory.CreateDirectory(localState);
            }

            //preparo la stringa con il percorso completo alz file remoto
            string remotePath = remoteDirName + fileName;

            //preparo il percorso completo al file locale
            string localPath = Path.Combine(localState, fileName);

            //queste istruzioni usano la variabile wbc e la funzione wbc_DownloadFileCompleted definita nel form come after method. Quest'ultima rimane dal lato client.

            //inizio download file
            wbc.DownloadFileAsync(new Uri(remotePath), localPath);

        }

        // istruzione per la funzione dell'evento di completamento                
        void wbc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Rebuilds the same desktop path as DownloadFile_NuovaVersione instead of receiving it
            // from the event.
            string localState = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            localState = Path.Combine(localState, "Bralarex");
            string localPath = null;
            string fileName = this.fileNameInstallazione;
            localPath = Path.Combine(localState, fileName);

            // The user is told only when the download ended without error or cancellation and the
            // file is present; failures end silently.
            if (e.Error == null && !e.Cancelled && System.IO.File.Exists(localPath))
            {
                string titolo = Vocabolario.newVersionAvailable;
                string messaggio = Vocabolario.DownloadCompleted + "." + System.Environment.NewLine;
                messaggio = messaggio + Vocabolario.CloseApplication + "." + System.Environment.NewLine;
                messaggio = messaggio + Vocabolario.FileInTheFolder + " " + localPath + System.Environment.NewLine;
                messaggio = messaggio + Vocabolario.onYourDesktop;                 

                // Tells the user the download finished, to close the program, and where the
                // installer was saved on the desktop.
                System.Windows.Forms.MessageBox.Show(messaggio, titolo);
            }
            else
            {
               
            }

        }

        

        //variabili utilizzate

        private string GetInternalAddress()
        {
            IPHostEntry host;
            // Returned unchanged when the host has no IPv4 address.
            string localIP = "?";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                // IPv6 entries are ignored and each IPv4 match overwrites the previous one, so
                // with two IPv4 addresses the second in the list is returned.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                }
            }

            return localIP;
        }


        public string GetPublicIP()
        {
            string address = "";
            // Fetches the HTML page of a public IP-echo service synchronously; callers wrap this
            // in try blocks because network failures throw.
            WebRequest request = WebRequest.Create("http://checkip.dyndns.org/");
            using (WebResponse response = request.GetResponse())
            using (StreamReader stream = new StreamReader(response.GetResponseStream()))
            {
                address = stream.ReadToEnd();
            }

            //Cuatro partes da IP address. you must remove the rest.
            int first = address.IndexOf("Address: ") + 9;
            // The address is the text between "Address: " (9 characters skipped past its start)
            // and "</body>"; for a body ending "Current IP Address: X</body>" the result is X.
            int last = address.LastIndexOf("</body>");
            address = address.Substring(first, last - first);

            return address;
        }


        /// <summary>
        /// The license server list is filtered by name and ordered by Versione descending, so the
        /// newest matching entry is used; with none, myapp is null.
        /// </summary>
        private void CaricaDatiLicenza()
        {
            //ci assicuriamo di utilizzare la versione più recente
            myapp = server.applicazioni.Where(a => a.Nome == appName).OrderByDescending(a => a.Versione).FirstOrDefault();
            

            string localappdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string allappdata = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            if (this != null)
            {
                // Builds the same machine-wide data folder as GestioneFileDB, level by level,
                // creating any missing level.
                string appDatadirname = allappdata;
                //Verifico che esista la cartella bralarex
                string pathbralarex = Path.Combine(appDatadirname, "Bralarex");
                if (!Directory.Exists(pathbralarex))
                { Directory.CreateDirectory(pathbralarex); }
                //Verifico che esista la cartella
                pathbralarex = Path.Combine(pathbralarex, appName);
                if (!Directory.Exists(pathbralarex))
                { Directory.CreateDirectory(pathbralarex); }
                //Verifico che esista la cartella data
                pathbralarex = Path.Combine(pathbralarex, "data");
                if (!Directory.Exists(pathbralarex))
                { Directory.CreateDirectory(pathbralarex); }

                //costruisco il nome del file di licenza
                string nomefile = Path.Combine(pathbralarex, "lic_" + appName + ".xml");

                //se il file di licenza non esiste chiamo la finestra di generazioen della licenza

                try
                {
                    // With no license file the panel is asked once to create a new license; the
                    // exists check below then runs again.
                    if (!File.Exists(nomefile))
                    {
                        //aggiorna la finestra sul licenze
                        if (!this.LancioLicenzaFatto)
                        {
                            this.LancioLicenzaFatto = true;


                            panelLIcenza1.applicazioneDiCuiCercareLaLicenza = appName;
                            // If the panel has written the file by the time this returns, it is
                            // read below; otherwise the missing-file message is shown.
                            panelLIcenza1.CreaNuovaLicenza();
                        }                       

                    }
                    else
                    {

                    }
                }
                catch
                {

                }
                finally
                { }

                //leggo la licenza per l'uso del programma
                if (File.Exists(nomefile))
                {                   
                    // Reading the file decides programmaUsabile through LeggiFileConfigXml and
                    // ControlloLicenza.
                    LeggiFileConfigXml(nomefile);
                }
                else
                {
                    // Shown when the license file still does not exist after the panel was asked
                    // to create one.
                    MessageBox.Show("non esiste il file licenze");
                }
                
            }//fine del controllo sulla form vuota
        }//fine funzione     

        private void panelLIcenza1_VisibleChanged(object sender, EventArgs e)
        {
            // Re-runs the whole license load each time the license panel is shown or hidden, once
            // toolStripButtonLicenzse_Click has hooked this handler.
            CaricaDatiLicenza();
        }
        /// <summary>
        /// Expects a root element whose Application children carry name and version attributes and
        /// hold the license string as inner text; virtual so a derived form can read a different
        /// layout.
        /// </summary>
        public virtual void LeggiFileConfigXml(string nomefile)
        {
            //prelevo la licenza dal file locale
            bool TrovataApp = false;
            bool TrovataLicenzaappVersione = false;

            XmlDocument doc = new XmlDocument();
            try
            {
                // A load failure is only reported; the document then has no root element.
                doc.Load(nomefile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            XmlElement root = doc.DocumentElement;
            // Only direct children named Application are considered; any other node is skipped.
            foreach (XmlNode rc in root.ChildNodes)
            {
                if (rc.Name == "Application")
                {
                    try
                    {
                        // A missing name or version attribute throws inside this try and that node
                        // is skipped; a name match alone records the text, even for another
                        // version.
                        if (rc.Attributes["name"].Value.ToString() == this.myapp.Nome)
                        {
                            TrovataApp = true; //mi serva per determinare se ho trovato la app di menu o no.
                            if (rc.InnerText != null && rc.InnerText.Trim().Length > 0)
                            {
                                this.LicenzaStringa = rc.InnerText;
                            }
                            // Versions must match as exact strings; the loop stops at the first
                            // matching version, so later entries cannot overwrite it.
                            if (rc.Attributes["version"].Value == this.myapp.Versione)
                            {
                                if (rc.InnerText != null && rc.InnerText.Trim().Length > 0)
                                {
                                    this.LicenzaStringa = rc.InnerText;
                                }
                                else
                                {
                                    this.LicenzaStringa = "";
                                }

                                TrovataLicenzaappVersione = true; //uso questa variabile dopo il ciclo foreach per determinare se usare l'app sempre o se attivare la finestra quando non va.
                                break;
                            }
                        }
                    }
                    catch
                    {

                    }


                }
            }


            //se la variabili entrrambi a true allora 
            if (TrovataApp)
            {
                // The application was found but no entry has the current version, or its license
                // text is empty, so the license panel is asked once to create a new license.
                if (TrovataLicenzaappVersione == false || LicenzaStringa.Trim().Length == 0)
                {
                    //carico la finestra delle licenze
                    if (!this.LancioLicenzaFatto)
                    {
                        this.LancioLicenzaFatto = true;


                        panelLIcenza1.applicazioneDiCuiCercareLaLicenza = appName;
                        panelLIcenza1.CreaNuovaLicenza();
                    }
                }
                else
                {
                    //controllo se la devo usare o no
                    try
                    {
                        // The only place programmaUsabile is assigned; an exception from the
                        // server check sends the user to the license panel instead.
                        this.programmaUsabile = this.ControlloLicenza(myapp.Nome, LicenzaStringa, myapp.Versione);
                    }
                    catch
                    {
                        //carico la finestra delle licenze
                        if (!this.LancioLicenzaFatto)
                        {
                            this.LancioLicenzaFatto = true;


                            panelLIcenza1.applicazioneDiCuiCercareLaLicenza = appName;
                            panelLIcenza1.CreaNuovaLicenza();
                        }
                    }


                }

            }
            else
            {
                //carico la finestra delle licenze
                if (!this.LancioLicenzaFatto)
                {
                    // No Application entry for this program at all: the license panel is asked,
                    // once, to create a license.
                    this.LancioLicenzaFatto = true;


                    panelLIcenza1.applicazioneDiCuiCercareLaLicenza = appName;
                    panelLIcenza1.CreaNuovaLicenza();
                }
            }
        }


        /// <summary>
        /// Viene chiamato dopo aver scelto la licenza dalla finestra di caricamento della licenza
        /// </summary>
        /// <param name="app"></param>
        /// <param name="licenza"></param>
        /// <param name="versione"></param>
        private bool ControlloLicenza(string app, string licenza, string versione)
        {
            //aggiunto 20150313 per la gestione dei privilegi di licenza
            bool risolutivo = false;


            //controlla che la licenza sia valida
            risolutivo = server.ControlloLicenza(app, licenza, versione, 0);


            //se licenza valida allora proseguo con ulteriori controlli

            if (risolutivo)
            {
                //tipo di licenza, free o fullLicence
                string tipoLicenza = server.DammiTipoLicenza(licenza);

                //se tipo licenza è FREE procedo con ulteriori controlli , altrimenti verrà usata la applicazione fatturabile
                if (tipoLicenza == tipoLIcenzaApp.FREE.ToString())
                {
                    //procedo con il prelievo del numero di esecuzioni tramite il registry. Se è superiore a 10 allora deve uscire.

                    string NumeroDiEsecuzioni;

                    //--istorico del registro
                    try
                    {
                        //REGISTRI BRALAREX 64BIT e 32BIT
                        //HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Bralarex\Programmi\BRAMEC
                        //HKEY_LOCAL_MACHINE\SOFTWARE\Bralarex\Programmi\BRAMEC


                        //my code to read from a 32-bit registry on a 32/64 bit OS, or a 64-bit registry on a 64 bit OS            

                        //apre il registry 32bit sia su 32bit OS che su 64bit OS - tramite il framework 4 in poi
                        RegistryKey rkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        //recupera la chiave specifica dei dati organizzativi
                        //in realtà il using non serverebbe ma meglio tenerlo.
                        using (RegistryKey orgKey = rkey.OpenSubKey(@"SOFTWARE\Bralarex\Programmi\BRAMEC", false))
                        {
                            //carica come stringa il numero di esecuzioni dal registro
                            NumeroDiEsecuzioni = (string)orgKey.ToString();
                        }                                                   

                    }
                    catch
                    {
                        // Reached when reading through the 32-bit registry view fails for any
                        // reason, including a missing key, where OpenSubKey returns null and the
                        // ToString call throws; the 64-bit view is tried the same way.
                        try
                        {
                            //apre il registry 64bit sia su 32bit OS che su 64bit OS tramite il framework 4 in poi
                            RegistryKey rkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                            using (RegistryKey orgKey = rkey.OpenSubKey(@"SOFTWARE\Bralarex\Programmi\BRAMEC", false))
                            {
                                //carica come stringa il numero di esecuzioni dal registro
                                NumeroDiEsecuzioni = (string)orgKey.ToString();
                            }
                        }
                        catch
                        {
                            // Both views failed, so the run-count check below is skipped and a
                            // valid FREE license stays valid.
                            NumeroDiEsecuzioni = null;
                        }
                                                

                    }                  

                    //se il numero di esecuzione è nullo allora non fare nulla
                    if (NumeroDiEsecuzioni != null)
                    {
                        try
                        {
                            // Text above 10 blocks use: "11" makes the result false while "10"
                            // keeps it true; text that is not a number throws and also makes it
                            // false.
                            if (Convert.ToInt32(NumeroDiEsecuzioni) > 10)
                            {
                                risolutivo = false;
                            }
                        }
                        catch
                        {
                            risolutivo = false;
                        }

                    }
                }

            }

            // True only when the server accepts the license and it is not FREE, or it is FREE and
            // the registry value was unreadable or at most 10.
            return risolutivo;

        }//fine funzione

        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            // Closing the form runs Dispose, which frees the designer's components container.
            this.Close();
        }

        /// <summary>
        /// Restores the central table and hides both panels; across the three view handlers the
        /// button of the view on screen is the disabled one.
        /// </summary>
        private void toolStripButtonHome_Click(object sender, EventArgs e)
        {
            //imposta la visualizzazione
            panelLIcenza1.Visible = false;
            tableLayoutPanelCentrale.Visible = true;
            toolStripButtonHome.Enabled = false;
            toolStripButtonLicenzse.Enabled = true;
            toolStripButtonabout.Enabled = true;
            panelAbout.Visible = false;
        }

        /// <summary>
        /// Hides the central table and the about panel and shows the license panel; the
        /// VisibleChanged hook makes later show or hide changes reload the license.
        /// </summary>
        private void toolStripButtonLicenzse_Click(object sender, EventArgs e)
        {
            //imposta la visualizzazione
            this.toolStripButtonHome.Enabled = true;
            this.toolStripButtonLicenzse.Enabled = false;
            this.toolStripButtonabout.Enabled = true;
            tableLayoutPanelCentrale.Visible = false;
            panelAbout.Visible = false;
            panelLIcenza1.Visible = true;
            panelLIcenza1.VisibleChanged += new EventHandler(this.panelLIcenza1_VisibleChanged);

            //carica i dati
            panelLIcenza1.CaricaDatiLicenza(appName);
        }



        /// <summary>
        /// Shared by all eight type checkboxes; dst is null when the license check failed, so
        /// nothing is filtered then.
        /// </summary>
        private void checkBox_ALTO_CheckedChanged(object sender, EventArgs e)
        {
            //senza licenza valida le tabelle non sono caricate
            if (dst != null)
            {
                riempieComboAlto();
            }
        }


        /// <summary>
        /// Builds a RowFilter of OR clauses from the checked types, always including TIPO = '' so
        /// untyped rows stay listed and the filter is never empty.
        /// </summary>
        private void riempieComboAlto()
        {
            // Every clause ends in " OR", so the joined string always ends with that word.
            string b = " TIPO = '' OR";
            string bBA = "";
            if (checkBoxBA.Checked)
            {
                bBA = " TIPO = 'BA' OR";
            }
            string bPG = "";
            if (checkBoxPG.Checked)
            {
                bPG = " TIPO = 'PG' OR";
            }
            string bG = "";
            if (checkBoxG.Checked)
            {
                bG = " TIPO = 'G' OR";
            }
            string bWW = "";
            if (checkBoxWW.Checked)
            {
                bWW = " TIPO = 'WW' OR";
            }
            string bBSF = "";
            if (checkBoxBSF.Checked)
            {
                bBSF = " TIPO = 'BSF' OR";
            }
            string bUNF = "";
            if (checkBoxUNF.Checked)
            {
                bUNF = " TIPO = 'UNF' OR";
            }
            string bUNEF = "";
            if (checkBoxUNEF.Checked)
            {
                bUNEF = " TIPO = 'UNEF' OR";
            }
            string bUNC = "";
            if (checkBoxUNC.Checked)
            {
                bUNC = " TIPO = 'UNC' OR";
            }

            // With only BA and UNC checked this is " TIPO = '' OR TIPO = 'BA' OR TIPO = 'UNC' OR".
            string bTOTALE = b + bBA + bPG + bG + bWW + bBSF + bUNF + bUNEF + bUNC;

            // Drops the final "OR", leaving " TIPO = '' OR TIPO = 'BA' OR TIPO = 'UNC' "; the
            // trailing space is harmless in a filter.
            bTOTALE = bTOTALE.Substring(0, bTOTALE.Length - 2);


            // Only rows whose TIPO is empty or one of the checked codes pass; the view works over
            // the table decrypted in CaricoDataSet.
            DataView dv = new DataView(dst.Tables["COMBOALTO"]);
            dv.RowFilter = bTOTALE;
            //carico la combo di alto
            comboBox1.DataSource = dv;
            // Display and value both use CODE_ALTO, so SelectedValue is the code
            // comboBox1_SelectedIndexChanged looks up.
            comboBox1.DisplayMember = "CODE_ALTO";
            comboBox1.ValueMember = "CODE_ALTO";

        }




        private void checkBox_BASSO_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the about panel and hides the central table and license panel; the about button is
        /// disabled while its view is on screen.
        /// </summary>
        private void toolStripButtonabout_Click(object sender, EventArgs e)
        {
            //imposta la visualizzazione
            this.toolStripButtonHome.Enabled = true;
            this.toolStripButtonLicenzse.Enabled = true;
            this.toolStripButtonabout.Enabled = false;
            tableLayoutPanelCentrale.Visible = false;
            panelAbout.Visible = true;
            panelLIcenza1.Visible = false;
        }


        //Fine eventi sul form
    }   
    
}
