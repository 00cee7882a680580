/*
 * Names the value kinds a property can hold: primitives of several widths, strings, and instance
 * references.
 */
namespace ValteMex.ConfigManagement.Core
{
    public enum PropertyType
    {
        Bool,
        Byte,
        Char,
        String,
        Int16,
        Int32,
        Int64,
        UInt16,
        UInt32,
        UInt64,
        Single,
        Double,
        InstanceRef
    }
}
