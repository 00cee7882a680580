/*
 * Describes one property of an entity type: its metadata (type name, units, bounds, key and metric
 * flags) plus a current value. Clone builds a new Property with the same member values, and the
 * display and text helpers derive their output from that state.
 */
using System;
using System.Xml.Serialization;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class Property:SystemEntity
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public bool IsMetric { get; set; }

        public bool IsNavigable { get; set; }

        public string Units { get; set; }

        public bool IsKey { get; set; }

        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        /// <summary>
        /// Shown only when not navigable and a display name exists; an empty display name still
        /// counts.
        /// </summary>
        public bool IsDisplayed { get { return !this.IsNavigable && DisplayName != null; } }

        public object Value { get; set; }

        public String ValueAsString
        {
            get { return this.Value != null ? this.Value.ToString() : null; }
        }

        public override string ToString()
        {
            // Placeholder order differs from argument order: {4} is IsMetric, {5} IsNavigable, {6}
            // Value.
            return String.Format("Property:{0} {1}/{2} ({3})|Value:{6} ||| M:{4} N:{5}", this.Name, this.DisplayName,this.Type,this.IsDisplayed,this.IsMetric,this.IsNavigable,this.Value);
        }
        /// <summary>
        /// Value is assigned, not deep-copied, so a reference-type value is shared between the
        /// original and the clone.
        /// </summary>
        public Property Clone()
        {
            var property = new Property()
            {
                Description = this.Description,
                DisplayName = this.DisplayName,
                InstanceType = this.InstanceType,
                IsMetric = this.IsMetric,
                IsNavigable = this.IsNavigable,
                Units = this.Units,
                IsKey = this.IsKey,
                Name = this.Name,
                Type = this.Type,
                MinValue = this.MinValue,
                MaxValue = this.MaxValue,
                Value = this.Value
            };

            return property;
        }
    }
}
