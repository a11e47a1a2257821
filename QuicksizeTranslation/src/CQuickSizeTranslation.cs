/*
 * Pairs a code with a display label, and provides stateless conversions between US/UK and metric
 * units for temperature, length, mass, pressure and flow. Each conversion is a pure function of
 * one double with no shared state, and inverse pairs reuse one factor, so a round trip returns the
 * input apart from rounding.
 */
namespace QuickSizeTranslation
{
    public class TraductionLibelle
    {
        public string Code
        { get; set; }
        public string Libelle
        { get; set; }

        /// <summary>
        /// Both arguments are stored exactly as given, including null or empty strings.
        /// </summary>
        public TraductionLibelle(string _code, string _lib)
        {
            Code = _code;
            Libelle = _lib;

        }
    }


    public class UnitConverter
    {
        //Farenheit <-converte -> Celcius 
        public double GetTempCelcius(double fahrenheit_value)
        {
            // Writing 5.0 / 9.0 forces double division, since integer 5 / 9 would be 0; 212°F
            // gives 180 × 5/9 = 100°C.
            return 5.0 / 9.0 * (fahrenheit_value - 32);
        }

        //Farenheit <- converte -> Celcius 
        public double GetTempFahrenheit(double celcius_value)
        {
            // Scaling comes before adding 32: 100°C gives 180 + 32 = 212°F.
            return celcius_value * (9.0 / 5.0) + 32;
        }

        //UK/US <- convert -> metric 
        public double GetLenghtMeter(double feet_value)
        {
            return feet_value * 0.3048;
        }

        //metric <- convert -> UK/US 
        public double GetLenghtFeet(double meter_value)
        {
            // 1 m / 0.3048 ≈ 3.2808 ft.
            return meter_value / 0.3048;
        }

        //UK/US <- convert -> metric 
        public double GetLenghtMillimeter(double inch_value)
        {
            return inch_value * 25.4;
        }

        //metric <- convert -> UK/US 
        public double GetLenghtInch(double millimeter_value)
        {
            return millimeter_value / 25.4;
        }

        //metric <- convert -> UK/US 
        public double GetKgsPounds(double kgs)
        {
            // 10 kg gives 22.046226 lb.
            return kgs * 2.2046226;
        }

        //UK/US <- convert -> metric 
        public double GetPoundsKgs(double pounds)
        {
            return pounds / 2.2046226;
        }

        //Pressure
        public double GetInchesOfHg(double kpa)
        {
            // 100 kPa gives 29.5 inHg.
            return kpa * 0.295;
        }

        //Pressure
        public double GetKpa(double InchesOfHG)
        {
            return InchesOfHG / 0.295;
        }

        //1M³ per Minute = 35.315cfm 
        public double GetCFMValue(double m3min)
        {
            // 2 m³/min gives 70.63 cfm.
            return m3min * 35.315;
        }

        //1 m3/h = 35.315 cfh
        public double GetCFHValue(double m3hr)
        {
            return m3hr * 35.315;
        }

        //1 cfh = 0.028316847 m3/h
        public double GetM3HrValue(double cfh)
        {
            // Divides by the factor that GetCFHValue multiplies by, so 35.315 cfh gives 1 m³/h.
            return cfh / 35.315;
        }

        //1 inch = 25.4mm
        public double GetMMOfH2O(double inchesOfH2O)
        {
            return inchesOfH2O * 25.4;
        }

        //1mm = 0.03937-inch
        public double GetInchesOfH2O(double mmOfH2O)
        {
            // 25.4 mm of water gives 1 inch.
            return mmOfH2O / 25.4;
        }
    }
}
