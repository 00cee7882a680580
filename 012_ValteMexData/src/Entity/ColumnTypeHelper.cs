using System;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.Data.Entity
{
    public static class ColumnTypeHelper
    {
        /// <summary>
        /// The schema carries no time zone for stored dates, so every DateTime column is read as UTC.
        /// </summary>
        public static DateTimeKind GetDateTimeKind(SelectStatement select, ColumnExpression column, ISchema schema)
        {
            return DateTimeKind.Utc;
        }
    }
}
