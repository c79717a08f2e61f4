/*
 * Holds a supplier's company address and email, the representative's name and email, a start date
 * and an active flag. The supplier is linked to an optional employee.
 */
namespace DATA
{
    using System;
    
    public class Supplier
    {
        public int businessNumber { get; set; }
        public string companyAddress { get; set; }
        public string companyEmail { get; set; }
        public string repName { get; set; }
        public string repLastName { get; set; }
        public string repEmailAddress { get; set; }
        public Nullable<System.DateTime> StartWorkDate { get; set; }
        /// <summary>
        /// Nullable, so a supplier can have an unknown status as well as active or inactive.
        /// </summary>
        public Nullable<bool> isSupplierActive { get; set; }
        public Nullable<int> employee_id { get; set; }
    
        public virtual Employee Employee { get; set; }
    }
}
