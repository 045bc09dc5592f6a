using ValtaVio.Tabelle;

namespace ValtaVio.General
{
    /// <summary>
    /// record identificato da un codice stringa, con le tabelle del suo database
    /// </summary>
    public class RecordCodiceStringa
    {
        private string codice = "";

        public string Codice
        {
            get { return codice; }
            set { codice = value ?? ""; }
        }

        public DatabaseBralarex DatabaseBralarex { get; set; }

        public RecordCodiceStringa()
        {
        }

        public RecordCodiceStringa(string strCodice)
        {
            Codice = strCodice;
        }
    }
}
