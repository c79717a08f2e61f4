/*
 * Holds an inventory category with a name, notes, creation date and an optional owning employee.
 * No class in this model refers back to it.
 */
namespace DATA
{
    using System;
    
    public class InventoryCategories
    {
        public int categorySerialNum { get; set; }
        public string categoryName { get; set; }
        public string categoryNotes { get; set; }
        public Nullable<System.DateTime> categoryCreationDate { get; set; }
        public Nullable<int> employee_id { get; set; }
    
        public virtual Employee Employee { get; set; }
    }
}
