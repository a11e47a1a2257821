namespace QuickSizeBO
{
    /// <summary>
    /// One value of an additional tool (calculator input or output).
    /// </summary>
    public class PropertyModel
    {
        /// <summary>
        /// Nullable so an unset input or output stays distinct from zero.
        /// </summary>
        public double? value { get; set; }
    }
}
