namespace ValtaVio.Tabelle
{
    /// <summary>
    /// la tabella registrata con quel nome nel database
    /// </summary>
    public class TabellaDatabase
    {
        public TabellaBralarex DatiTabella { get; private set; }

        public TabellaDatabase(DatabaseBralarex database, string nomeTabella)
        {
            DatiTabella = database[nomeTabella];
        }
    }
}
