/*
 * Loads the appSettings section of an XML config file into an in-memory dictionary at construction
 * and writes changes back to that file. The indexer's getter reads only from the dictionary. Its
 * setter finds the matching element, or adds one if the key is new, saves the whole document to
 * the same path, then updates the dictionary. Both accessors share one lock, so the cached
 * XDocument and the dictionary change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Gleaner.Configuration
{
    public class AppSettingsReader
    {
        private XDocument configDoc;
        private string _configFile = string.Empty;
        private Dictionary<string, string> settingDictionary = new Dictionary<string, string>();
        // 同步锁  
        private object syncFlag = new object();

        public AppSettingsReader(string configFile)
        {
            _configFile = configFile;
            LoadConfig();
        }

        private void LoadConfig()
        {
            configDoc = XDocument.Load(_configFile);
            InitDictionary();
        }

        private void InitDictionary()
        {
            // Descendants() walks every element nested under appSettings, not only direct
            // children, and each one must carry both a key and a value attribute.
            var descendants = configDoc.Element("configuration").Element("appSettings").Descendants();

            foreach (var item in descendants)
            {
                var key = item.Attribute("key").Value;
                var value = item.Attribute("value").Value;

                // Add throws on a repeated key, so a file with duplicate keys fails to load.
                settingDictionary.Add(key, value);
            }
        }

        private void WriteSetting(string key, string value)
        {
            var element = configDoc.Element("configuration").Element("appSettings").Elements()
                .Where(e => e.Attribute("key").Value == key).FirstOrDefault();
            // A key not yet in the file is added to the appSettings section.
            if (element == null)
            {
                element = new XElement("add", new XAttribute("key", key), new XAttribute("value", value));
                configDoc.Element("configuration").Element("appSettings").Add(element);
            }

            element.Attribute("value").Value = value;

            // The file is saved before the dictionary is updated, so if saving throws, the indexer
            // keeps returning the old value.
            configDoc.Save(_configFile);

            settingDictionary[key] = value;
        }

        public virtual string this[string key]
        {
            get
            {
                lock (syncFlag)
                {
                    // An unknown key throws KeyNotFoundException rather than returning null.
                    return settingDictionary[key];
                }
            }
            set
            {
                lock (syncFlag)
                {
                    WriteSetting(key, value);
                }
            }
        }
    }

}
