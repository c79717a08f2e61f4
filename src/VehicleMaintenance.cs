/*
 * Holds one maintenance visit, with its date, description and garage. The visit is optionally
 * linked to the vehicle that was serviced.
 */
namespace DATA
{
    using System;
    
    public class VehicleMaintenance
    {
        public int maintenance_id { get; set; }
        public Nullable<System.DateTime> maintenance_date { get; set; }
        public string maintenance_description { get; set; }
        public string garageName { get; set; }
        /// <summary>
        /// Resolved through the VehicleList property; when it is null, the visit has no vehicle.
        /// </summary>
        public Nullable<int> vehicle_id_fk { get; set; }
    
        public virtual VehicleList VehicleList { get; set; }
    }
}
