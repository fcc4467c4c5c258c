// Stand-in for LotusAPI.Settings.JsonSerializer (outside library, see README): stores a settings object as a JSON file.
using System.IO;
using Newtonsoft.Json;

namespace LotusAPI.Settings
{
    public class JsonSerializer
    {
        readonly string _path;

        public JsonSerializer(string path) { _path = path; }

        /// <summary>Fills the public properties of settings from the file; false when there is no file.</summary>
        public bool Load(object settings)
        {
            if (!File.Exists(_path)) return false;
            JsonConvert.PopulateObject(File.ReadAllText(_path), settings,
                new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            return true;
        }

        public void Save(object settings)
            => File.WriteAllText(_path, JsonConvert.SerializeObject(settings, Formatting.Indented));
    }
}
