/*
 * Records one user's use of an application as an Azure Table Storage row, with the user as
 * partition key and the application as row key, plus license, machine, network, version and usage
 * columns.
 */
using Microsoft.WindowsAzure.Storage.Table;
using System;

namespace Dorrovel.Azure
{
    public class BralarexSoftwareUser : TableEntity
    {

        public BralarexSoftwareUser(string utente, string applicazione = "")
        {
            this.PartitionKey = utente;
            this.RowKey = applicazione;
        }
        /// <summary>
        /// The table client needs this parameterless constructor to create entities when reading
        /// rows.
        /// </summary>
        public BralarexSoftwareUser() { }


        public string Licenza { get; set; }
        public string Lingua { get; set; }
        public string UserName { get; set; }
        public string MachineName { get; set; }
        public string Dominio { get; set; }
        public string IpInterno { get; set; }
        public string IpEsterno { get; set; }
        public string VersioneLocale { get; set; }
        /// <summary>
        /// Nullable, so a row without this value reads back as null rather than a default.
        /// </summary>
        public System.DateTime? PrimoAccesso { get; set; }
        public string EmailAddress { get; set; }
        public int? NumeroEsecuzioni { get; set; }
    }
}
