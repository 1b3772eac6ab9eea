/*
 * Holds one 32-bit raw value and reads or writes it as the type a VariableData describes: a float,
 * a signed or unsigned 8, 16 or 32-bit integer, or a single bit. Every field starts at byte offset
 * 0, so all of them overlay the same storage and writing one reinterprets the others; on
 * little-endian Windows the narrow fields are the low bytes of uInt32. A VariableData's Type and
 * Length choose the view used by GetValue, SetValue and GetInt32. InjectBits and GetBits move the
 * raw pattern unchanged, and the static helpers build limits or reinterpret integers.
 */
using System;
using System.Runtime.InteropServices;

namespace CommissioningCommon
{
    /// <summary>
    /// Structure of bit aggregation for any kind of variables
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public class GenericValue
    {

        // Util per semplicità
        [FieldOffset(0)]
        float float32;
        [FieldOffset(0)]
        uint uInt32;
        [FieldOffset(0)]
        int int32;

        [FieldOffset(0)]
        ushort uInt16;
        [FieldOffset(0)]
        short int16;

        [FieldOffset(0)]
        byte uInt8;
        [FieldOffset(0)]
        byte byte8;

        /// <summary>
        /// Overlays only the lowest byte, so a 1-bit read looks at bits 0 to 7 together.
        /// </summary>
        [FieldOffset(0)]
        bool bit1;

        [FieldOffset(0)]   // Tutti i bit
        uint bits;

        /// <summary>
        /// Shows the same 32 bits both as a float and as a signed int. Example: raw 0x3F800000
        /// prints F:1 - I:1065353216.
        /// </summary>
        public override string ToString()
        {
            return "F:" + float32.ToString() + " - I:" + int32.ToString();
        }

        /// <summary>
        /// Float is checked first, regardless of Length, and is converted through its text form, so
        /// 0.1f returns 0.1 rather than 0.100000001490116. Otherwise Length picks the view: 8-bit
        /// is always read unsigned, and any unlisted length returns all 32 bits unsigned.
        /// </summary>
        public double GetValue(VariableData var)
        {
            if (var.Type == VariableData.VarType.Float)
            {
                return Double.Parse(float32.ToString());
            }

            switch (var.Length)
            {
                case 1:
                    return bit1 ? 1 : 0;
                case 8:
                    return byte8;
                case 16:
                    return var.Signed ? int16 : uInt16;
                case 32:
                    return var.Signed ? int32 : uInt32;
                default:
                    return uInt32;
            }
        }

        /// <summary>
        /// Clears all 32 bits first so a narrow write leaves no stale upper bytes. Example: writing
        /// 5 to a 16-bit variable after 70000 leaves raw 5, not 65541. Integer casts truncate, so
        /// 3.9 stored as 16-bit signed becomes 3.
        /// </summary>
        public void SetValue(double val, VariableData var)
        {
            uInt32 = 0;

            if (var.Type == VariableData.VarType.Float)
            {
                float32 = float.Parse(val.ToString());
                return;
            }

            switch (var.Length)
            {
                case 1:
                    // Any non-zero value, negatives included, sets the flag.
                    bit1 = val == 0 ? false : true;
                    break;
                case 8:
                    byte8 = (byte)val;
                    break;
                case 16:
                    if (var.Signed)
                    {
                        int16 = (short)val;
                    }
                    else
                    {
                        uInt16 = (ushort)val;
                    }
                    break;
                case 32:
                    if (var.Signed)
                    {
                        int32 = (int)val;
                    }
                    else
                    {
                        uInt32 = (uint)val;
                    }
                    break;
                default:
                    uInt32 = (uint) val;
                    break;
            }
        }

        /// <summary>
        /// Stores and returns the raw pattern with no interpretation, so GetBits after InjectBits
        /// gives back the same uint.
        /// </summary>
        public void InjectBits(uint val)
        {
            uInt32 = val;
        }
        public uint GetBits()
        {
            return uInt32;
        }
        /// <summary>
        /// Uses the same view choice as GetValue, but a float is truncated toward zero, so -2.7
        /// gives -2. An unsigned 32-bit value above int.MaxValue wraps negative, so 4294967295
        /// gives -1.
        /// </summary>
        public int GetInt32(VariableData var)
        {

            if (var.Type == VariableData.VarType.Float)
            {
                return (int)float32;
            }

            switch (var.Length)
            {
                case 1:
                    return bit1 ? 1 : 0;
                case 8:
                    return byte8;
                case 16:
                    return var.Signed ? int16 : uInt16;
                case 32:
                    return var.Signed ? int32 : (int) uInt32;
                default:
                    return (int) uInt32;
            }
        }

        /// <summary>
        /// Chooses by Type only and ignores Length, so Integer bounds are the 32-bit ones. Unsigned
        /// Integer gets raw 0, and Digital gets 0 here and 1 in GetMax.
        /// </summary>
        public static GenericValue GetMin(VariableData var)
        {
            GenericValue gv = new GenericValue();
            switch (var.Type)
            {
                case VariableData.VarType.Float:
                    gv.float32 = float.MinValue;
                    break;
                case VariableData.VarType.Integer:
                    if (var.Signed)
                    {
                        gv.int32 = int.MinValue;
                    }
                    else
                    {
                        gv.uInt32 = 0;
                    }
                    break;
                case VariableData.VarType.Digital:
                    gv.int32 = 0;
                    break;
                default:
                    gv.int32 = int.MinValue;
                    break;
            }
            return gv;
        }

        public static GenericValue GetMax(VariableData var)
        {
            GenericValue gv = new GenericValue();
            switch (var.Type)
            {
                case VariableData.VarType.Float:
                    gv.float32 = float.MaxValue;
                    break;
                case VariableData.VarType.Integer:
                    if (var.Signed)
                    {
                        gv.int32 = int.MaxValue;
                    }
                    else
                    {
                        gv.uInt32 = uint.MaxValue;
                    }
                    break;
                case VariableData.VarType.Digital:
                    gv.int32 = 1;
                    break;
                default:
                    gv.int32 = int.MaxValue;
                    break;
            }
            return gv;
        }

        /// <summary>
        /// For Float the int is converted to a float value, e.g. 3 becomes 3.0f with raw
        /// 0x40400000, and ints above 2^24 can round, e.g. 16777217 becomes 16777216. Other types
        /// store the int's own bit pattern.
        /// </summary>
        public static GenericValue GetInt(int i, VariableData var)
        {
            GenericValue gv = new GenericValue();

            switch (var.Type)
            {
                case VariableData.VarType.Float:
                    gv.float32 = i;
                    break;
                default:
                    gv.int32 = i;
                    break;
            }

            return gv;
        }

        /// <summary>
        /// Signed 16-bit sign-extends the low 16 bits, e.g. 0xFFFF gives -1. Unsigned variables
        /// keep all 32 bits, so 0xFFFFFFFF also gives -1.
        /// </summary>
        public static int ToInt(uint val, VariableData var)
        {
            if (var.Signed)
            {
                switch (var.Length)
                {
                    case 8:
                        return (sbyte)val;
                    case 16:
                        return (short)val;
                    default:
                        return (int)val;
                }
            }

            return (int)val;
        }

        /// <summary>
        /// Signed 8-bit and 16-bit keep only their low bits, so -1 gives 255 or 65535. Other
        /// lengths and unsigned variables keep all 32 bits, so -1 gives 4294967295.
        /// </summary>
        public static uint ToUInt(int val, VariableData var)
        {
            if (var.Signed)
            {
                switch (var.Length)
                {
                    case 8:
                        return (byte)val;
                    case 16:
                        return (ushort)val;
                    default:
                        return (uint)val;
                }
            }

            return (uint)val;
        }

        #region convertToInt32/convertToUInt32



        /// <summary>
        /// Reinterprets the int's bits through the overlaid fields rather than converting its
        /// value, so -1 becomes 4294967295.
        /// </summary>
        public static uint ConvertToUInt32(int value)
        {
            return new GenericValue() { int32 = value }.uInt32;
        }


        /// <summary>
        /// The value is first truncated to int, so 2.9 gives 2 and -0.5 gives 0; the float's own
        /// IEEE bits are not kept.
        /// </summary>
        public static uint ConvertToUInt32(float value)
        {
            return ConvertToUInt32((int)value);
        }

        public static uint ConvertToUInt32(double value)
        {
            return ConvertToUInt32((int)value);
        }



        #endregion
    }
}
