using System;

namespace PersonDLL
{
    public class Department : Microsoft.WindowsAzure.Storage.Table.TableEntity
    {
        public string ID { get; set; }
        public string Name { get; set; }

        public void ConsolidatePartionKey_RowKey() 
        {
            // Departments with the same ID share one table partition.
            PartitionKey = ID;
            // RowKey is local time to the second, then the full AM/PM designator after the 24-hour
            // clock.
            RowKey = DateTime.Now.ToString("yyyyMMdd_HHmmss_tttt");
        }
    }
}
