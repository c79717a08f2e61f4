/*
 * Holds one vehicle: type, colour, licence type, ownership and year. It has optional links to one
 * employee and to at most one event, plus a set of maintenance records for the vehicle.
 */
namespace DATA
{
    using System;
    using System.Collections.Generic;
    
    public class VehicleList
    {
        public VehicleList()
        {
            this.VehicleMaintenance = new HashSet<VehicleMaintenance>();
        }
    
        /// <summary>
        /// The plate is held as an int, so any value that is not a number cannot be stored.
        /// </summary>
        public int licensePlateNum { get; set; }
        public string vehicleType { get; set; }
        public string vehicleColor { get; set; }
        public string licenseType { get; set; }
        public string vehicleOwnership { get; set; }
        /// <summary>
        /// The year is text, not a number.
        /// </summary>
        public string manufacturingYear { get; set; }
        public Nullable<int> employee_id { get; set; }
        /// <summary>
        /// A vehicle points to a single event, while GreenEvents.VehicleList gives that event all
        /// of its vehicles.
        /// </summary>
        public Nullable<int> eventSerialNum { get; set; }
    
        public virtual Employee Employee { get; set; }
        public virtual GreenEvents GreenEvents { get; set; }
        public virtual ICollection<VehicleMaintenance> VehicleMaintenance { get; set; }
    }
}
