/*
 * Plain holder of an id with its pos and col values.
 */
namespace QuickSizeBO
{
    public class ReportProjectPropertyModel
    {
        public int id { get; set; }

        public int pos { get; set; }

        public int col { get; set; }
    }
}
