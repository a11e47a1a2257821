/*
 * Maps each specification kind to the name of the SpecGenerator action that handles it, which
 * SpecGeneratorWrapper appends to its URL.
 */
namespace QuicksizeWebApiWrapper
{
    public enum TypeSpecs
    {
        Generator,
        ATS,
        SwitchGear
    }
    public static class TypeSpecsExtensions
    {
        public static string GetMethodName(this TypeSpecs type)
        {
            switch (type)
            {
                case TypeSpecs.Generator:
                    return "envoyerSpecGenerateur";
                case TypeSpecs.ATS:
                    return "envoyerSpecATS";
                case TypeSpecs.SwitchGear:
                    return "envoyerSpecSwitchGear";
            }
            // Reached only for a value outside the three named members, such as an integer cast to
            // TypeSpecs.
            return null;
        }
    }
}
