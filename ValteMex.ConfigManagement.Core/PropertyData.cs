/*
 * Holds one named, typed property value plus an Update flag; name and type are fixed at
 * construction, while the value and the flag can be changed later.
 */
using System;

namespace ValteMex.ConfigManagement.Core
{
    public class PropertyData
    {
        private readonly string name;
        private readonly PropertyType type;
        private object value;
        private bool update;

        /// <summary>
        /// A null name throws ArgumentNullException and an empty one throws ArgumentException,
        /// though a whitespace-only name passes; Update starts false here.
        /// </summary>
        public PropertyData(string name, PropertyType type)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name.Length == 0)
                throw new ArgumentException("name is empty");

            this.name = name;
            this.type = type;
        }

        public PropertyData(string name, PropertyType type, bool update)
            : this(name, type)
        {
            this.update = update;
        }

        public string Name
        {
            get { return name; }
        }

        public PropertyType Type
        {
            get { return type; }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool Update
        {
            get { return update; }
            set { update = value; }
        }
    }
}
