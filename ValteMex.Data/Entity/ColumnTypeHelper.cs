using System;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;

namespace ValteMex.Data.Entity
{
    public static class ColumnTypeHelper
    {
        /// <summary>
        /// The kind the schema gives the property a DateTime column reads (dateTimeKind on &lt;property&gt;);
        /// UTC when it gives none or the column is computed.
        /// </summary>
        public static DateTimeKind GetDateTimeKind(SelectStatement select, ColumnExpression column, ISchema schema)
        {
            return column.Binding == null ? DateTimeKind.Utc : column.Binding.Property.DateTimeKind ?? DateTimeKind.Utc;
        }
    }
}
