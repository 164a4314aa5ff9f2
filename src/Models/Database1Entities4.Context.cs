/*
 * Entity Framework context built from the named connection string, exposing the admin and blood
 * tables. The mapping is database-first, so OnModelCreating throws to prevent code-first model
 * building.
 */
namespace BloodDonation.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities4 : DbContext
    {
        public Database1Entities4()
            : base("name=Database1Entities4")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<admin> admins { get; set; }
        public DbSet<blood> bloods { get; set; }
    }
}
