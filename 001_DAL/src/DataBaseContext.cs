/*
 * Entity Framework context that connects using the "DbConnectionString" name and exposes users,
 * customers and images as queryable sets. Model building runs the default conventions first, then
 * adds two configurations that describe the optional one-to-one link between Customer and Image
 * from each end.
 */
using System.Data.Entity;
using Domain;
using DAL.EFconfiguration;

namespace DAL
{
    public class DataBaseContext:DbContext
    {
        private DbSet<User> _Users;
        private DbSet<Customer> _Customers;
        private DbSet<Image> _Images;

        /// <summary>
        /// The string is looked up as a named connection string in the application configuration.
        /// </summary>
        public DataBaseContext() : base("DbConnectionString")
        {
            // Recreates the database only when the model changes, so stored rows survive a restart.
            Database.SetInitializer(new DropCreateDatabaseIfModelChanges<DataBaseContext>());
        }

        public DbSet<User> Users { get => _Users; set => _Users = value; }
        public DbSet<Customer> Customers { get => _Customers; set => _Customers = value; }
        public DbSet<Image> Images { get => _Images; set => _Images = value; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // Both registrations must agree on which side is principal: here Customer is principal
            // and Image holds the key.
            modelBuilder.Configurations.Add(new EFCustomerConfiguration());
            modelBuilder.Configurations.Add(new EFImageConfiguration());
        }
    }
}
