/*
 * Holds one event with its address, date range, active flag and notes. It has optional links to
 * one employee and one customer, and sets of allocations, price offers, vehicles and inventory
 * items. Items reach an event in two ways. EventInventoryAllocation rows carry a quantity and
 * dates, while the InventoryItems set pairs with InventoryItems.GreenEvents as a plain
 * many-to-many link with no quantity.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public class GreenEvents
    {
        public GreenEvents()
        {
            this.EventInventoryAllocation = new HashSet<EventInventoryAllocation>();
            this.PriceOffer = new HashSet<PriceOffer>();
            this.VehicleList = new HashSet<VehicleList>();
            // All four sets start empty, so a new event can have children added to it right away.
            this.InventoryItems = new HashSet<InventoryItems>();
        }
    
        public int eventSerialNum { get; set; }
        public string event_name { get; set; }
        public string event_address { get; set; }
        public Nullable<System.DateTime> event_startdate { get; set; }
        public Nullable<System.DateTime> event_enddate { get; set; }
        /// <summary>
        /// This is nullable, so an event can be neither active nor inactive.
        /// </summary>
        public Nullable<bool> isEventActive { get; set; }
        public string event_notes { get; set; }
        public Nullable<int> employee_id { get; set; }
        /// <summary>
        /// Optional, and resolved through the Customers property. It matches
        /// Customers.clientNumber.
        /// </summary>
        public Nullable<int> clientNumber { get; set; }
    
        public virtual Customers Customers { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual ICollection<EventInventoryAllocation> EventInventoryAllocation { get; set; }
        public virtual ICollection<PriceOffer> PriceOffer { get; set; }
        public virtual ICollection<VehicleList> VehicleList { get; set; }
        public virtual ICollection<InventoryItems> InventoryItems { get; set; }
    }
}
