/*
 * Holds a DataSet together with a table name and two free strings, fname and dname, for callers to
 * fill. Both constructors create a new empty DataSet. The one-argument form also replaces the
 * default table name "PROVA", and fname and dname start out null. Every property only reads or
 * writes its backing field with no checks, so ds can later be set to null or replaced by another
 * DataSet.
 */
using System.Data;
using System.Windows.Forms;

namespace ValtaVio.Tabelle
{
    public class FileDataset
    {
        private string sNomeTabella = "PROVA";
        public string NomeTabella
        {
            get
            {
                return sNomeTabella;
            }
            set
            {
                sNomeTabella = value;
            }
        }
        public FileDataset() : base()
        {
            ds = new DataSet();
        }
        public FileDataset(string stringaNomeTabella)
        {
            ds = new DataSet();
            NomeTabella = stringaNomeTabella;

        }
        /// <summary>
        /// ds reads and writes dst, which is declared further down.
        /// </summary>
        public DataSet ds
        {
            get
            {
                return dst;
            }
            set
            {
                dst = value;
            }
        }
        public string fname
        {
            get
            {
                return sfname;
            }
            set
            {
                sfname = value;
            }
        }
        public string dname
        {
            get
            {
                return sdname;
            }
            set
            {
                sdname = value;
            }
        }
        private DataSet dst;
        private string sfname;
        private string sdname;
        public void CreaDataSet(string dirName, string fileName)
        {
           
        }
        public void CreaDataSet2(string dirName, string fileName)
        {
        }
    }
}
