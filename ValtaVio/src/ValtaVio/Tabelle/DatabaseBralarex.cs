using System.Collections.ObjectModel;

namespace ValtaVio.Tabelle
{
    /// <summary>
    /// le tabelle registrate di un'azienda, per nome tabella
    /// </summary>
    public class DatabaseBralarex : KeyedCollection<string, TabellaBralarex>
    {
        public string NomeAzienda { get; set; }

        protected override string GetKeyForItem(TabellaBralarex tabella)
        {
            return tabella.NomeTabella;
        }
    }
}
