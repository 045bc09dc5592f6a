/*
 * Builds an About page whose single label fills the panel with centred text and shows the product
 * name and file version read from the running assembly's file.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace FiletorM
{
    /// <summary>
    /// pagina informazioni: nome del programma e versione in esecuzione
    /// </summary>
    public class PanelAbout : UserControl
    {
        private Label labelInfo;

        public PanelAbout()
        {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            labelInfo = new Label();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelInfo.Text = fileVersion.ProductName + " " + fileVersion.FileVersion;
            this.Controls.Add(labelInfo);
        }
    }
}
