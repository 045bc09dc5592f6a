/*
 * The constructor does all the work. It appends every line of the file at PathOrigine to the end
 * of the file at PathDestinzione. File.AppendText creates the destination when it is missing, and
 * each line is written back with WriteLine's line ending.
 */
using System.IO;
using System.Windows.Forms;

namespace ValtaVio.Tabelle
{
    public class AppendFile
    {
        public AppendFile(string PathOrigine, string PathDestinzione)
        {
            // Add text to an existing File
           
             using (StreamWriter w = File.AppendText(PathDestinzione))
             {
                 using (StreamReader r = File.OpenText(PathOrigine))
                 {
                     string temp = "";
                     while ((temp = r.ReadLine()) != null)
                     {
                         w.WriteLine(temp);
                     }
                 }
             }
              
        }
    }
}
