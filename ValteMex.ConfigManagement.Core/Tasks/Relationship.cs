using System;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    // simple collection - aka referenced as "simple pattern" in Swis documentation

    public class Relationship:SystemEntity
    {
        /// <summary>
        /// Relationship between a source and a target entity type, with the property name on each
        /// side.
        /// </summary>
        public String Name { get; set; }

        public string BaseType { get; set; }

        public String TargetType { get; set; }

        /// <summary>
        /// SourcePropertyName and TargetPropertyName name the members that link the two types.
        /// </summary>
        public String SourceType { get; set; }

        public String SourcePropertyName { get; set; }

        public String TargetPropertyName { get; set; }
    }
}
