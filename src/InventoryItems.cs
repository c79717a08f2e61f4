/*
 * Holds one stock item with its amount, text category, picture and two prices. It is linked to an
 * optional employee and an optional price offer. Its collections cover event allocations, purchase
 * recommendations and the events it is directly linked to.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public class InventoryItems
    {
        public InventoryItems()
        {
            this.EventInventoryAllocation = new HashSet<EventInventoryAllocation>();
            this.RecommandPurchaseItems = new HashSet<RecommandPurchaseItems>();
            this.GreenEvents = new HashSet<GreenEvents>();
        }
    
        public int itemSerialNum { get; set; }
        public string itemName { get; set; }
        public string itemDescription { get; set; }
        public Nullable<int> itemAmount { get; set; }
        public Nullable<int> employee_id { get; set; }
        /// <summary>
        /// This is a plain string, not a reference to InventoryCategories.
        /// </summary>
        public string itemCategory { get; set; }
        public string itemPicture { get; set; }
        /// <summary>
        /// Nullable, so an item may have no offer. The PriceOffer property below is the navigation
        /// for this value.
        /// </summary>
        public Nullable<int> offerSerialNum { get; set; }
        public Nullable<decimal> price { get; set; }
        /// <summary>
        /// Both prices are nullable decimals, kept separate from price.
        /// </summary>
        public Nullable<decimal> buyingPrice { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual ICollection<EventInventoryAllocation> EventInventoryAllocation { get; set; }
        public virtual PriceOffer PriceOffer { get; set; }
        public virtual ICollection<RecommandPurchaseItems> RecommandPurchaseItems { get; set; }
        public virtual ICollection<GreenEvents> GreenEvents { get; set; }
    }
}
