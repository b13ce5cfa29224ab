/*
 * Field types numbered Byte 0 to Char 13; numbers follow list order, not type width.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    public enum EntityFieldType
    {
        Byte = 0,
        SByte,
        Int32,
        UInt32,
        Int16,
        UInt16,
        Int64,
        UInt64,
        Single,
        Double,
        Decimal,
        Boolean,
        String,
        Char
    }
}
