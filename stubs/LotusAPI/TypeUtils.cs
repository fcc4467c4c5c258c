// Stand-in for LotusAPI.TypeUtils (outside library, see README): property display names and descriptions kept in help files and shown by PropertyGrids.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace LotusAPI
{
    /// <summary>
    /// The help folder holds one file per type, "&lt;FullName&gt;.json":
    /// { "Property": { "DisplayName": "...", "Description": "..." }, ... }.
    /// SetPropertyInfo puts a TypeDescriptor provider in front of the type that shows these texts.
    /// </summary>
    public static class TypeUtils
    {
        class PropertyHelp
        {
            public string DisplayName { get; set; }
            public string Description { get; set; }
        }

        static Dictionary<string, Dictionary<string, PropertyHelp>> _info = new Dictionary<string, Dictionary<string, PropertyHelp>>();
        static readonly List<Type> _types = new List<Type>();

        /// <summary>Replaces the loaded help data with the files in dir.</summary>
        public static void LoadTypeInfo(string dir)
        {
            var info = new Dictionary<string, Dictionary<string, PropertyHelp>>();
            foreach (var file in Directory.GetFiles(dir, "*.json"))
                info[Path.GetFileNameWithoutExtension(file)] =
                    JsonConvert.DeserializeObject<Dictionary<string, PropertyHelp>>(File.ReadAllText(file));
            _info = info;
        }

        public static void SetPropertyInfo(Type t)
        {
            if (_types.Contains(t)) return;
            _types.Add(t);
            TypeDescriptor.AddProvider(new HelpProvider(TypeDescriptor.GetProvider(t), t), t);
        }

        /// <summary>Writes the current texts of every type given to SetPropertyInfo.</summary>
        public static void SaveTypeInfo(string dir)
        {
            foreach (var t in _types)
            {
                var help = TypeDescriptor.GetProperties(t).Cast<PropertyDescriptor>().ToDictionary(
                    p => p.Name, p => new PropertyHelp { DisplayName = p.DisplayName, Description = p.Description });
                File.WriteAllText(Path.Combine(dir, t.FullName + ".json"), JsonConvert.SerializeObject(help, Formatting.Indented));
            }
        }

        class HelpProvider : TypeDescriptionProvider
        {
            readonly Type _type;

            public HelpProvider(TypeDescriptionProvider parent, Type type) : base(parent) { _type = type; }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
                => new HelpDescriptor(base.GetTypeDescriptor(objectType, instance), _type);
        }

        class HelpDescriptor : CustomTypeDescriptor
        {
            readonly Type _type;

            public HelpDescriptor(ICustomTypeDescriptor parent, Type type) : base(parent) { _type = type; }

            public override PropertyDescriptorCollection GetProperties() => Apply(base.GetProperties());
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => Apply(base.GetProperties(attributes));

            /// <summary>Properties with help data get its texts; the others stay as they are.</summary>
            PropertyDescriptorCollection Apply(PropertyDescriptorCollection props)
            {
                if (!_info.TryGetValue(_type.FullName, out var help)) return props;
                return new PropertyDescriptorCollection(props.Cast<PropertyDescriptor>().Select(p =>
                {
                    if (!help.TryGetValue(p.Name, out var h)) return p;
                    var attrs = new List<Attribute>();
                    if (h.DisplayName != null) attrs.Add(new DisplayNameAttribute(h.DisplayName));
                    if (h.Description != null) attrs.Add(new DescriptionAttribute(h.Description));
                    return TypeDescriptor.CreateProperty(p.ComponentType, p, attrs.ToArray());
                }).ToArray());
            }
        }
    }
}
