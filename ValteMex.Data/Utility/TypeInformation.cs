/*
 * Maps a CLR type onto the coarse TypeInformation categories. FromType tests byte[] and Guid first
 * because neither has a TypeCode of its own, then switches on Type.GetTypeCode.
 */
using System;

namespace ValteMex.Data.Utility
{
    public enum TypeInformation
    {
        String, Char, Boolean, Byte, Int16, Int32, Int64, Single, Double, Decimal, DateTime, Guid, Binary, Object
    }

    public static class TypeInformationHelper
    {
        public static TypeInformation FromType(Type type)
        {
            if (type == typeof(byte[]))
                return TypeInformation.Binary;
            if (type == typeof(Guid))
                return TypeInformation.Guid;
            // An enum reports its underlying type's code, so an int-backed enum gives Int32.
            // TimeSpan, DBNull and a null type (TypeCode.Empty) all fall to Object.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.String: return TypeInformation.String;
                case TypeCode.Char: return TypeInformation.Char;
                case TypeCode.Boolean: return TypeInformation.Boolean;
                // Each unsigned type shares the category of the signed type of the same width, so
                // UInt32 gives Int32.
                case TypeCode.Byte: case TypeCode.SByte: return TypeInformation.Byte;
                case TypeCode.Int16: case TypeCode.UInt16: return TypeInformation.Int16;
                case TypeCode.Int32: case TypeCode.UInt32: return TypeInformation.Int32;
                case TypeCode.Int64: case TypeCode.UInt64: return TypeInformation.Int64;
                case TypeCode.Single: return TypeInformation.Single;
                case TypeCode.Double: return TypeInformation.Double;
                case TypeCode.Decimal: return TypeInformation.Decimal;
                case TypeCode.DateTime: return TypeInformation.DateTime;
                default: return TypeInformation.Object;
            }
        }
    }
}
