using System;

namespace ValteMex.Data.Entity
{
    /// <summary>A query that names something the schema does not hold, or that cannot be run.</summary>
    public class EntityQueryException : Exception
    {
        public EntityQueryException(string message)
            : base(message)
        {
        }
    }
}
