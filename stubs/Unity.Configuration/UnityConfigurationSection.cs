// Stand-in for the "unity" configuration section, which no served package provides at any version.
// It reads <container name="..."> elements holding <register type="..." mapTo="..."/> mappings
// (types as "Type, Assembly") and registers each mapping of a container in a Unity container.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        private readonly Dictionary<string, ContainerElement> containers = new Dictionary<string, ContainerElement>();

        public IDictionary<string, ContainerElement> Containers
        {
            get { return containers; }
        }

        protected override void DeserializeSection(XmlReader reader)
        {
            foreach (XElement container in XElement.Load(reader).Elements("container"))
            {
                containers[(string)container.Attribute("name")] = new ContainerElement(container.Elements("register")
                    .Select(r => new KeyValuePair<string, string>((string)r.Attribute("type"), (string)r.Attribute("mapTo"))).ToList());
            }
        }
    }

    public class ContainerElement
    {
        private readonly List<KeyValuePair<string, string>> registrations;

        public ContainerElement(List<KeyValuePair<string, string>> registrations)
        {
            this.registrations = registrations;
        }

        public void Configure(IUnityContainer container)
        {
            foreach (var registration in registrations)
            {
                container.RegisterType(Type.GetType(registration.Key, true), Type.GetType(registration.Value, true));
            }
        }
    }
}
