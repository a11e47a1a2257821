/*
 * Checks the translation resources and the unit converter against fixed expected values. Typed
 * resource properties must return their English text, and lookup by key must ignore case and fall
 * back to "#FIELD NOT FOUND#". Each conversion pair is checked in both directions to nine decimal
 * places.
 */
using QuickSizeTranslation;
using QuicksizeTranslation;
using Xunit;

namespace Quicksize.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void TypedPropertiesReturnTheirText()
        {
            Assert.Equal("Voltage", Resources.voltage_title);
            // The resource holds a {0} placeholder for the phase letter, so putting in B must give
            // the whole sentence.
            Assert.Equal("Phase B overloaded", Resources.REJECT_REASON_PHASE_OVERLOADED.Replace("{0}", "B"));
        }

        [Fact]
        public void GetResourceByKeyIgnoresCaseAndAnswersNotFound()
        {
            Assert.Equal("VTHD(%)", ResourcesUtils.GetResourceByKey("vthd"));
            Assert.Equal("#FIELD NOT FOUND#", ResourcesUtils.GetResourceByKey("NO_SUCH_KEY"));
        }

        [Fact]
        public void UnitConverterGivesTheFiguresComputedByHand()
        {
            var c = new UnitConverter();
            Assert.Equal(100.0, c.GetTempCelcius(212.0), 9);
            Assert.Equal(212.0, c.GetTempFahrenheit(100.0), 9);
            // The expected figures imply 0.3048 m per foot, 0.295 inHg per kPa and 35.315 CFH per
            // m3/h; each reverse call must undo its forward call.
            Assert.Equal(3.048, c.GetLenghtMeter(10.0), 9);
            Assert.Equal(10.0, c.GetLenghtFeet(3.048), 9);
            Assert.Equal(2.95, c.GetInchesOfHg(10.0), 9);
            Assert.Equal(10.0, c.GetKpa(2.95), 9);
            Assert.Equal(35.315, c.GetCFHValue(1.0), 9);
            Assert.Equal(1.0, c.GetM3HrValue(35.315), 9);
        }
    }
}
