/*
 * Describes one software download entry as an Azure Table Storage row, with the name as partition
 * key and an optional row key that defaults to empty.
 */
using Microsoft.WindowsAzure.Storage.Table;
using System;

namespace Dorrovel.Azure
{
    public class BralarexSoftware : TableEntity
    {
        public BralarexSoftware(string Nome, string riga="")
        {
            this.PartitionKey = Nome;
            this.RowKey = riga;
        }
        public BralarexSoftware() { }


        public string DownloadLink { get; set; }
        public string Lingua { get; set; }
        public string Versione { get; set; }
        /// <summary>
        /// Hides the inherited offset-based Timestamp and exposes it as a UTC DateTime.
        /// </summary>
        public new DateTime Timestamp { get { return base.Timestamp.UtcDateTime; } set { base.Timestamp = value; } }
    }
}
