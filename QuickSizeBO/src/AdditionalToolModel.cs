/*
 * Holds the shared inputs and result for an extra sizing tool. The genset model and engine are
 * fixed when the object is built; the piping inputs, the nested tool model and the decimal result
 * are set afterwards.
 */
using System;
using QuickSizeBO.AdditionalTools;

namespace QuickSizeBO
{
    public class AdditionalToolModel
    {
        public PropertyModel number_of_45_degree_elbows { get; set; }
        public PropertyModel additional_piping_length { get; set; }
        public String genset_model { get; set; }
        public String engine { get; set; }
        public QuickSizeBO.AdditionalTools.BaseAdditionalToolsModel AdditionalToolsModelVM { get; set; }

        public decimal calculation_result { get; set; }

        public AdditionalToolModel(string generator_model, string generator_engine)
        {
            this.genset_model = generator_model;
            this.engine = generator_engine;
        }
    }
}
