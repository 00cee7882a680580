/*
 * Reads one schema XML file into lists of providers, entity types and relationships, in document
 * order. Small attribute helpers turn a missing attribute into null, reject a missing or empty
 * required one with FormatException, and parse flags and DateTimeKind values. Names are not
 * checked for duplicates across the file. That happens when the result is passed to Schema, except
 * within a provider's own settings and functions, which are checked here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ValteMex.Data.Entity.SchemaModel
{
    /// <summary>
    /// One schema XML file: &lt;schema namespace?&gt; holding provider, entity and relationship elements.
    /// </summary>
    public class SchemaFile
    {
        readonly List<ProviderElement> _providers = new List<ProviderElement>();
        readonly List<EntityType> _entities = new List<EntityType>();
        readonly List<Relationship> _relationships = new List<Relationship>();

        public IEnumerable<ProviderElement> Providers { get { return _providers; } }

        public IEnumerable<EntityType> Entities { get { return _entities; } }

        public IEnumerable<Relationship> Relationships { get { return _relationships; } }

        public static SchemaFile Parse(string path)
        {
            // XDocument.Load throws on a missing file or malformed XML. The root is matched by
            // local name only, so an XML namespace on <schema> does not matter here.
            XElement root = XDocument.Load(path).Root;
            if (root == null || root.Name.LocalName != "schema")
                throw new FormatException(string.Format("{0}: the root element must be <schema>.", path));

            var file = new SchemaFile();
            // The default applies only to entities without their own namespace attribute.
            // Relationship names are taken exactly as written.
            string defaultNamespace = Attr(root, "namespace");
            // Only direct children of the root are read. Any unrecognized one aborts parsing,
            // while unknown children inside an entity are skipped.
            foreach (XElement e in root.Elements())
            {
                switch (e.Name.LocalName)
                {
                    case "provider":
                        file._providers.Add(ParseProvider(e));
                        break;
                    case "entity":
                        file._entities.Add(ParseEntity(e, defaultNamespace));
                        break;
                    case "relationship":
                        file._relationships.Add(ParseRelationship(e));
                        break;
                    default:
                        throw new FormatException(string.Format("{0}: unknown element <{1}>.", path, e.Name.LocalName));
                }
            }
            return file;
        }

        static string Attr(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        static string Required(XElement e, string name)
        {
            string value = Attr(e, name);
            // An empty value counts as missing, so name="" is rejected just like an absent name.
            if (string.IsNullOrEmpty(value))
                throw new FormatException(string.Format("<{0}> needs the attribute '{1}'.", e.Name.LocalName, name));
            return value;
        }

        static bool? Flag(XElement e, string name)
        {
            string value = Attr(e, name);
            // bool.Parse ignores case and surrounding whitespace, so "True" and " false " are
            // accepted. "1" or "yes" throws FormatException.
            return value == null ? (bool?)null : bool.Parse(value);
        }

        static DateTimeKind? DateKind(XElement e, string name)
        {
            string value = Attr(e, name);
            // Enum.Parse here matches case exactly: "Utc" passes and "utc" throws
            // ArgumentException. A numeric string such as "1" is also accepted.
            return value == null ? (DateTimeKind?)null : (DateTimeKind)Enum.Parse(typeof(DateTimeKind), value);
        }

        static ProviderElement ParseProvider(XElement e)
        {
            var provider = new ProviderElement { Name = Required(e, "name"), TypeName = Required(e, "type") };
            foreach (XElement s in e.Elements("setting"))
                provider.Settings.Add(new SettingElement { Name = Required(s, "name"), Value = Attr(s, "value") ?? s.Value });
            foreach (XElement f in e.Elements("function"))
            {
                provider.Functions.Add(new FunctionElement(provider) { Name = Required(f, "name") });
            }
            return provider;
        }

        static EntityType ParseEntity(XElement e, string defaultNamespace)
        {
            var entity = new EntityType
            {
                Name = Required(e, "name"),
                Namespace = Attr(e, "namespace") ?? defaultNamespace,
                DisplayName = Attr(e, "displayName"),
                Description = Attr(e, "description"),
                BaseTypeName = Attr(e, "baseType"),
                IsAbstract = Flag(e, "isAbstract") ?? false,
                IsDynamic = Flag(e, "isDynamic") ?? false
            };
            // Elements("property") matches only children with no XML namespace, unlike the root
            // check, which uses the local name.
            foreach (XElement p in e.Elements("property"))
            {
                entity.AddProperty(new Property
                {
                    Name = Required(p, "name"),
                    TypeName = Required(p, "type"),
                    DisplayName = Attr(p, "displayName"),
                    Description = Attr(p, "description"),
                    IsKey = Flag(p, "isKey"),
                    IsNavigable = Flag(p, "isNavigable"),
                    IsInherited = Flag(p, "isInherited"),
                    IsInjected = Flag(p, "isInjected"),
                    IsSortable = Flag(p, "isSortable"),
                    IsMetric = Flag(p, "isMetric"),
                    Units = Attr(p, "units"),
                    MinValue = Attr(p, "minValue"),
                    MaxValue = Attr(p, "maxValue"),
                    DefaultValue = Attr(p, "defaultValue"),
                    Kind = Attr(p, "kind"),
                    DateTimeKind = DateKind(p, "dateTimeKind")
                });
            }
            foreach (XElement v in e.Elements("verb"))
            {
                entity.AddVerb(new EntityVerb
                {
                    Name = Required(v, "name"),
                    MethodName = Attr(v, "method"),
                    CodeBehind = Attr(v, "codeBehind"),
                    PreserveRefs = Attr(v, "preserveRefs")
                });
            }
            XElement storage = e.Element("storage");
            if (storage != null)
                entity.Storage = new StorageElement { ProviderName = Required(storage, "provider"), FullName = Attr(storage, "table") ?? entity.Name };
            return entity;
        }

        static Relationship ParseRelationship(XElement e)
        {
            var relationship = new Relationship
            {
                FullName = Required(e, "name"),
                BaseTypeName = Attr(e, "baseType"),
                DisplayName = Attr(e, "displayName"),
                Description = Attr(e, "description")
            };
            // Element throws when <source> or <target> is missing. ParseEnd then fills the ends
            // the Relationship constructor already created.
            ParseEnd(Element(e, "source"), relationship.Source);
            ParseEnd(Element(e, "target"), relationship.Target);
            return relationship;
        }

        static XElement Element(XElement e, string name)
        {
            XElement child = e.Element(name);
            if (child == null)
                throw new FormatException(string.Format("<{0}> needs a <{1}> element.", e.Name.LocalName, name));
            return child;
        }

        static void ParseEnd(XElement e, RelationshipEnd end)
        {
            end.EntityTypeName = Required(e, "entity");
            end.PropertyName = Attr(e, "property");
            foreach (XElement k in e.Elements("key"))
                end.PrimaryKeyMappings.Add(new KeyMapping { PrimaryKeyName = Required(k, "primary"), ForeignKeyName = Required(k, "foreign") });
        }
    }
}
