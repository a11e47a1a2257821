/*
 * Bundles the running and starting calculation results of one load. Both are built from the same
 * load and project settings passed in, and the load reference is kept for as long as this object
 * lives.
 */
using Newtonsoft.Json;

namespace QuickSizeBO
{
    public class CalculationResult
    {
        #region private
        ALoadInfos _loadInfo;
        ProjectModel _projectSettings;
        #endregion

        #region public
        public LoadCalculationResult RunningLoadCalculation { get; set; }
        public LoadCalculationResult StartingLoadCalculation { get; set; }
        #endregion

        #region constructors
        public CalculationResult(ALoadInfos loadInfo, ProjectModel projectSettings )
        {
            _loadInfo = loadInfo;
            _projectSettings = projectSettings;
            RunningLoadCalculation = new LoadCalculationResult(_loadInfo, projectSettings);
            StartingLoadCalculation = new LoadCalculationResult(_loadInfo, projectSettings);
        } 
        #endregion
    }
}
