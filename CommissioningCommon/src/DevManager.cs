using System;
using System.Collections.Generic;
using System.IO;
using ObjectStore;
using PcoSystem.Memory;

namespace CommissioningCommon
{
    public class DevManager
    {
        private const int BYTE =  8;
        private const int WORD = 16;
        private const int DWORD= 32;
        private IMemorySegment memorySegment;
        private bool memorySegmentLoaded;

        public DevManager()
        {
            memorySegment = PcoSystem.PcoSystem.CreateMemorySegments();
            if (memorySegment.Load(Environment.CurrentDirectory) == true) 
            {
                memorySegmentLoaded = true;
                return;
            }
            if (memorySegment.Load(Path.Combine( ObjectStore.pluginbase.ManifestFile.ApplicationStartup,
                                                 ObjectStore.pluginbase.ManifestFile.HARDWARE_FOLDER)) == true) 
            {
                memorySegmentLoaded = true;
                return;
            }
        }

        int GetMemorySize(string HWType)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.GetMemorySize HWType:{0}", HWType);

            if (memorySegmentLoaded == true) 
            {
                return memorySegment.GetSize(HWType.ToUpperInvariant(), ObjectStore.entities.ETypeMemory.SmallIntegerVariable.ToString());
            }

            switch (HWType.ToLowerInvariant())
            {
                case "pco1":
                case "pco2":
                case "pcoc":
                case "pco1xs":
                case "pco_oem":
                case "pco1e":
                case "pco1xse":
                case "pco_oeme": return 4000;
                case "pco3":
                case "supernode":
                case "upc":
                case "cpp":
                case "pco5":
                case "pco_compact":
                case "multicontr": return 13696 /* 0x3580 */;
                default: return 4000;
            }
        }

        byte[] GetDevSignature(string HWType)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.GetDevSignature HWType:{0}", HWType);

            switch (HWType.ToLowerInvariant())
            {
                case "pco1":
                case "pco1e":
                case "pco2":
                case "pcoc":
                case "pco1xs":
                case "pco_oem":
                case "pco1xse":
                case "pco_oeme": return new byte[3] { (byte)68, (byte)69, (byte)50 };
                case "supernode":
                case "pco3":
                case "pco_compact":
                case "pco5":
                case "upc":
                case "cpp":
                case "multicontr": return new byte[3] { (byte)68, (byte)69, (byte)52 };
                default: return new byte[3] { (byte)68, (byte)69, (byte)52 };
            }
        }

        int GetBaseMemory(string HWType)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.GetBaseMemory HWType:{0}", HWType);

            if (memorySegmentLoaded == true) 
            {
                return memorySegment.GetBaseAddress(HWType.ToUpperInvariant(), ObjectStore.entities.ETypeMemory.SmallIntegerVariable.ToString());
            }

            switch (HWType.ToLowerInvariant())
            {
                case "pco3": return 2394752;
                default: return 2404354;
            }
        }

        byte BuildMaskByte(int bit, int len)
        {
            byte[] numArray1 = new byte[BYTE];
            int index1 = 7;
            for (int index2 = 0; index2 < BYTE; ++index2)
            {
                numArray1[index2] = (byte)Math.Pow(2.0, (double)index1);
                --index1;
            }
            byte num1 = 0;
            for (int index2 = 0; index2 < len; ++index2)
                num1 += numArray1[index2 + bit];
            return num1;
        }

        ushort BuildMaskWord(int bit, int len)
        {
            ushort[] numArray1 = new ushort[WORD];
            int index1 = 15;
            for (int index2 = 0; index2 < WORD; ++index2)
            {
                numArray1[index2] = (ushort)Math.Pow(2.0, (double)index1);
                --index1;
            }
            ushort num1 = 0;
            for (int index2 = 0; index2 < len; ++index2)
                num1 += numArray1[index2 + bit];
            return num1;
        }

        /// <summary>
        /// Invert the endian of a 16 bit value
        /// </summary>
        ushort InvertEndian(ushort val)
        {
            ushort num = (ushort)((uint)val >> BYTE & byte.MaxValue);
            ushort u = (ushort)((uint)val << BYTE);
            val = (ushort)(u | num);
            return val;
        }

        /// <summary>
        /// Invert the endian of a 32 bit value
        /// </summary>
        uint InvertEndian(uint val)
        {
            return (uint)(val >> 24 & byte.MaxValue | val >> BYTE & 65280U | val << BYTE & 16711680U | val << 24 & 4278190080 /* 0xFF000000 */);
        }

        public bool ToDEVFile(string HWType, Dictionary<string, VariableData> varlist, string filename, bool BigEndian)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.ToDEVFile HWType:{0} VarList.Count:{1} filename:{2} BigEndian:{3}", HWType, varlist.Count, filename, BigEndian);

            byte[] numArray1;
            FileStream fileStream = null;
            BinaryWriter binaryWriter;
            try
            {
                int memorySize = this.GetMemorySize(HWType);
                numArray1 = new byte[memorySize];
                for (int index2 = 0; index2 < numArray1.Length; ++index2)
                    numArray1[index2] = byte.MaxValue;
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                binaryWriter = new BinaryWriter((Stream)fileStream);
                foreach (VariableData v in varlist.Values)
                {
                    if (v.Address >= 2394752L && v.Address <= 2408447L)
                    {
                        int num1 = v.Dimension;
                        int num2 = v.Length;
                        int num3 = v.BitPosition;
                        int num4 = (int)v.WriteValue;
                        uint databaseAddress = (uint)(v.Address - (long)this.GetBaseMemory(HWType));
                        ushort num5 = 0;
                        uint num6 = 0;
                        switch (num1)
                        {
                            case BYTE:
                                if (num2 != num1)
                                {
                                    byte mask = this.BuildMaskByte(num3, num2);
                                    byte num7 = (byte)((uint)num4 << BYTE - num3 - num2);
                                    byte num8 = (byte)((int)numArray1[databaseAddress] & ~(int)mask);
                                    numArray1[databaseAddress] = (byte)((uint)num8 + (uint)num7);
                                    continue;
                                }
                                numArray1[databaseAddress] = (byte)num4;
                                continue;
                            case WORD:
                                if (num2 != num1)
                                {
                                    num5 = (ushort)((uint)numArray1[databaseAddress] << BYTE);
                                    ushort num7 = (ushort)((uint)num5 + (uint)numArray1[databaseAddress + 1U]);
                                    if (!BigEndian)
                                        num7 = this.InvertEndian(num7);
                                    ushort mask = this.BuildMaskWord(num3, num2);
                                    ushort num8 = (ushort)((uint)num4 << WORD - num3 - num2);
                                    ushort num9 = (ushort)((uint)num7 & ~(uint)mask);
                                    num5 = (ushort)((uint)num9 | (uint)num8);
                                    ushort num10;
                                    if (BigEndian)
                                    {
                                        num10 = num5;
                                    }
                                    else
                                    {
                                        num10 = this.InvertEndian(num5);
                                    }
                                    numArray1[databaseAddress] = (byte)((uint)num10 >> BYTE);
                                    numArray1[databaseAddress + 1U] = (byte)num10;
                                    continue;
                                }
                                ushort num11;
                                if (BigEndian)
                                {
                                    num11 = (ushort)num4;
                                }
                                else
                                {
                                    num11 = this.InvertEndian((ushort)num4);
                                }
                                numArray1[databaseAddress] = (byte)((uint)num11 >> BYTE);
                                numArray1[databaseAddress + 1U] = (byte)num11;
                                continue;
                            case DWORD:
                                if (v.Type == VariableData.VarType.Float)
                                {
                                    if (BigEndian)
                                    {
                                        num6 = v.WriteValueG.GetBits();
                                    }
                                    else
                                    {
                                        num6 = this.InvertEndian(v.WriteValueG.GetBits());
                                    }
                                }
                                else if (BigEndian)
                                {
                                    num6 = v.WriteValueG.GetBits();
                                }
                                else
                                {
                                    num6 = this.InvertEndian(v.WriteValueG.GetBits());
                                }
                                numArray1[databaseAddress] = (byte)((long)num6 >> 24);
                                numArray1[databaseAddress + 1U] = (byte)((long)num6 >> WORD);
                                numArray1[databaseAddress + 2U] = (byte)((long)num6 >> BYTE);
                                numArray1[databaseAddress + 3U] = (byte)num6;
                                continue;
                            default:
                                continue;
                        }
                    }
                }
                DevManager.DEVHeader devHeader = new DevManager.DEVHeader(memorySize, this.GetDevSignature(HWType));
                devHeader.Write(binaryWriter);
                binaryWriter.Write(numArray1, 0, numArray1.Length);
                binaryWriter.Close();
            }
            catch (Exception)
            {
                if (fileStream != null)
                    fileStream.Close();
                return false;
            }
            return true;
        }

        public bool FromDEVFile(string HWType, Dictionary<string, VariableData> varlist, string filename, bool BigEndian)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.FromDEVFile HWType:{0} VarList.Count:{1} filename:{2} BigEndian:{3}", HWType, varlist.Count, filename, BigEndian);

            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader((Stream)fileStream);
            binaryReader.ReadBytes(DevManager.DEVHeader.Size);
            byte[] numArray1 = binaryReader.ReadBytes(100000);
            binaryReader.Close();
            foreach (VariableData v in varlist.Values)
            {
                if (v.Address >= 2394752L && v.Address <= 2408447L)
                {
                    long num1 = v.Address - (long)this.GetBaseMemory(HWType);
                    if (num1 < 0L) return false;
                    int num2 = v.Dimension;
                    int num3 = v.Length;
                    int num4 = v.BitPosition;
                    bool bool_0 = v.Signed;

                    int num5 = 0;
                    byte num6 = 0;
                    ushort mask = 0;
                    byte num7 = 0;
                    ushort num8 = 0;
                    uint num9 = 0;

                    if (num1 + (num2 >> 3) > numArray1.Length)
                    {
                        return false;
                    }

                    switch (num2)
                    {
                        case BYTE:
                            if (num3 != num2)
                            {
                                num6 = this.BuildMaskByte(num4, num3);
                                num7 = (byte)((uint)num6 & (uint)numArray1[num1]);
                                num7 = (byte)((uint)num7 >> BYTE - (num4 + num3));
                                num5 = (int)num7;
                            }
                            else
                            {
                                num5 = (int)numArray1[num1];
                            }
                            if (v.WriteValue == num5) continue;
                            v.WriteValue = num5;
                            v.WriteStatus = VariableData.WriteStatusOption.Modified;
                            continue;

                        case WORD:
                            if (num3 != num2)
                            {
                                mask = this.BuildMaskWord(num4, num3);
                                num8 = (ushort)((int)numArray1[num1] << BYTE);
                                ushort num10 = (ushort)((uint)num8 + (uint)numArray1[num1 + 1L]);
                                if (!BigEndian)
                                    num10 = this.InvertEndian(num10);
                                ushort num11 = (ushort)((uint)mask & (uint)num10);
                                ushort num12 = (ushort)((uint)num11 >> WORD - (num4 + num3));
                                num5 = (int)(short)num12;
                            }
                            else
                            {
                                num8 = (ushort)((int)numArray1[num1] << BYTE);
                                ushort num12 = (ushort)((uint)num8 + (uint)numArray1[num1 + 1L]);
                                if (!BigEndian)
                                    num12 = this.InvertEndian(num12);
                                if (bool_0)
                                    num5 = (int)(short)num12;
                                else
                                    num5 = (int)num12;
                            }
                            if (v.WriteValue != num5)
                            {
                                v.WriteValue = num5;
                                v.WriteStatus = VariableData.WriteStatusOption.Modified;
                            }
                            continue;

                        case DWORD:
                            num9 = ((uint)numArray1[num1] << 24) + ((uint)numArray1[num1 + 1L] << WORD) + ((uint)numArray1[num1 + 2L] << BYTE) + (uint)numArray1[num1 + 3L];
                            if (!BigEndian)
                                num9 = this.InvertEndian(num9);
                            uint num13 = v.WriteValueG.GetBits();
                            if ((int)num9 != (int)num13)
                            {
                                v.WriteValueG.InjectBits(num9);
                                v.WriteStatus = VariableData.WriteStatusOption.Modified;
                            }
                            continue;

                        default:
                            continue;
                    }
                }
            }
            return true;
        }

        private class DEVHeader
        {
            public const int Size = 18;
            public byte Key;
            public int IUPFileLength;
            public int DEVFileLength;
            public byte[] DEVSignature;
            public byte[] EndOfHeaderKey;
            public byte[] EndKey;

            public DEVHeader(int memSize, byte[] DEVSignature)
            {
                this.Key = (byte)12;
                this.IUPFileLength = 0;
                this.DEVFileLength = DevManager.DEVHeader.Size + memSize;
                this.DEVSignature = DEVSignature;
                this.EndOfHeaderKey = new byte[4] { byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue };
                this.EndKey = new byte[2];
            }

            public bool Write(BinaryWriter bw)
            {
                try
                {
                    bw.Write(this.Key);
                    bw.Write(this.IUPFileLength);
                    bw.Write(this.DEVFileLength);
                    bw.Write(this.DEVSignature);
                    bw.Write(this.EndOfHeaderKey);
                    bw.Write(this.EndKey);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
