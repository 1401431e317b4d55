/*
 * Inserts one Department entity, ID "1" and name "Research", into the Azure table "department",
 * which GetTable opens from the StorageConnectionString config entry and creates if absent.
 */
using PersonDLL;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using System.Configuration;

namespace DemoAzure
{
    class Program
    {
        static void Main(string[] args)
        {
            CloudTable table = GetTable();

            Department newDep = new Department();
            newDep.ID = "1";
            newDep.Name = "Research";

            newDep.ConsolidatePartionKey_RowKey();
            
            //do insert
            var insertOperation = TableOperation.Insert(newDep);
            // Execute throws a StorageException if an entity with the same PartitionKey and RowKey
            // already exists.
            table.Execute(insertOperation);
        }

        static CloudTable GetTable()
        {
            // A missing StorageConnectionString entry yields null here and so a
            // NullReferenceException.
            string accStringConnStr = ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString;

            CloudStorageAccount acc = CloudStorageAccount.Parse(accStringConnStr);
            CloudTableClient client = acc.CreateCloudTableClient();
            CloudTable table = client.GetTableReference("department");
            table.CreateIfNotExists();
            return table;
        }
    }
}
