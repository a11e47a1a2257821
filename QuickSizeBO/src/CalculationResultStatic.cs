namespace QuickSizeBO
{
    /// <summary>
    /// Running and starting totals of a step or of the whole project
    /// </summary>
    public class CalculationResultStatic
    {
        #region public
        public LoadCalculationResult RunningLoadCalculation { get; set; }
        public LoadCalculationResult StartingLoadCalculation { get; set; }
        #endregion

        #region constructors
        /// <summary>
        /// Both results exist from the start, built with null arguments, so they can be read before
        /// any step has been calculated.
        /// </summary>
        public CalculationResultStatic()
        {
            RunningLoadCalculation = new LoadCalculationResult(null, null);
            StartingLoadCalculation = new LoadCalculationResult(null, null);
        }
        #endregion
    }
}
