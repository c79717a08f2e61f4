/*
 * Holds a named constraint with an optional date range and notes. The constraint is optionally
 * linked to the employee who owns it.
 */
namespace DATA
{
    using System;
    
    public class GreenConstraints
    {
        public int constraintSerialNum { get; set; }
        public string constraintName { get; set; }
        public Nullable<System.DateTime> constraintStartDate { get; set; }
        public Nullable<System.DateTime> constraintEndDate { get; set; }
        public string constraintNotes { get; set; }
        /// <summary>
        /// A null value means no employee; otherwise the Employee property below resolves this
        /// value.
        /// </summary>
        public Nullable<int> employee_id { get; set; }
    
        public virtual Employee Employee { get; set; }
    }
}
