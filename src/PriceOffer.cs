namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Price offer of one employee for one event, holding the offered items.
    /// </summary>
    public class PriceOffer
    {
        public PriceOffer()
        {
            this.InventoryItems = new HashSet<InventoryItems>();
        }
    
        public int offerSerialNum { get; set; }
        public Nullable<int> employee_id { get; set; }
        public Nullable<int> eventSerialNum { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual GreenEvents GreenEvents { get; set; }
        public virtual ICollection<InventoryItems> InventoryItems { get; set; }
    }
}
