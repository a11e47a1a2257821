/*
 * Carries the inputs and outputs of the room-size calculation as decimal properties, so arithmetic
 * on them avoids binary floating-point rounding. The holder itself computes nothing, and every
 * output stays zero until a caller sets it.
 */
namespace QuickSizeBO
{
    public class RoomSizeCalculatorModel
    {
        #region Input
        /// <summary>
        /// Inputs are genset dimensions and duct data; the inlet duct area comes as a min and max
        /// pair.
        /// </summary>
        public decimal genset_lenght { get; set; }
        public decimal genset_width { get; set; }
        public decimal genset_total_height_with_flex { get; set; }
        public decimal genset_radiator_to_skid { get; set; }
        public decimal genset_exhaust_height { get; set; }
        public decimal genset_exhaust_offset_left_right { get; set; }
        public decimal genset_rad_duct_height { get; set; }
        public decimal genset_rad_duct_width { get; set; }
        public decimal genset_outlet_duct_area { get; set; }
        public decimal genset_inlet_duct_area_min { get; set; }
        public decimal genset_inlet_duct_area_max { get; set; }
        public decimal genset_skid_to_duct_flange_height { get; set; }
        #endregion

        #region Output
        public decimal room_lenght { get; set; }
        public decimal room_width { get; set; }
        public decimal room_height { get; set; }
        public decimal generator_setback_from_wall { get; set; }
        /// <summary>
        /// The only Boolean output, set beside the decimal setback; it is false by default.
        /// </summary>
        public bool flushAgainstTheWall { get; set; }
        public decimal exhaust_height { get; set; }
        public decimal left_of_centerline { get; set; }
        public decimal right_of_centerline { get; set; }
        public decimal exhaust_offset { get; set; }
        public decimal outlet_louver_height { get; set; }
        public decimal outlet_louver_width { get; set; }
        public decimal inlet_louver_height { get; set; }
        public decimal inlet_louver_width { get; set; }
        public decimal outlet_louver_above_grade { get; set; }
        #endregion
    }
}
