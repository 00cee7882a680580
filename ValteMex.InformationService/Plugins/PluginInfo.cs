/*
 * Holds a plugin's name, root folder and configuration file, which are read from an XML
 * description or passed in directly. FromXml loads a document whose plugin root has name, rootPath
 * and configFile children and passes their text to the constructor, which rejects nulls.
 * ConfigurationFilePath resolves the configuration file against the root folder unless it is
 * already rooted.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace ValteMex.InformationService.Plugins
{
    internal class PluginInfo
    {
        private string configFile;

        private string name;
        private string rootPath;

        /// <summary>
        /// All three values are required, but empty strings pass.
        /// </summary>
        public PluginInfo(string configFile, string name, string rootPath)
        {
            if (configFile == null)
            {
                throw new ArgumentNullException("configFile");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (rootPath == null)
            {
                throw new ArgumentNullException("rootPath");
            }

            this.configFile = configFile;
            this.name = name;
            this.rootPath = rootPath;
        }

        public string ConfigurationFile
        {
            get { return configFile; }
        }

        /// <summary>
        /// A rooted configFile is returned as is; otherwise the two are joined, so rootPath
        /// C:\Plugins\A and configFile plugin.config give C:\Plugins\A\plugin.config.
        /// </summary>
        public string ConfigurationFilePath
        {
            get
            {
                if (Path.IsPathRooted(configFile))
                {
                    return configFile;
                }
                else
                {
                    return Path.Combine(rootPath, configFile);
                }
            }
        }

        public string Name
        {
            get { return name; }
        }

        public string RootPath
        {
            get { return rootPath; }
        }

        public static PluginInfo FromXml(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities that the document references are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(stream);

            string configFile = GetElementValue(doc, "configFile");
            string rootPath = GetElementValue(doc, "rootPath");
            string name = GetElementValue(doc, "name");

            return new PluginInfo(configFile, name, rootPath);
        }

        private static string GetElementValue(XmlDocument document, string name)
        {
            // Only the first text node of the first matching element counts. An empty element such
            // as <name/> has no text node and is reported as missing, as is one that is not a
            // direct child of a plugin root.
            XmlNode node = document.SelectSingleNode(string.Format("/plugin/{0}/text()", name));
            if (node == null)
            {
                throw new XmlException(string.Format("missing element '{0}'", name));
            }

            return node.Value;
        }
    }
}
