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
            Assert.Equal("Phase B overloaded", Resources.REJECT_REASON_PHASE_OVERLOADED.Replace("{0}", "B"));
        }

        [Fact]
        public void GetResourceByKeyIgnoresCaseAndAnswersNotFound()
        {
            Assert.Equal("VTHD(%)", ResourcesUtils.GetResourceByKey("vthd"));
            Assert.Equal("#FIELD NOT FOUND#", ResourcesUtils.GetResourceByKey("NO_SUCH_KEY"));
        }

        [Fact]
        public void UnitConverterRoundTrips()
        {
            var c = new UnitConverter();
            Assert.Equal(100.0, c.GetTempCelcius(c.GetTempFahrenheit(100.0)), 9);
            Assert.Equal(3.0, c.GetLenghtFeet(c.GetLenghtMeter(3.0)), 9);
            Assert.Equal(12.0, c.GetKpa(c.GetInchesOfHg(12.0)), 9);
            Assert.Equal(5.0, c.GetM3HrValue(c.GetCFHValue(5.0)), 9);
        }
    }
}
