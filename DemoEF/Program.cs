/*
 * Upserts departments with IDs 1 to 4 and saves them in one batch, then counts the stored rows
 * through a fresh context and waits for Enter.
 */
using System;
using System.Data.Entity.Migrations;
using System.Linq;
using PersonDLL;

namespace DemoEF
{
    class Program
    {
        static void Main(string[] args)
        {

            using (var DepCon = new DepContext("compact"))
            {
                for (int i = 1; i<5; i++)
                {
                    var newdep = new Department { ID = i.ToString(), Name = "Jonas" };
                    // Called before AddOrUpdate so the keys are set before saving.
                    newdep.ConsolidatePartionKey_RowKey();
                    // AddOrUpdate matches on the ID key, so reruns update these rows rather than
                    // adding duplicates.
                    DepCon.Department.AddOrUpdate(newdep);
                }
                DepCon.SaveChanges();
            }
            using (var DepCon = new DepContext("compact"))
            {
                Console.WriteLine(DepCon.Department.Count());
            }
            Console.ReadLine();
        }
    }
}
