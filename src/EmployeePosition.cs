/*
 * Describes a position, with a number, name, type and optional start date. It holds the set of
 * employees who have that position.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public class EmployeePosition
    {
        public EmployeePosition()
        {
            this.Employee = new HashSet<Employee>();
        }
    
        public int positionNum { get; set; }
        public string positionName { get; set; }
        public string positionType { get; set; }
        public Nullable<System.DateTime> positionStartDate { get; set; }
    
        /// <summary>
        /// The set starts empty in the constructor. It is the other side of
        /// Employee.EmployeePosition.
        /// </summary>
        public virtual ICollection<Employee> Employee { get; set; }
    }
}
