namespace QuickSizeBO
{
    /// <summary>
    /// Merge fields of a report and their translations (same order).
    /// </summary>
    public class ReportMergeFields
    {
        public string[] FieldNames { get; set; }

        public string[] FieldTranslations { get; set; }

        /// <summary>
        /// Both arrays are kept as given. FieldTranslations[i] belongs to FieldNames[i], so both
        /// arrays need the same length.
        /// </summary>
        public ReportMergeFields(string[] fieldNames, string[] fieldTranslations)
        {
            FieldNames = fieldNames;
            FieldTranslations = fieldTranslations;
        }
    }
}
