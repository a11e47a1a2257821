/*
 * Holds the file format version number that Serialize stamps onto every saved project.
 */
namespace JSONManager
{
    public class Constantes
    {
        public const int FILEVERSION = 1;
    }
}
