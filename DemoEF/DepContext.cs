/*
 * Entity Framework context exposing Department rows, keyed by ID, with the connection string
 * looked up by name in configuration.
 */
using System.Data.Entity;
using PersonDLL;

namespace DemoEF
{
    class DepContext : DbContext
    {
        public DepContext(string Con) : base("name="+Con)
        {
        }
        public DbSet<Department> Department { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Department>().HasKey(item => item.ID);
            // Timestamp gets no column, so it is never stored.
            modelBuilder.Entity<Department>().Ignore(item => item.Timestamp);
            base.OnModelCreating(modelBuilder);
        }
    }
}
