/*
 * Exposes every entity in this namespace as a queryable, trackable set through an Entity Framework
 * 6 context. Queries, inserts and SaveChanges go through these sets. The model comes from the
 * named connection string rather than from code.
 */
namespace DATA
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class cyvovex_DbContextNew1 : DbContext
    {
        /// <summary>
        /// Reads the connection string named cyvovex_DbContextNew1 from the application config; it
        /// must be present.
        /// </summary>
        public cyvovex_DbContextNew1()
            : base("name=cyvovex_DbContextNew1")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from the classes. Throwing
        /// here stops that from happening if the connection string does not supply the model
        /// metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The sets are virtual so that test doubles can override them.
        /// </summary>
        public virtual DbSet<Customers> Customers { get; set; }
        public virtual DbSet<Employee> Employee { get; set; }
        public virtual DbSet<EmployeePosition> EmployeePosition { get; set; }
        public virtual DbSet<EventInventoryAllocation> EventInventoryAllocation { get; set; }
        public virtual DbSet<GreenConstraints> GreenConstraints { get; set; }
        public virtual DbSet<GreenEvents> GreenEvents { get; set; }
        public virtual DbSet<InventoryCategories> InventoryCategories { get; set; }
        public virtual DbSet<InventoryItems> InventoryItems { get; set; }
        public virtual DbSet<PriceOffer> PriceOffer { get; set; }
        public virtual DbSet<RecommandPurchaseItems> RecommandPurchaseItems { get; set; }
        public virtual DbSet<Supplier> Supplier { get; set; }
        public virtual DbSet<VehicleList> VehicleList { get; set; }
        public virtual DbSet<VehicleMaintenance> VehicleMaintenance { get; set; }
    }
}
