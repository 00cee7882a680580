/*
 * Describes an entity type's metadata: its properties, the relationships where it is source or
 * target, and its verbs. FillData must run after Properties and Dependents are filled. It builds
 * the name-keyed lookups EntityKeys, EntityProperties and ChildEntities and sets HasStatus and
 * HasStatusDescription from property names. ToString renders the whole description as indented
 * text for logging.
 */
using System.Collections.Generic;
using System.Text;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class Entity : SystemEntity
    {
        #region Members

        /// <summary>
        /// Relationships in which this entity is the target; ContainsParent and HasParent read
        /// them.
        /// </summary>
        private readonly List<Relationship> antecedents = new List<Relationship>();
        /// <summary>
        /// The three dictionaries start null and are created on first use by their properties, so
        /// code inside the class should go through those properties instead of these fields.
        /// </summary>
        private Dictionary<string, Relationship> childEntities;
        /// <summary>
        /// Relationships in which this entity is the source; FillData indexes them by TargetType
        /// into ChildEntities.
        /// </summary>
        private readonly List<Relationship> dependents = new List<Relationship>();
        private Dictionary<string, Property> entityKeys;
        private Dictionary<string, Property> entityProperties;
        private readonly List<Property> properties = new List<Property>();
        private readonly List<Verb> verbs = new List<Verb>();
        private readonly List<Property> customProperties = new List<Property>();

        #endregion Members

        #region Properties

        public string Name { get; set; }
        public string Namespace { get; set; }
        public bool IsAbstract { get; set; }
        public bool IsDynamic { get; set; }
        public string FullName { get; set; }
        public bool IsManagedEntity { get; set; }
        public bool HasStatus { get; set; }
        public bool HasStatusDescription { get; set; }

        /// <summary>
        /// The list fields are readonly and exposed directly, so callers fill an entity by adding
        /// to these lists rather than by replacing them.
        /// </summary>
        public List<Property> Properties
        {
            get { return properties; }
        }

        public List<Property> CustomProperties
        {
            get { return customProperties; }
        }

        public Relationship CustomPropertyRelationship { get; set; }

        public List<Relationship> Antecedents
        {
            get { return antecedents; }
        }

        public List<Relationship> Dependents
        {
            get { return dependents; }
        }

        public List<Verb> Verbs
        {
            get { return verbs; }
        }

        public Dictionary<string, Property> EntityKeys
        {
            // Created on first access, so the getter never returns null even before FillData has
            // run.
            get { return entityKeys ?? (entityKeys = new Dictionary<string, Property>()); }
        }

        public Dictionary<string, Property> EntityProperties
        {
            get { return entityProperties ?? (entityProperties = new Dictionary<string, Property>()); }
        }

        public Dictionary<string, Relationship> ChildEntities
        {
            get { return childEntities ?? (childEntities = new Dictionary<string, Relationship>()); }
        }

        /// <summary>
        /// Based on the raw Dependents list, so it is correct even before FillData builds
        /// ChildEntities.
        /// </summary>
        public bool HasChildren
        {
            get { return dependents.Count > 0; }
        }

        public bool HasParent
        {
            get { return antecedents.Count > 0; }
        }

        #endregion Properties

        /// <summary>
        /// Must run once, after Properties and Dependents are populated. A second call throws
        /// ArgumentException from EntityKeys.Add or ChildEntities.Add, because those adds have no
        /// duplicate check.
        /// </summary>
        public void FillData()
        {

            // A property can land in several lookups. A non-navigable key property named "Status"
            // goes into EntityProperties and EntityKeys and also sets HasStatus.
            foreach (var p in Properties)
            {
                // add to our local entity property list, for faster processing later
                if (!EntityProperties.ContainsKey(p.Name) && !p.IsNavigable && !p.Name.Equals("InstanceType"))
                {
                    // Navigable properties and "InstanceType" stay out of EntityProperties. A
                    // repeated name keeps the first property because of the ContainsKey check.
                    EntityProperties.Add(p.Name, p);
                }

                //Check for key and status tags
                if (p.IsKey)
                {
                    // Unlike EntityProperties, this add has no ContainsKey guard, so two key
                    // properties sharing a name throw ArgumentException.
                    EntityKeys.Add(p.Name, p);
                }
                // The name checks are ordinal and case-sensitive; "status" does not set HasStatus.
                if (p.Name.Equals("Status"))
                {
                    HasStatus = true;
                }
                if (p.Name.Equals("StatusDescription"))
                {
                    HasStatusDescription = true;
                }
            }

            // Two dependent relationships with the same TargetType make Add throw
            // ArgumentException, so each child type may appear only once.
            foreach (var rel in Dependents)
            {                
                // add to our local entity child list, for faster processing later
                ChildEntities.Add(rel.TargetType, rel);
            }

        }

        /// <summary>
        /// Matches by suffix of the relationship's SourceType. "Nodes" matches "Orion.Nodes", and
        /// so would any shorter tail such as "odes".
        /// </summary>
        public bool ContainsParent(string parentName)
        {
            foreach (Relationship rel in antecedents)
            {
                // A relationship with a null SourceType throws NullReferenceException here.
                if (rel.SourceType.EndsWith(parentName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// FullName is printed twice, once as the header and once as a field. Each property gets a
        /// block of details, while the antecedent, dependent and verb sections appear only when
        /// their lists are non-empty.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendFormat("Entity: {0}\n", FullName);
            sb.AppendFormat("     fullname: {0}\n", FullName);
            sb.AppendFormat("         name: {0}\n", Name);
            sb.AppendFormat("    namespace: {0}\n", Namespace);
            sb.AppendFormat("  displayName: {0}\n", DisplayName);
            sb.AppendFormat("  description: {0}\n", Description);
            sb.AppendFormat("netObjectType: {0}\n", InstanceType);

            sb.AppendLine("\n\tProperties");

            foreach ( var prop in properties )
            {
                sb.AppendFormat("\t\tProperty: {0}\n", prop.Name);
                sb.AppendFormat("\t\t\t        type : {0}\n", prop.Type);
                sb.AppendFormat("\t\t\tdisplay name : {0}\n", prop.DisplayName);
                sb.AppendFormat("\t\t\t description : {0}\n", prop.Description);
                sb.AppendFormat("\t\t\t      metric : {0}\n", prop.IsMetric);
                sb.AppendFormat("\t\t\t   navigable : {0}\n", prop.IsNavigable);
                sb.AppendLine();
            }

            // Antecedents list their SourceType and dependents their TargetType, so each line
            // names the entity on the other end of the relationship.
            if (antecedents.Count > 0)
            {
                sb.AppendLine("\n\tAntecedents");
                foreach (var ant in antecedents)
                {
                    sb.AppendFormat("\t\t{0} {1}\n", ant.Name, ant.SourceType);
                }
            }

            if ( dependents.Count > 0 )
            {
                sb.AppendLine("\n\tDependents");
                foreach ( var dep in dependents )
                {
                    sb.AppendFormat("\t\t{0} {1}\n", dep.Name, dep.TargetType);
                }
            }

            if ( verbs.Count > 0 )
            {
                sb.AppendLine("\n\tVerbs");
                foreach( var verb in verbs )
                {
                    sb.AppendFormat("\t\t{0} {1} : {2}\n", verb.Name, verb.MethodName, verb.CodeBehind);
                }
            }

            return sb.ToString();
        }
    }
}
