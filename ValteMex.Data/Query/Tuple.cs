using System;
using ValteMex.Data.Utility;

namespace ValteMex.Data.Query
{
    /// <summary>One row: values by position plus the metadata of each field.</summary>
    public class Tuple
    {
        readonly object[] _values;
        readonly FieldMetadata[] _fields;

        public Tuple(FieldMetadata[] fields)
        {
            if (fields == null)
                throw new ArgumentNullException("fields");
            _fields = fields;
            _values = new object[fields.Length];
            ResetValues();
        }

        public object this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        /// <summary>Sets every value to DBNull.</summary>
        public void ResetValues()
        {
            for (int i = 0; i < _values.Length; i++)
                _values[i] = DBNull.Value;
        }

        public TypeInformation GetTypeInformation(int index)
        {
            if (_fields != null && _fields[index].Type != null)
                return TypeInformationHelper.FromType(_fields[index].Type.ClrType);
            object value = _values[index];
            return value == null || value == DBNull.Value ? TypeInformation.Object : TypeInformationHelper.FromType(value.GetType());
        }

        /// <summary>A copy of the values, for operators that keep rows past the next MoveNext.</summary>
        public object[] ToArray()
        {
            return (object[])_values.Clone();
        }
    }

    public class FieldMetadata
    {
        public FieldMetadata(int ordinal, string name, ConceptualPropertyType type)
        {
            Ordinal = ordinal;
            Name = name;
            Type = type;
        }

        public int Ordinal { get; private set; }

        public string Name { get; private set; }

        public ConceptualPropertyType Type { get; private set; }
    }

    /// <summary>The type of a property or computed column: a CLR type, possibly an array of one.</summary>
    public class ConceptualPropertyType
    {
        public static readonly ConceptualPropertyType Object = new ConceptualPropertyType(typeof(object));

        public ConceptualPropertyType(Type clrType)
        {
            if (clrType == null)
                throw new ArgumentNullException("clrType");
            ClrType = clrType;
        }

        /// <summary>Type.GetType of the name, with System. assumed; unknown names give Object.</summary>
        public static ConceptualPropertyType FromName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return Object;
            Type t = Type.GetType(typeName, false, true) ?? Type.GetType("System." + typeName, false, true);
            return t == null ? Object : new ConceptualPropertyType(t);
        }

        public Type ClrType { get; private set; }

        public bool IsArray
        {
            get { return ClrType.IsArray && ClrType != typeof(byte[]); }
        }

        /// <summary>The element type for arrays, the type itself otherwise.</summary>
        public Type DataType
        {
            get { return IsArray ? ClrType.GetElementType() : ClrType; }
        }

        public override string ToString()
        {
            return ClrType.FullName;
        }
    }
}
