/*
 * Leggi reads a whole text file into one string, using FILE_NAME unless a path is given to the
 * constructor. Every line is appended with "\n", so the result ends with "\n" and Windows line
 * breaks become single line feeds. If the file is missing, Leggi returns a message that contains
 * the path and does not throw.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ValtaVio.Tabelle
{
    public class LeggiFile
    {

        private string FILE_NAME = @"C:\MyFile.txt";
        private string errore = @"ERRORE : file non esistente";

        public string ERRORE
        {
            get { return errore;}
        }
        
        public LeggiFile()
        {

        }
        public LeggiFile(string filename)
        {
            this.FILE_NAME = filename;
        }
        public string Leggi()
        {
            string restituisci = "ERRORE " + FILE_NAME + " non trovato .";
            if (File.Exists(FILE_NAME))
            {
                StreamReader r = File.OpenText(FILE_NAME);
                
                restituisci = String.Empty;
                for (string temp; (temp = r.ReadLine()) != null; )
                {
                    restituisci = restituisci + temp + "\n";
                }
                r.Close();
            }
            return restituisci;

        }
    }
}
