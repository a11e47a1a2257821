/*
 * Plain property holder for a project's electrical profile. Its auto-properties notify nothing, so
 * edits inside it raise no event through ProjectModel.
 */
namespace QuickSizeBO
{
    public class ProfileElectricalModel
    {
        public int id { get; set; }
        public VoltageModel voltage { get; set; }
        public int phase { get; set; }
        public int qte_gens { get; set; }
        public FrequencyModel frequency { get; set; }
        public AltTempRiseDutyModel alt_temp_rise_duty { get; set; }
    }
}
