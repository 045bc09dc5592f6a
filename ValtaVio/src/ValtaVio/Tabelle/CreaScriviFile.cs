/*
 * The constructor writes stringa as the whole content of a file. An empty filename falls back to
 * FILE_NAME, and any existing file is deleted first, so the text replaces earlier content instead
 * of being appended.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace ValtaVio.Tabelle
{
    public class CreaScriviFile
    {
        private const string FILE_NAME = @"C:\MyFile.txt";
        public CreaScriviFile(string filename, string stringa)
        {
            if (string.Equals(filename, ""))
            {
                filename = FILE_NAME;
            }
            //elimina il file in questione se esiste

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            // crea e scrive il file
            StreamWriter w = File.CreateText(filename);
            w.Write(stringa);
            w.Close();
        }
    }
}
