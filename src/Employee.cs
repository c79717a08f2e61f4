/*
 * Holds one employee record, and is the entity that most others in the model point back to. Seven
 * classes each carry an employee_id that refers to an employee: Customers, GreenConstraints,
 * GreenEvents, InventoryItems, InventoryCategories, Supplier and VehicleList. The collections here
 * are the employee's side of those links. EmployeePosition is the exception, because it holds its
 * own set of employees, which makes that link many-to-many.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public class Employee
    {
        public Employee()
        {
            // Every collection starts as an empty HashSet, so code can add to any of them on a new
            // employee without checking for null first.
            this.Customers = new HashSet<Customers>();
            this.GreenConstraints = new HashSet<GreenConstraints>();
            this.GreenEvents = new HashSet<GreenEvents>();
            this.InventoryItems = new HashSet<InventoryItems>();
            this.InventoryCategories = new HashSet<InventoryCategories>();
            this.PriceOffer = new HashSet<PriceOffer>();
            this.Supplier = new HashSet<Supplier>();
            this.VehicleList = new HashSet<VehicleList>();
            this.EmployeePosition = new HashSet<EmployeePosition>();
        }
    
        public int employee_id { get; set; }
        public string employee_name { get; set; }
        public string employee_familyname { get; set; }
        public string employee_pw { get; set; }
        public string employee_gender { get; set; }
        public string employee_PhoneNumber { get; set; }
        public string employee_email { get; set; }
        public Nullable<System.DateTime> employee_startDate { get; set; }
        /// <summary>
        /// Because this is nullable, it has three states. Code that tests for inactive employees
        /// has to decide how to treat null.
        /// </summary>
        public Nullable<bool> isActive { get; set; }
        public string employee_picture { get; set; }
        /// <summary>
        /// This is a free-text position, kept apart from the EmployeePosition collection below.
        /// Nothing in this class keeps the two consistent.
        /// </summary>
        public string employee_position { get; set; }
    
        public virtual ICollection<Customers> Customers { get; set; }
        public virtual ICollection<GreenConstraints> GreenConstraints { get; set; }
        public virtual ICollection<GreenEvents> GreenEvents { get; set; }
        public virtual ICollection<InventoryItems> InventoryItems { get; set; }
        public virtual ICollection<InventoryCategories> InventoryCategories { get; set; }
        public virtual ICollection<PriceOffer> PriceOffer { get; set; }
        public virtual ICollection<Supplier> Supplier { get; set; }
        public virtual ICollection<VehicleList> VehicleList { get; set; }
        /// <summary>
        /// Pairs with EmployeePosition.Employee, so one employee can hold many positions and one
        /// position can belong to many employees.
        /// </summary>
        public virtual ICollection<EmployeePosition> EmployeePosition { get; set; }
    }
}
