/*
 * Holds one customer record in the Entity Framework model: name, address, company, email and an
 * optional start date. It also has an optional link to the employee who handles the customer and a
 * set of the customer's events.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public partial class Customers
    {
        public Customers()
        {
            // The set starts empty so that events can be added to a new customer without a null
            // check.
            this.GreenEvents = new HashSet<GreenEvents>();
        }
    
        public int clientNumber { get; set; }
        public string clientFirstName { get; set; }
        public string clientLastName { get; set; }
        public string clientAddress { get; set; }
        public string clientCompanyName { get; set; }
        public Nullable<System.DateTime> clientStartDate { get; set; }
        /// <summary>
        /// This is nullable, so a customer may have no employee. The Employee property below is the
        /// navigation for this value.
        /// </summary>
        public Nullable<int> employee_id { get; set; }
        public string clientEmail { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual ICollection<GreenEvents> GreenEvents { get; set; }
    }
}
