/*
 * Records how many units of one inventory item are allotted to one event, and over which dates.
 * The pair of non-nullable serial numbers ties each row to exactly one event and one item.
 */
namespace DATA
{
    using System;
    
    public class EventInventoryAllocation
    {
        public int eventSerialNum { get; set; }
        public int itemSerialNum { get; set; }
        public Nullable<int> allocated_quantity { get; set; }
        /// <summary>
        /// These dates belong to the allocation and are separate from the event's own start and end
        /// dates.
        /// </summary>
        public Nullable<System.DateTime> event_start_date { get; set; }
        public Nullable<System.DateTime> event_end_date { get; set; }
    
        public virtual GreenEvents GreenEvents { get; set; }
        public virtual InventoryItems InventoryItems { get; set; }
    }
}
