/*
 * Wraps a project and its root load item in a SerialisationObject, stamps the file version and
 * writes indented JSON with $type on each object so Deserialize.Process can read it back.
 */
using Newtonsoft.Json;
using QuicksizeBO.Serialization;
using QuickSizeBO;

namespace JSONManager
{
    public static class Serialize
	{
        public static string Process(ProjectModel project, FileLoadItem root)
        {
            var obj = GetSerializationObject(project, root);

            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
                Formatting = Formatting.Indented
            };

            return JsonConvert.SerializeObject(obj, settings);
        }

		public static SerialisationObject GetSerializationObject(ProjectModel project, FileLoadItem root)
		{
			SerialisationObject obj = new SerialisationObject();
			obj.project = project;
			// This changes the passed project itself, so the caller's model also carries the new
			// version.
			obj.project.version_number = Constantes.FILEVERSION;
			obj.root = root;

			return obj;
		}
    }
}
