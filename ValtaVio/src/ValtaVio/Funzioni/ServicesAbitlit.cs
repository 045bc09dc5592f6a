/*
 * Keeps an in-memory catalog of application names and versions, and issues and validates license
 * strings. A license is six dot-separated fields (type, expiry as an integer date from TimeClass,
 * operating system, application, version, machine name) encrypted by a Cript3DES_2 instance with
 * its initial passphrase, since Chiave is never assigned here. DammiUnaLicenza builds and encrypts
 * the fields, ControlloLicenza checks the catalog, decrypts and hands the fields to
 * ControlloLicenza01, and RecuperaDatiLicenza and DammiTipoLicenza read them back. Only version
 * 1_0_0_0 has a layout, in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Bralarex.TimeFunction.Port;




namespace ValtaVio.Funzioni
{
    public sealed class BralarexLicenseServer
    {
        public List<applicazioneBralarex> applicazioni
        {
            set { _applicazioni = value; }
            get { return _applicazioni; }
        }
        private List<applicazioneBralarex> _applicazioni;

        public VersioneBralarex GestoreVersioni
        {
            set { _gestoreVersioni = value; }
            get { return _gestoreVersioni; }
        }
        private VersioneBralarex _gestoreVersioni;

        private TimeClass DI = new TimeClass();
        private Cript3DES_2 cripto = new Cript3DES_2();


        public BralarexLicenseServer()
        {
          

            // Catalog entries are matched later on Nome and Versione; all three are registered at
            // 1_0_0_0, the only version the license layout accepts.
            applicazioni = new List<applicazioneBralarex>();
            GestoreVersioni = new VersioneBralarex();


            applicazioneBralarex a = new applicazioneBralarex();
            a.Nome = "BRAME";
            a.Versione = "1_0_0_0";
            moduloApplicazioneBralarex m = new moduloApplicazioneBralarex();
            m.Nome = "metal_structural_work_light";
            m.Descrizione = "carpenteria meccanica light";
            applicazioni.Add(a);


            a = new applicazioneBralarex();
            a.Nome = "FiletorM";
            a.Versione = "1_0_0_0";
            applicazioni.Add(a);


            a = new applicazioneBralarex();
            a.Nome = "FiletM";
            a.Versione = "1_0_0_0";
            applicazioni.Add(a);
        }




        /// <summary>
        /// Returns true only when the name and version pair is catalogued, the license decrypts and
        /// every field matches; data lets a caller check against a given date instead of today.
        /// </summary>
        public bool ControlloLicenza(string applicazione, string licenza, string versione, int data = 0)
        {
          

            bool ok = false;
            foreach (applicazioneBralarex a in applicazioni)
            {
                if (a.Nome == applicazione)
                {
                    if (a.Versione == versione)
                    {
                        ok = true;
                        break;
                    }
                }

            }

            if (data == 0)
            {
                data = DI.MathDateNow();
            }



            if (ok)
            {
                // Decryption errors are not caught here, so a malformed license throws instead of
                // returning false.
                string s = cripto.DecryptString(licenza);
                if (s.Length > 0)
                {
                    string[] strings = s.Split('.');
                    if (strings.Length > 0)
                    {
                        if (versione == "1_0_0_0")
                        {
                            return ControlloLicenza01(strings, applicazione, versione, data);
                        }
                    }

                }
            }

            return false;
        }

        public string DammiTipoLicenza(string licenza)
        {



            string s = cripto.DecryptString(licenza);
            if (s.Length > 0)
            {
                string[] strings = s.Split('.');
                return strings[0];
            }
            else
                return "";
        }


        private bool ControlloLicenza01(string[] s, string applicazione, string versione, int data = 0)
        {
            // Fields are read by position: 0 type, 1 expiry, 2 OS, 3 application, 4 version, 5
            // machine; any fields beyond six are ignored.
            if (s.Length < 6)
                return false;


            for (int i = 0; i < 6; i++)
            {
                if (s[i].Trim().Length == 0)
                {
                    return false;
                }
            }


            if (s[0] != tipoLIcenzaApp.demo.ToString() && s[0] != tipoLIcenzaApp.normale.ToString())
            {
                return false;
            }

            int dataD = 0;

            try
            {
                dataD = Convert.ToInt32(s[1]);
                // Expiry is inclusive: with dataD 500, a check on date 500 passes and one on 501
                // fails; a non-integer field makes Convert.ToInt32 throw, which is treated as
                // invalid.
                if (dataD < data)
                {
                    return false;

                }
            }
            catch
            {

                return false;
            }

            // Dots are replaced because they separate fields; the license only validates on a
            // machine whose OS string and name equal the ones recorded when it was issued.
            if (Environment.OSVersion.ToString().Replace('.', '_') != s[2])
            {
                return false;
            }

            if (applicazione != s[3])
            {
                return false;
            }

            if (versione != s[4])
            {
                return false;
            }


            if (Environment.MachineName.ToString().Replace('.', '_') != s[5])
            {
                return false;
            }


            return true;
        }


        /// <summary>
        /// Any tipo other than demo or normale, including null, silently becomes demo.
        /// </summary>
        public string DammiUnaLicenza(string app, string tipo, int dataMatematicaDiScadenza = 0, int dataMatematicaDiPartenza = 0, int giorni = 0, string versione = "", string nomeComputer = "", string sistemaOPerativo = "")
        {
            tipoLIcenzaApp tip;
            switch (tipo)
            {
                case "demo":
                    tip = tipoLIcenzaApp.demo;
                    break;
                case "normale":
                    tip = tipoLIcenzaApp.normale;
                    break;
                default:
                    tip = tipoLIcenzaApp.demo;
                    break;
            }



            return DammiUnaLicenza(app, tip, dataMatematicaDiScadenza, dataMatematicaDiPartenza, giorni, versione, nomeComputer, sistemaOPerativo);
        }




        public string DammiUnaLicenza(string app, tipoLIcenzaApp tipo, int dataMatematicaDiScadenza = 0, int dataMatematicaDiPartenza = 0, int giorni = 0, string versione = "", string nomeComputer = "", string sistemaOPerativo = "")
        {
            string licenza = "";

           
            // With no version given, the catalog entry for app with the greatest Versione,
            // compared as strings, is used; an unknown app leaves versione empty and no license is
            // produced.
            if (versione.Trim().Length == 0)
            {
              applicazioneBralarex ss = applicazioni.Where(a => a.Nome == app).OrderByDescending(a => a.Versione).FirstOrDefault();
              if (ss != null)
              {
                  versione = ss.Versione;
              }
            }

            // An explicit expiry wins and the start and day count are ignored; otherwise expiry is
            // start plus giorni via SommaGiorni, so leaving both at 0 gives today plus 30 days.
            if (dataMatematicaDiScadenza == 0)
            {
                if (dataMatematicaDiPartenza == 0)
                {
                    dataMatematicaDiPartenza = DI.MathDateNow();
                }

                if (giorni == 0)
                {
                    giorni = 30;
                }

                dataMatematicaDiScadenza = DI.SommaGiorni(dataMatematicaDiPartenza, giorni);

            }


            // These defaults bind the license to the machine that issues it; pass the target
            // machine's name and OS string to issue it for another machine.
            if (nomeComputer.Trim().Length == 0)
                nomeComputer = Environment.MachineName.ToString();

            if (sistemaOPerativo.Trim().Length == 0)
                sistemaOPerativo = Environment.OSVersion.ToString();

            // app and versione are inserted unchanged, so they must contain no dot, or splitting
            // yields more than six misaligned fields.
            if (app.Length > 0 && versione.Length > 0)
            {
                if (versione == "1_0_0_0")
                {
                    licenza = tipo.ToString() + "." + dataMatematicaDiScadenza.ToString() + "." + sistemaOPerativo.ToString().Replace('.', '_') + "." + app + "." + versione + "." + nomeComputer.ToString().Replace('.', '_');
                    licenza = cripto.EncryptData(licenza);
                    return licenza;
                }
            }

            // Failure returns plain text, not Base64 ciphertext, so passing it to ControlloLicenza
            // makes decryption throw.
            return "app " + app + ". versione " + versione;
        }


        /// <summary>
        /// Returns the decrypted fields for display, or null when decryption fails or yields empty
        /// text; with six or more fields, the OS and machine name have their underscores turned
        /// back into dots, including any underscores that were there originally.
        /// </summary>
        public string[] RecuperaDatiLicenza(string licenza)
        {
            string s = "";
            try
            {
                 s = cripto.DecryptString(licenza);

            }
            catch (Exception)
            {
                return null;
            }

            if (s.Length > 0)
            {
                string[] strings = s.Split('.');


                if (strings.Length > 0)
                {
                    if (strings.Length > 5)
                    {
                        strings[5] = strings[5].Replace('_', Convert.ToChar("."));
                        strings[2] = strings[2].Replace('_', Convert.ToChar("."));
                    }
                    return strings;
                }
            }

            return null;
        }




    }



    /// <summary>
    /// moduli starts as an empty list so callers can Add without a null check.
    /// </summary>
    public class applicazioneBralarex
    {
        public string Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }
        private string _nome;

        public string Versione
        {
            set { _versione = value; }
            get { return _versione; }
        }
        private string _versione;

        public List<moduloApplicazioneBralarex> moduli
        {
            set { _moduli = value; }
            get { return _moduli; }
        }
        private List<moduloApplicazioneBralarex> _moduli;

        public applicazioneBralarex()
        {
            moduli = new List<moduloApplicazioneBralarex>();

        }



    }


    public class moduloApplicazioneBralarex
    {
        public string Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }
        private string _nome;

        public string Versione
        {
            set { _versione = value; }
            get { return _versione; }
        }
        private string _versione;


        public string Descrizione
        {
            set { _descrizione = value; }
            get { return _descrizione; }
        }
        private string _descrizione;


    }



}
