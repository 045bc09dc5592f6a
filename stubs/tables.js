// Stand-in for the vendor's Azure Table server, on the local Azurite (see azure.sh):
// creates the program's two tables and, given a version, publishes it as FiletM's
// BralarexSoftware row (PartitionKey FiletM, RowKey empty).
// Use: node tables.js [version]
const { TableClient } = require("@azure/data-tables");

const connessione = "UseDevelopmentStorage=true";

function tabella(nome) {
  return TableClient.fromConnectionString(connessione, nome, { allowInsecureConnection: true });
}

async function main(versione) {
  for (const nome of ["BralarexSoftware", "BralarexSoftwareUser"]) {
    await tabella(nome).createTable();
  }
  if (versione) {
    await tabella("BralarexSoftware").upsertEntity({ partitionKey: "FiletM", rowKey: "", Versione: versione }, "Replace");
    console.log("published FiletM " + versione);
  }
}

main(process.argv[2]).catch((e) => {
  console.error(e.message);
  process.exit(1);
});
