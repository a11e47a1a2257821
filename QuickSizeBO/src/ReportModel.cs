/*
 * Plain report record. id_calculator is nullable, so a report can have no calculator.
 */
using System;

namespace QuickSizeBO
{
    public class ReportModel
    {
        public int id { get; set; }

        public String name { get; set; }

        public int? id_calculator { get; set; }
    }
}
