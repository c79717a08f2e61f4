-- SQLite tables of the model that model/ writes: table = entity set, column = property.
CREATE TABLE Customers (clientNumber INTEGER PRIMARY KEY, clientFirstName nvarchar, clientLastName nvarchar, clientAddress nvarchar, clientCompanyName nvarchar, clientStartDate datetime, employee_id int, clientEmail nvarchar);
CREATE TABLE Employee (employee_id INTEGER PRIMARY KEY, employee_name nvarchar, employee_familyname nvarchar, employee_pw nvarchar, employee_gender nvarchar, employee_PhoneNumber nvarchar, employee_email nvarchar, employee_startDate datetime, isActive bit, employee_picture nvarchar, employee_position nvarchar);
CREATE TABLE EmployeePosition (positionNum INTEGER PRIMARY KEY, positionName nvarchar, positionType nvarchar, positionStartDate datetime);
CREATE TABLE EventInventoryAllocation (eventSerialNum int NOT NULL, itemSerialNum int NOT NULL, allocated_quantity int, event_start_date datetime, event_end_date datetime, PRIMARY KEY (eventSerialNum, itemSerialNum));
CREATE TABLE GreenConstraints (constraintSerialNum INTEGER PRIMARY KEY, constraintName nvarchar, constraintStartDate datetime, constraintEndDate datetime, constraintNotes nvarchar, employee_id int);
CREATE TABLE GreenEvents (eventSerialNum INTEGER PRIMARY KEY, event_name nvarchar, event_address nvarchar, event_startdate datetime, event_enddate datetime, isEventActive bit, event_notes nvarchar, employee_id int, clientNumber int);
CREATE TABLE InventoryCategories (categorySerialNum INTEGER PRIMARY KEY, categoryName nvarchar, categoryNotes nvarchar, categoryCreationDate datetime, employee_id int);
CREATE TABLE InventoryItems (itemSerialNum INTEGER PRIMARY KEY, itemName nvarchar, itemDescription nvarchar, itemAmount int, employee_id int, itemCategory nvarchar, itemPicture nvarchar, offerSerialNum int, price decimal(18,2), buyingPrice decimal(18,2));
CREATE TABLE PriceOffer (offerSerialNum INTEGER PRIMARY KEY, employee_id int, eventSerialNum int);
CREATE TABLE RecommandPurchaseItems (serialRecommandNum INTEGER PRIMARY KEY, recommandItemName nvarchar, recommandedAmount int, recommandDate datetime, itemSerialNum int);
CREATE TABLE Supplier (businessNumber INTEGER PRIMARY KEY, companyAddress nvarchar, companyEmail nvarchar, repName nvarchar, repLastName nvarchar, repEmailAddress nvarchar, StartWorkDate datetime, isSupplierActive bit, employee_id int);
CREATE TABLE VehicleList (licensePlateNum int NOT NULL PRIMARY KEY, vehicleType nvarchar, vehicleColor nvarchar, licenseType nvarchar, vehicleOwnership nvarchar, manufacturingYear nvarchar, employee_id int, eventSerialNum int);
CREATE TABLE VehicleMaintenance (maintenance_id INTEGER PRIMARY KEY, maintenance_date datetime, maintenance_description nvarchar, garageName nvarchar, vehicle_id_fk int);
CREATE TABLE EmployeePositionEmployee (EmployeePosition_positionNum int NOT NULL, Employee_employee_id int NOT NULL, PRIMARY KEY (EmployeePosition_positionNum, Employee_employee_id));
CREATE TABLE InventoryItemsGreenEvents (InventoryItems_itemSerialNum int NOT NULL, GreenEvents_eventSerialNum int NOT NULL, PRIMARY KEY (InventoryItems_itemSerialNum, GreenEvents_eventSerialNum));
