// Writes the model of the DATA entities as Model.csdl, Model.ssdl and Model.msl into the folder
// given as the first argument; src/DATA.csproj runs it before it compiles and embeds the files.
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DATA;

// Builds the code-first model with explicit keys and writes it as EDMX into an in-memory document.
// It then saves the conceptual, storage and mapping parts as separate files in the folder args[0].
// The configuration is set first so the provider name given to Build resolves to registered
// services, whose manifest supplies the storage types.
DbConfiguration.SetConfiguration(new Stubs.SqliteConfiguration());
var builder = new DbModelBuilder();
// Tables take the class names as they are.
builder.Conventions.Remove<PluralizingTableNameConvention>();
builder.Entity<Customers>().HasKey(e => e.clientNumber);
builder.Entity<Employee>().HasKey(e => e.employee_id);
builder.Entity<EmployeePosition>().HasKey(e => e.positionNum);
// The event and item numbers together form the key, so one item appears at most once per event.
builder.Entity<EventInventoryAllocation>().HasKey(e => new { e.eventSerialNum, e.itemSerialNum });
builder.Entity<GreenConstraints>().HasKey(e => e.constraintSerialNum);
builder.Entity<GreenEvents>().HasKey(e => e.eventSerialNum);
builder.Entity<InventoryCategories>().HasKey(e => e.categorySerialNum);
builder.Entity<InventoryItems>().HasKey(e => e.itemSerialNum);
builder.Entity<PriceOffer>().HasKey(e => e.offerSerialNum);
builder.Entity<RecommandPurchaseItems>().HasKey(e => e.serialRecommandNum);
builder.Entity<Supplier>().HasKey(e => e.businessNumber);
// Plates are keys chosen by the caller, not generated by the database.
builder.Entity<VehicleList>().HasKey(e => e.licensePlateNum)
    .Property(e => e.licensePlateNum).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
builder.Entity<VehicleMaintenance>().HasKey(e => e.maintenance_id)
    .HasOptional(e => e.VehicleList).WithMany(e => e.VehicleMaintenance).HasForeignKey(e => e.vehicle_id_fk);

var edmx = new XDocument();
using (var writer = edmx.CreateWriter())
{
    EdmxWriter.WriteEdmx(builder.Build(new DbProviderInfo("System.Data.SQLite.EF6", "ISO8601")), writer);
}
// Drops EF's code-first annotation attributes before the parts are split.
edmx.Descendants().Attributes().Where(a => a.Name.NamespaceName.EndsWith("customannotation")).Remove();
foreach (var (part, file) in new[] { ("ConceptualModels", "Model.csdl"), ("StorageModels", "Model.ssdl"), ("Mappings", "Model.msl") })
{
    // Each section must hold exactly one child, its schema or mapping element, which becomes its
    // own file.
    edmx.Descendants().First(e => e.Name.LocalName == part).Elements().Single().Save(Path.Combine(args[0], file));
}
