/*
 * xUnit tests that save a graph of entities in one context and read it back in a new one, so each
 * check sees what the database stored rather than objects still tracked in memory. The static
 * constructor rebuilds the database once, and every test then shares it. Tests in one class do not
 * run in parallel under xUnit, so they never write at the same time. They still must use distinct
 * plates and filter by their own keys or values instead of counting all rows.
 */
namespace DATA.Tests
{
    using System;
    using System.Data.Entity.Infrastructure;
    using System.IO;
    using System.Linq;
    using Microsoft.Data.Sqlite;
    using Xunit;

    /// <summary>
    /// One class, so the tests run one after another on one database made from schema.sql.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Runs once, before the first test touches the class, and leaves an empty database built
        /// from schema.sql.
        /// </summary>
        static DataTests()
        {
            using (var db = new cyvovex_DbContextNew1())
            {
                File.Delete(new SqliteConnectionStringBuilder(db.Database.Connection.ConnectionString).DataSource);
                db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            }
        }

        /// <summary>
        /// Opens a context as a caller does, does the work in it, then saves.
        /// </summary>
        static void InNewContext(Action<cyvovex_DbContextNew1> work)
        {
            // Disposing the context after each call means the next call starts with nothing
            // tracked, so Find and queries go to the database.
            using (var db = new cyvovex_DbContextNew1())
            {
                work(db);
                // Saving with no changes does nothing, so read-only work can use the same helper;
                // a failing save throws out to the test, and the using block still disposes the
                // context.
                db.SaveChanges();
            }
        }

        [Fact]
        public void ContextSavesAndReadsAnEmployee()
        {
            var employee = new Employee { employee_name = "Dana", employee_startDate = new DateTime(2024, 3, 1), isActive = true };
            // Saving writes the generated key back into the object, and the next context uses it
            // to find the row.
            InNewContext(db => db.Employee.Add(employee));
            InNewContext(db =>
            {
                var read = db.Employee.Find(employee.employee_id);
                Assert.Equal("Dana 2024-03-01 True", $"{read.employee_name} {read.employee_startDate:yyyy-MM-dd} {read.isActive}");
            });
        }

        [Fact]
        public void StaffHoldPositionsAndOnlyTrueIsActive()
        {
            var active = new Employee { employee_familyname = "Staff", isActive = true };
            var position = new EmployeePosition { positionName = "Driver" };
            active.EmployeePosition.Add(position);
            // Three employees share the family name: one active, one inactive and one with the
            // flag left unset. Filtering by that name keeps other tests' employees out, and only
            // the first matches isActive == true.
            InNewContext(db => db.Employee.AddRange(new[] { active, new Employee { employee_familyname = "Staff", isActive = false }, new Employee { employee_familyname = "Staff" } }));
            InNewContext(db =>
            {
                Assert.Equal(new[] { active.employee_id }, db.Employee.Where(e => e.employee_familyname == "Staff" && e.isActive == true).Select(e => e.employee_id));
                // The position reaches its holders through a collection, so the link is followed
                // here from the position's side back to the employee.
                var holder = db.EmployeePosition.Find(position.positionNum).Employee.Single();
                Assert.Equal((active.employee_id, "Driver"), (holder.employee_id, holder.EmployeePosition.Single().positionName));
            });
        }

        [Fact]
        public void CustomerHasItsEmployeeAndEvents()
        {
            var customer = new Customers { clientFirstName = "Avi", Employee = new Employee { employee_name = "Rina" } };
            customer.GreenEvents.Add(new GreenEvents { event_name = "Launch" });
            // Adding the customer also saves its new employee and event, since they are reachable
            // from it.
            InNewContext(db => db.Customers.Add(customer));
            InNewContext(db =>
            {
                var read = db.Customers.Find(customer.clientNumber);
                Assert.Equal("Avi Rina Launch", $"{read.clientFirstName} {read.Employee.employee_name} {read.GreenEvents.Single().event_name}");
            });
        }

        [Fact]
        public void EventHasCustomerEmployeeVehicleOfferAndItems()
        {
            var green = new GreenEvents { event_name = "Fair", Customers = new Customers { clientFirstName = "Gil" }, Employee = new Employee { employee_name = "Omer" } };
            var item = new InventoryItems { itemName = "Tent" };
            green.InventoryItems.Add(item);
            // The plate must be set because it is not generated; each test uses different plates,
            // as they share one database.
            green.VehicleList.Add(new VehicleList { licensePlateNum = 4001 });
            // The offer reuses the event's employee object, so one employee row serves both and
            // the name appears twice in the expected text.
            green.PriceOffer.Add(new PriceOffer { Employee = green.Employee });
            InNewContext(db => db.GreenEvents.Add(green));
            InNewContext(db =>
            {
                var read = db.GreenEvents.Find(green.eventSerialNum);
                Assert.Equal("Gil Omer 4001 Omer Tent", $"{read.Customers.clientFirstName} {read.Employee.employee_name} {read.VehicleList.Single().licensePlateNum} {read.PriceOffer.Single().Employee.employee_name} {read.InventoryItems.Single().itemName}");
                // The same item link is checked from the item's side, through its collection of
                // events.
                Assert.Equal("Fair", db.InventoryItems.Find(item.itemSerialNum).GreenEvents.Single().event_name);
            });
        }

        [Fact]
        public void ItemHasPricesRecommendationAndAllocation()
        {
            var item = new InventoryItems { itemName = "Lamp", price = 19.5m, buyingPrice = 7.25m };
            item.RecommandPurchaseItems.Add(new RecommandPurchaseItems { recommandedAmount = 5 });
            // The allocation's two-part key is filled from the new event's and item's generated
            // numbers when both are saved.
            item.EventInventoryAllocation.Add(new EventInventoryAllocation { GreenEvents = new GreenEvents { event_name = "Expo" }, allocated_quantity = 12 });
            var category = new InventoryCategories { categoryName = "Lighting", Employee = new Employee { employee_name = "Lior" } };
            InNewContext(db => { db.InventoryItems.Add(item); db.InventoryCategories.Add(category); });
            InNewContext(db =>
            {
                var read = db.InventoryItems.Find(item.itemSerialNum);
                var allocation = read.EventInventoryAllocation.Single();
                Assert.Equal("19.5 7.25 5 12 Expo", $"{read.price} {read.buyingPrice} {read.RecommandPurchaseItems.Single().recommandedAmount} {allocation.allocated_quantity} {allocation.GreenEvents.event_name}");
                var readCategory = db.InventoryCategories.Find(category.categorySerialNum);
                Assert.Equal("Lighting Lior", $"{readCategory.categoryName} {readCategory.Employee.employee_name}");
            });
        }

        [Fact]
        public void PriceOfferHasEmployeeEventAndItems()
        {
            var offer = new PriceOffer { Employee = new Employee { employee_name = "Tal" }, GreenEvents = new GreenEvents { event_name = "Gala" } };
            offer.InventoryItems.Add(new InventoryItems { itemName = "Stage" });
            offer.InventoryItems.Add(new InventoryItems { itemName = "Table" });
            InNewContext(db => db.PriceOffer.Add(offer));
            InNewContext(db =>
            {
                var read = db.PriceOffer.Find(offer.offerSerialNum);
                // Names are sorted because the collection gives no fixed order.
                Assert.Equal("Tal Gala Stage,Table", $"{read.Employee.employee_name} {read.GreenEvents.event_name} {string.Join(",", read.InventoryItems.Select(i => i.itemName).OrderBy(n => n))}");
            });
        }

        [Fact]
        public void SupplierGetsItsNumberFromTheDatabase()
        {
            var supplier = new Supplier { repName = "Eli", isSupplierActive = true, Employee = new Employee { employee_name = "Mor" } };
            InNewContext(db => db.Supplier.Add(supplier));
            InNewContext(db =>
            {
                // The number is assigned by the database, so the row is looked up by name and
                // compared with the number written back into the object.
                var read = db.Supplier.Single(s => s.repName == "Eli");
                Assert.Equal($"{supplier.businessNumber} True Mor", $"{read.businessNumber} {read.isSupplierActive} {read.Employee.employee_name}");
            });
        }

        [Fact]
        public void VehiclesKeepTheirPlatesAndMaintenanceGetsDatabaseKeys()
        {
            var vans = new[] { new VehicleList { licensePlateNum = 8001 }, new VehicleList { licensePlateNum = 8002 } };
            foreach (var van in vans)
            {
                van.VehicleMaintenance.Add(new VehicleMaintenance { garageName = "G" + van.licensePlateNum });
            }
            InNewContext(db => db.VehicleList.AddRange(vans));
            // Checked on the in-memory objects after saving: the database gave the two maintenance
            // rows different keys, while the plates stayed as set.
            Assert.NotEqual(vans[0].VehicleMaintenance.Single().maintenance_id, vans[1].VehicleMaintenance.Single().maintenance_id);
            // Each van is found by its own plate in array order, giving the garage names in that
            // order.
            InNewContext(db => Assert.Equal("G8001 G8002", string.Join(" ", vans.Select(v => db.VehicleList.Find(v.licensePlateNum).VehicleMaintenance.Single().garageName))));
        }

        [Fact]
        public void ConstraintHasDatesAndResponsibleEmployee()
        {
            var constraint = new GreenConstraints { constraintName = "Recycle", constraintStartDate = new DateTime(2027, 2, 1), constraintEndDate = new DateTime(2027, 3, 1), Employee = new Employee { employee_name = "Ron" } };
            InNewContext(db => db.GreenConstraints.Add(constraint));
            InNewContext(db =>
            {
                var read = db.GreenConstraints.Find(constraint.constraintSerialNum);
                Assert.Equal("Recycle 2027-02-01 2027-03-01 Ron", $"{read.constraintName} {read.constraintStartDate:yyyy-MM-dd} {read.constraintEndDate:yyyy-MM-dd} {read.Employee.employee_name}");
            });
        }

        [Fact]
        public void SameItemTwiceInOneEventIsRefused()
        {
            // The new empty event and item get generated keys on save, which fill the allocation's
            // two-part key.
            var first = new EventInventoryAllocation { GreenEvents = new GreenEvents(), InventoryItems = new InventoryItems(), allocated_quantity = 1 };
            InNewContext(db => db.EventInventoryAllocation.Add(first));
            // The second allocation repeats both key values directly. The new context does not
            // track the first, so it tries an insert; the database refuses it, and SaveChanges
            // surfaces this as DbUpdateException.
            Assert.Throws<DbUpdateException>(() => InNewContext(db => db.EventInventoryAllocation.Add(new EventInventoryAllocation { eventSerialNum = first.eventSerialNum, itemSerialNum = first.itemSerialNum, allocated_quantity = 2 })));
            // The refused insert left the first allocation's quantity of 1 in place.
            InNewContext(db => Assert.Equal(1, db.EventInventoryAllocation.Single(a => a.eventSerialNum == first.eventSerialNum).allocated_quantity));
        }

        [Fact]
        public void ChangeAndRemovalAreSeenByANewContext()
        {
            var green = new GreenEvents { event_name = "Picnic" };
            var item = new InventoryItems { itemName = "Grill", itemAmount = 3 };
            green.InventoryItems.Add(item);
            green.VehicleList.Add(new VehicleList { licensePlateNum = 9001 });
            InNewContext(db => db.GreenEvents.Add(green));
            InNewContext(db =>
            {
                var read = db.GreenEvents.Find(green.eventSerialNum);
                read.InventoryItems.Single().itemAmount = 9;
                // Clearing removes only the event–item link, so the item survives with its new
                // amount of 9, while the vehicle row itself is deleted.
                read.InventoryItems.Clear();
                db.VehicleList.Remove(read.VehicleList.Single());
            });
            InNewContext(db =>
            {
                var read = db.GreenEvents.Find(green.eventSerialNum);
                // Expected: amount 9, and no items or vehicles left on the event.
                Assert.Equal((9, 0, 0), (db.InventoryItems.Find(item.itemSerialNum).itemAmount.Value, read.InventoryItems.Count, read.VehicleList.Count));
                // Find gives null because no row with plate 9001 remains.
                Assert.Null(db.VehicleList.Find(9001));
            });
        }
    }
}
