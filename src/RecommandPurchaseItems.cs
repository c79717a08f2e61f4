/*
 * Holds a suggestion to buy a given amount of an item on a given date. It keeps the item's name as
 * text, along with an optional link to the stock item itself.
 */
namespace DATA
{
    using System;
    
    public class RecommandPurchaseItems
    {
        public int serialRecommandNum { get; set; }
        public string recommandItemName { get; set; }
        public Nullable<int> recommandedAmount { get; set; }
        public Nullable<System.DateTime> recommandDate { get; set; }
        /// <summary>
        /// Null when the recommendation is not tied to an existing item.
        /// </summary>
        public Nullable<int> itemSerialNum { get; set; }
    
        public virtual InventoryItems InventoryItems { get; set; }
    }
}
