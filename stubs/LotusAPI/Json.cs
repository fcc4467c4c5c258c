// Stand-in for LotusAPI.Json / IJsonSerializable (outside library, see README): a mutable JSON tree on Newtonsoft.Json.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LotusAPI
{
    /// <summary>An object that stores itself into a Json node and reads itself back.</summary>
    public interface IJsonSerializable
    {
        void Read(Json node);
        void Write(Json node);
    }

    /// <summary>
    /// A JSON node. Reading a missing child gives an empty node that is attached to its parent
    /// only when something is written into it, so Get*(def) returns def.
    /// </summary>
    public class Json
    {
        JToken _token;
        readonly Json _parent;
        readonly string _key;

        public Json() : this(JValue.CreateNull(), null, null) { }
        Json(JToken token, Json parent = null, string key = null)
        {
            _token = token;
            _parent = parent;
            _key = key;
        }

        void Replace(JToken token)
        {
            _token = token;
            _parent?.SetChild(_key, token);
        }

        void SetChild(string key, JToken token)
        {
            if (!(_token is JObject obj)) Replace(obj = new JObject());
            obj[key] = token;
        }

        public Json this[string key]
        {
            get => new Json((_token as JObject)?[key] ?? JValue.CreateNull(), this, key);
            set => SetChild(key, value == null ? JValue.CreateNull() : value._token.DeepClone());
        }

        public bool Contains(string key) => _token is JObject obj && obj.ContainsKey(key);

        T Get<T>(T def)
        {
            if (!(_token is JValue v) || v.Value == null) return def;
            try { return (T)Convert.ChangeType(v.Value, typeof(T), CultureInfo.InvariantCulture); }
            catch { return def; }
        }
        public double GetDouble(double def) => Get(def);
        public float GetFloat(float def) => Get(def);
        public int GetInt(int def) => Get(def);
        public string GetString(string def) => Get(def);

        public T[] ToArray<T>() where T : IJsonSerializable, new()
        {
            if (!(_token is JArray arr)) return new T[0];
            return arr.Select(item =>
            {
                var t = new T();
                t.Read(new Json(item));
                return t;
            }).ToArray();
        }

        public void FromArray<T>(T[] items) where T : IJsonSerializable
        {
            var arr = new JArray();
            foreach (var item in items)
            {
                var node = new Json();
                item.Write(node);
                arr.Add(node._token);
            }
            Replace(arr);
        }

        public T To<T>() where T : IJsonSerializable, new()
        {
            var t = new T();
            t.Read(this);
            return t;
        }

        public void Save(string path) => WriteToFile(path, this);
        public static Json ReadFromFile(string path) => FromString(File.ReadAllText(path));
        public static void WriteToFile(string path, Json json) => File.WriteAllText(path, json.ToString());
        /// <summary>Date-like strings stay strings (Newtonsoft would turn them into dates).</summary>
        public static Json FromString(string text)
            => new Json(JToken.ReadFrom(new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None }));
        public override string ToString() => _token.ToString(Formatting.Indented);

        public static implicit operator Json(string v) => new Json(new JValue(v));
        public static implicit operator Json(int v) => new Json(new JValue(v));
        public static implicit operator Json(float v) => new Json(new JValue(v));
        public static implicit operator Json(double v) => new Json(new JValue(v));
        public static implicit operator Json(double[] v) => new Json(new JArray(v));
        public static implicit operator string(Json j) => j?.GetString(null);
        public static explicit operator int(Json j) => j.GetInt(0);
        public static explicit operator float(Json j) => j.GetFloat(0);
        public static explicit operator double[](Json j) => ((JArray)j._token).Select(t => (double)t).ToArray();
    }
}
