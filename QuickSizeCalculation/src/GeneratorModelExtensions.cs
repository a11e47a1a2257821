using QuickSizeBO;
using System.Collections.Generic;
using System.Linq;

namespace QuickSizeCalculation
{
    public static class GeneratorModelExtensions
    {
        #region public methods

        /// <summary>
        /// Order the generators from the smallest to the largest (site derated kW, then rated kW), or the reverse when descending.
        /// </summary>
        public static IEnumerable<GeneratorModel> CustomOrder(this IEnumerable<GeneratorModel> generators, bool descending)
        {
            // Ties on derated kW are broken by rated kW. Both orderings are stable, so full ties
            // keep their input order.
            return descending
                ? generators.OrderByDescending(x => x.generator_derate.derated_kw).ThenByDescending(x => x.rated_kw)
                : generators.OrderBy(x => x.generator_derate.derated_kw).ThenBy(x => x.rated_kw);
        }

        #endregion
    }
}
