/*
 * Turns project JSON text back into a SerialisationObject in three stages. First, Checking.Process
 * rewrites legacy type names and strips ObservableCollection type markers. Next, CheckTypeNames
 * rejects any $type whose assembly is outside the model assemblies. Last, Json.NET deserializes
 * with object type names honoured, and CheckProject fills defaults on every load. Checking hands
 * the text between its two methods through a static field.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuicksizeBO.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using QuickSizeBO;

namespace JSONManager
{
	public static class Deserialize
	{
		public static SerialisationObject Process(string jsonString)
		{
			// Legacy rewriting must come first, otherwise old assembly names such as
			// PowerSolutionsCenter would fail the type-name check below.
			jsonString = Checking.Process(jsonString);

			// Runs on the raw text before deserialization, so Json.NET never resolves a type named
			// outside the allowed assemblies.
			CheckTypeNames(jsonString);

			var settings = new JsonSerializerSettings
			{
				TypeNameHandling = TypeNameHandling.Objects
			};

			var serialisationObject = JsonConvert.DeserializeObject<SerialisationObject>(jsonString, settings);

			CheckProject(serialisationObject);

			return serialisationObject;
		}

		private static void CheckTypeNames(string jsonString)
		{
			// Assembly names compare case-insensitively. The set holds fewer than three entries
			// when these types share an assembly.
			var allowedAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
			{
				typeof(SerialisationObject).Assembly.GetName().Name,
				typeof(ProjectModel).Assembly.GetName().Name,
				typeof(ALoadInfos).Assembly.GetName().Name
			};

			foreach (JProperty property in JObject.Parse(jsonString).Descendants().OfType<JProperty>())
			{
				if (property.Name != "$type") continue;

				// A $type whose value is not a string yields null and is rejected.
				string typeName = property.Value.Type == JTokenType.String ? (string)property.Value : null;
				string assemblyName = typeName == null ? null : GetAssemblyName(typeName);

				if (assemblyName == null || !allowedAssemblies.Contains(assemblyName))
					throw new JsonSerializationException("Type '" + typeName + "' is not allowed in a project file.");
			}
		}

		/// <summary>
		/// Returns the text after the first comma at bracket depth zero, up to the next comma,
		/// trimmed. Commas inside brackets belong to generic arguments. For example, "A.B`1[[C,
		/// D]], E, Version=1" reaches depth 2 at "[[", skips the inner comma, returns to 0 and
		/// yields "E". A name with no top-level comma, such as "A.B", returns null.
		/// </summary>
		private static string GetAssemblyName(string typeName)
		{
			int depth = 0;
			for (int i = 0; i < typeName.Length; i++)
			{
				char c = typeName[i];
				if (c == '[') depth++;
				else if (c == ']') depth--;
				else if (c == ',' && depth == 0)
				{
					string assembly = typeName.Substring(i + 1);
					int end = assembly.IndexOf(',');
					return (end < 0 ? assembly : assembly.Substring(0, end)).Trim();
				}
			}
			return null;
		}

		public static void CheckProject(SerialisationObject obj)
		{
			// Fills defaults that older files leave unset on every load returned by GetAllLoads.
			List<ALoadInfos> listLoad = QuickSizeBO.Helper.ProjectHelper.GetAllLoads(obj.root);

			foreach (ALoadInfos load in listLoad)
			{
				// A zero LoadFactor becomes 1.
				if (load.LoadFactor == 0) load.LoadFactor = 1;

				// The type tests are independent, so a load matching several of them gets every
				// matching default.
				if (load is MiscNonLinearLoad)
				{
					MiscNonLinearLoad loadMisc = load as MiscNonLinearLoad;
					// A missing input_filtering defaults to false, as it does for each load kind
					// below.
					if (!loadMisc.input_filtering.HasValue) loadMisc.input_filtering = false;
				}

				if (load is LightingLoad)
				{
					LightingLoad loadLighting = load as LightingLoad;
					if (!loadLighting.input_filtering.HasValue) loadLighting.input_filtering = false;
				}

				if (load is BatteryChargerLoad)
				{
					BatteryChargerLoad loadCharge = load as BatteryChargerLoad;
					if (!loadCharge.input_filtering.HasValue) loadCharge.input_filtering = false;
				}

				if (load is WelderLoad)
				{
					WelderLoad loadWeld = load as WelderLoad;
					if (!loadWeld.input_filtering.HasValue) loadWeld.input_filtering = false;
				}

				if (load is BaseMotorLoad)
				{
					BaseMotorLoad loadMotor = load as BaseMotorLoad;
					if (!loadMotor.input_filtering.HasValue) loadMotor.input_filtering = false;
					// A VFD motor without a vfd_type gets the first entry of VfdTypes, or null if
					// that list is empty. Any other starting method has its current harmonics
					// reset.
					if (loadMotor.starting_method.name.Equals("VFD") && loadMotor.vfd_type == null) loadMotor.vfd_type = loadMotor.VfdTypes.FirstOrDefault();
					if (!loadMotor.starting_method.name.Equals("VFD")) loadMotor.ResetCurrentHarmonics();
				}
			}
		}
	}

	public static class Checking
	{
		static string jsonString;

		public static string Process(string _jsonString)
		{
			jsonString = _jsonString;
			CheckAssemblyTypes();
			return jsonString;
		}

		static void CheckAssemblyTypes()
		{
			// Change the old application name with BO in NEW

			var newAssemblyName = "QuickSizeBO";

			// Parsing here makes malformed JSON throw before any text is replaced.
			var jObject = Newtonsoft.Json.Linq.JObject.Parse(jsonString);

			// Maps legacy "type, assembly" strings to the current full type name in the
			// QuickSizeBO assembly. The replacement is a plain substring replace over the whole
			// text.
			var dictionnary = new Dictionary<string, string>
			{
				{ "QuickSize.serialisationObject, PowerSolutionsCenter", typeof(QuicksizeBO.Serialization.SerialisationObject).ToString() + ", " + newAssemblyName },
				{ "JSONManager.Models.SerialisationObject, JSONManager", typeof(QuicksizeBO.Serialization.SerialisationObject).ToString() + ", " + newAssemblyName },
				{ "QuickSize.FileLoadItem, PowerSolutionsCenter", typeof(QuicksizeBO.Serialization.FileLoadItem).ToString() + ", " + newAssemblyName },
				{ "JSONManager.Models.FileLoadItem, JSONManager", typeof(QuicksizeBO.Serialization.FileLoadItem).ToString() + ", " + newAssemblyName }
			};

			foreach (var item in dictionnary)
				jsonString = jsonString.Replace(item.Key, item.Value);

			// Removes an ObservableCollection`1 "$type" entry together with its trailing comma.
			// The pattern only matches one space after the colon, as indented output writes it.
			var regexToRemove = new System.Text.RegularExpressions.Regex(@"""\$type"": ""System\.Collections\.ObjectModel\.ObservableCollection`1\[\[[A-z., ]+\]\], System"",");
			jsonString = regexToRemove.Replace(jsonString, string.Empty);
		}
	}
}
