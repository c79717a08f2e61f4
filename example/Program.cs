// The example of DATA: makes its database from schema.sql, saves a row for each job, reads them
// back in a new context, then changes one row and removes one.
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using DATA;
using Microsoft.Data.Sqlite;

// Recreates the SQLite database from schema.sql, saves one linked record of each kind, reads them
// back through navigation properties with numbered output, then updates a vehicle, deletes the
// supplier and checks both. Each stage opens its own context, so reads come from the database
// rather than from objects tracked in memory. The Single() calls rely on the emptied file holding
// exactly one of each record.
using (var db = new cyvovex_DbContextNew1())
{
    // Removing the file named in the connection string gives each run an empty database;
    // File.Delete does not fail when the file is absent, as on a first run.
    File.Delete(new SqliteConnectionStringBuilder(db.Database.Connection.ConnectionString).DataSource);
    // The whole script, copied next to the program, is sent as one command.
    db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
}
using (var db = new cyvovex_DbContextNew1())
{
    var employee = new Employee { employee_name = "Noa", isActive = true };
    employee.EmployeePosition.Add(new EmployeePosition { positionName = "Manager" });
    var item = new InventoryItems { itemName = "Chair", price = 12.5m, buyingPrice = 8m };
    item.RecommandPurchaseItems.Add(new RecommandPurchaseItems { recommandItemName = "Chair", recommandedAmount = 20 });
    var customer = new Customers { clientFirstName = "Avi", Employee = employee };
    var green = new GreenEvents { event_name = "Wedding", Customers = customer, Employee = employee };
    green.InventoryItems.Add(item);
    green.EventInventoryAllocation.Add(new EventInventoryAllocation { InventoryItems = item, allocated_quantity = 40 });
    // The plate is set by hand because the model marks it as not generated by the database.
    var vehicle = new VehicleList { licensePlateNum = 1234567, vehicleType = "Van", Employee = employee };
    vehicle.VehicleMaintenance.Add(new VehicleMaintenance { garageName = "City Garage" });
    green.VehicleList.Add(vehicle);
    var offer = new PriceOffer { Employee = employee, GreenEvents = green };
    offer.InventoryItems.Add(item);
    // Only the offer, category, supplier and constraint go into sets directly; the employee,
    // event, customer, item and vehicle are saved because Add takes in every object reachable from
    // the offer, and a shared object such as the one employee becomes one row.
    db.PriceOffer.Add(offer);
    db.InventoryCategories.Add(new InventoryCategories { categoryName = "Furniture", Employee = employee });
    db.Supplier.Add(new Supplier { repName = "Yael", Employee = employee });
    db.GreenConstraints.Add(new GreenConstraints { constraintName = "No plastic", constraintStartDate = new DateTime(2027, 1, 1), Employee = employee });
    db.SaveChanges();
}
using (var db = new cyvovex_DbContextNew1())
{
    // Positions are loaded eagerly here; the other navigation properties read below load on first
    // access.
    var employee = db.Employee.Include(e => e.EmployeePosition).Single();
    Console.WriteLine($"1. context opened, model loaded: employee {employee.employee_id}");
    Console.WriteLine($"2. staff: {employee.employee_name}, {employee.EmployeePosition.Single().positionName}, active: {db.Employee.Count(e => e.isActive == true)}");
    var customer = employee.Customers.Single();
    Console.WriteLine($"3. customer {customer.clientNumber} {customer.clientFirstName} of {customer.Employee.employee_name}, event {customer.GreenEvents.Single().event_name}");
    var green = customer.GreenEvents.Single();
    var item = green.InventoryItems.Single();
    Console.WriteLine($"4. event {green.eventSerialNum} {green.event_name}: vehicle {green.VehicleList.Single().licensePlateNum}, offer {green.PriceOffer.Single().offerSerialNum}, item {item.itemName}");
    Console.WriteLine($"5. item {item.itemSerialNum} {item.itemName} at {item.price} (bought at {item.buyingPrice}), allocated {item.EventInventoryAllocation.Single().allocated_quantity}, recommended {item.RecommandPurchaseItems.Single().recommandedAmount}, category {employee.InventoryCategories.Single().categoryName}");
    // An item points to a single offer, the one whose item collection it was added to when
    // seeding.
    var offer = item.PriceOffer;
    Console.WriteLine($"6. offer {offer.offerSerialNum} of {offer.Employee.employee_name} for {offer.GreenEvents.event_name}: {offer.InventoryItems.Single().itemName}");
    var supplier = employee.Supplier.Single();
    Console.WriteLine($"7. supplier {supplier.businessNumber} {supplier.repName}");
    var vehicle = employee.VehicleList.Single();
    var record = vehicle.VehicleMaintenance.Single();
    Console.WriteLine($"8. vehicle {vehicle.licensePlateNum} {vehicle.vehicleType}: maintenance {record.maintenance_id} at {record.garageName}");
    var constraint = employee.GreenConstraints.Single();
    Console.WriteLine($"9. constraint {constraint.constraintSerialNum} {constraint.constraintName} from {constraint.constraintStartDate:yyyy-MM-dd}, {constraint.Employee.employee_name}");
    vehicle.vehicleColor = "White";
    db.Supplier.Remove(supplier);
    // Both edits were made on objects loaded in this context, so one save sends the update and the
    // delete.
    db.SaveChanges();
}
using (var db = new cyvovex_DbContextNew1())
{
    // A fresh context shows the stored state: the new color and zero suppliers.
    Console.WriteLine($"changed: vehicle color {db.VehicleList.Single().vehicleColor}; removed: {db.Supplier.Count()} suppliers left");
}
