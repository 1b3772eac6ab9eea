/*
 * Converts between a dictionary of VariableData and a DEV file, which is a fixed header followed
 * by a raw memory image of a controller. The memory size and base address come from a memory
 * segment description loaded in the constructor. When none loads, they come from built-in tables
 * keyed by hardware type. ToDEVFile fills an image with 0xFF, writes each variable's WriteValue at
 * its address minus the base, then emits the header and the image. FromDEVFile skips the header,
 * reads the image back and updates WriteValue, marking changed variables Modified. Both methods
 * use the same address window, bit masks and byte-order swaps, so they agree on the layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObjectStore;
using PcoSystem.Memory;

namespace CommissioningCommon
{
    public class DevManager
    {
        /// <summary>
        /// Bit widths that also serve as the Dimension values matched in the switch statements and
        /// as shift amounts; for example, shifting by BYTE moves a byte into the high half of a
        /// word.
        /// </summary>
        private const int BYTE =  8;
        private const int WORD = 16;
        private const int DWORD= 32;
        /// <summary>
        /// Set up by the constructor; when memorySegmentLoaded is false, GetMemorySize and
        /// GetBaseMemory fall back to their switch tables and never consult this object.
        /// </summary>
        private IMemorySegment memorySegment;
        private bool memorySegmentLoaded;

        public DevManager()
        {
            // Loading is tried in the working directory first, then in the hardware folder under
            // the application startup path, and the first successful Load wins. If both fail, the
            // flag stays false and no error is raised.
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
                // The segment lookup uses the upper-case hardware name and the
                // SmallIntegerVariable memory type name, while the fallback table below matches
                // lower-case names.
                return memorySegment.GetSize(HWType.ToUpperInvariant(), ObjectStore.entities.ETypeMemory.SmallIntegerVariable.ToString());
            }

            // Unknown types fall back to the 4000-byte size. 13696 equals the width of the address
            // window checked in ToDEVFile and FromDEVFile: 2408447 - 2394752 + 1.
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

            // The three-byte signature goes into the DEV header, and DEVHeader.Size counts on
            // exactly three bytes, which every branch returns. Unknown hardware gets the same
            // signature as the second group.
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

            // Fallback base addresses; only pco3 uses the start of the address window, 2394752.
            switch (HWType.ToLowerInvariant())
            {
                case "pco3": return 2394752;
                default: return 2404354;
            }
        }

        /// <summary>
        /// Bits are numbered from the most significant end, so weight index 0 is 128. The mask sets
        /// len bits starting at bit; for bit 2 and len 3 it sums 32+16+8 = 0x38. bit + len must not
        /// exceed 8, or the weights array is indexed out of range; len 0 gives 0.
        /// </summary>
        byte BuildMaskByte(int bit, int len)
        {
            byte[] bitWeights = new byte[BYTE];
            int exponent = 7;
            for (int i = 0; i < BYTE; ++i)
            {
                bitWeights[i] = (byte)Math.Pow(2.0, (double)exponent);
                --exponent;
            }
            byte mask = 0;
            for (int i = 0; i < len; ++i)
                mask += bitWeights[i + bit];
            return mask;
        }

        /// <summary>
        /// Works like BuildMaskByte on 16 bits, with index 0 weighing 32768. For bit 4 and len 4 it
        /// gives 2048+1024+512+256 = 0x0F00; bit + len must stay within 16.
        /// </summary>
        ushort BuildMaskWord(int bit, int len)
        {
            ushort[] bitWeights = new ushort[WORD];
            int exponent = 15;
            for (int i = 0; i < WORD; ++i)
            {
                bitWeights[i] = (ushort)Math.Pow(2.0, (double)exponent);
                --exponent;
            }
            ushort mask = 0;
            for (int i = 0; i < len; ++i)
                mask += bitWeights[i + bit];
            return mask;
        }

        /// <summary>
        /// Invert the endian of a 16 bit value
        /// </summary>
        ushort InvertEndian(ushort val)
        {
            // Swaps the two bytes, so 0x1234 becomes 0x3412; the ushort cast on the left shift
            // drops the bits pushed above 16.
            ushort highByte = (ushort)((uint)val >> BYTE & byte.MaxValue);
            ushort lowByte = (ushort)((uint)val << BYTE);
            val = (ushort)(lowByte | highByte);
            return val;
        }

        /// <summary>
        /// Invert the endian of a 32 bit value
        /// </summary>
        uint InvertEndian(uint val)
        {
            // Moves each byte to its mirrored position and masks it, reversing all four bytes, so
            // 0x11223344 becomes 0x44332211.
            return val >> 24 & byte.MaxValue | val >> BYTE & 65280U | val << BYTE & 16711680U | val << 24 & 4278190080 /* 0xFF000000 */;
        }

        public bool ToDEVFile(string HWType, Dictionary<string, VariableData> varlist, string filename, bool BigEndian)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.ToDEVFile HWType:{0} VarList.Count:{1} filename:{2} BigEndian:{3}", HWType, varlist.Count, filename, BigEndian);

            byte[] memoryImage;
            FileStream fileStream = null;
            BinaryWriter binaryWriter;
            try
            {
                int memorySize = this.GetMemorySize(HWType);
                // Every byte starts at 0xFF, so addresses that no variable covers, and the
                // untouched bits of partly written bytes or words, stay 0xFF in the file.
                memoryImage = new byte[memorySize];
                for (int i = 0; i < memoryImage.Length; ++i)
                    memoryImage[i] = byte.MaxValue;
                // FileMode.Create truncates an existing file before any variable is processed.
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                binaryWriter = new BinaryWriter(fileStream);
                foreach (VariableData v in varlist.Values)
                {
                    // Only variables inside this absolute address window are stored; the others
                    // are skipped without notice.
                    if (v.Address >= 2394752L && v.Address <= 2408447L)
                    {
                        int dimension = v.Dimension;
                        int length = v.Length;
                        int bitPosition = v.BitPosition;
                        int value = v.WriteValue;
                        // Offset of the variable relative to the hardware base address, used
                        // directly as an index into the image.
                        uint databaseAddress = (uint)(v.Address - (long)this.GetBaseMemory(HWType));
                        ushort word = 0;
                        uint dword = 0;
                        switch (dimension)
                        {
                            case BYTE:
                                // For a bit field inside one byte, the masked bits of the current
                                // image byte are cleared and the shifted value is added. With bit
                                // 2, length 3 and value 5 on 0xFF: 5 << 3 = 0x28, 0xFF & ~0x38 =
                                // 0xC7, giving 0xEF. Because the current byte is read back first,
                                // several fields sharing one byte accumulate.
                                if (length != dimension)
                                {
                                    byte mask = this.BuildMaskByte(bitPosition, length);
                                    byte shiftedValue = (byte)((uint)value << BYTE - bitPosition - length);
                                    byte keptBits = (byte)((int)memoryImage[databaseAddress] & ~(int)mask);
                                    memoryImage[databaseAddress] = (byte)((uint)keptBits + (uint)shiftedValue);
                                    continue;
                                }
                                // For a whole byte, the cast keeps only the low 8 bits of value.
                                memoryImage[databaseAddress] = (byte)value;
                                continue;
                            case WORD:
                                if (length != dimension)
                                {
                                    // For a bit field inside a word, the two image bytes are read
                                    // high byte first and swapped to the logical value when the
                                    // file is little-endian. The result is masked and merged with
                                    // the shifted value, swapped back and stored high byte first.
                                    word = (ushort)((uint)memoryImage[databaseAddress] << BYTE);
                                    ushort currentWord = (ushort)((uint)word + (uint)memoryImage[databaseAddress + 1U]);
                                    if (!BigEndian)
                                        currentWord = this.InvertEndian(currentWord);
                                    ushort mask = this.BuildMaskWord(bitPosition, length);
                                    ushort shiftedValue = (ushort)((uint)value << WORD - bitPosition - length);
                                    ushort keptBits = (ushort)((uint)currentWord & ~(uint)mask);
                                    word = (ushort)((uint)keptBits | (uint)shiftedValue);
                                    ushort fileWord;
                                    if (BigEndian)
                                    {
                                        fileWord = word;
                                    }
                                    else
                                    {
                                        fileWord = this.InvertEndian(word);
                                    }
                                    memoryImage[databaseAddress] = (byte)((uint)fileWord >> BYTE);
                                    memoryImage[databaseAddress + 1U] = (byte)fileWord;
                                    continue;
                                }
                                // For a whole word, value is truncated to 16 bits. In
                                // little-endian mode 0x1234 is swapped to 0x3412 and stored as the
                                // bytes 0x34, 0x12.
                                ushort fileValue;
                                if (BigEndian)
                                {
                                    fileValue = (ushort)value;
                                }
                                else
                                {
                                    fileValue = this.InvertEndian((ushort)value);
                                }
                                memoryImage[databaseAddress] = (byte)((uint)fileValue >> BYTE);
                                memoryImage[databaseAddress + 1U] = (byte)fileValue;
                                continue;
                            case DWORD:
                                // Float and other types alike store the raw 32 bits from
                                // WriteValueG, swapped when little-endian, and the four bytes are
                                // then laid out most significant first.
                                if (v.Type == VariableData.VarType.Float)
                                {
                                    if (BigEndian)
                                    {
                                        dword = v.WriteValueG.GetBits();
                                    }
                                    else
                                    {
                                        dword = this.InvertEndian(v.WriteValueG.GetBits());
                                    }
                                }
                                else if (BigEndian)
                                {
                                    dword = v.WriteValueG.GetBits();
                                }
                                else
                                {
                                    dword = this.InvertEndian(v.WriteValueG.GetBits());
                                }
                                memoryImage[databaseAddress] = (byte)((long)dword >> 24);
                                memoryImage[databaseAddress + 1U] = (byte)((long)dword >> WORD);
                                memoryImage[databaseAddress + 2U] = (byte)((long)dword >> BYTE);
                                memoryImage[databaseAddress + 3U] = (byte)dword;
                                continue;
                            // Dimensions other than 8, 16 or 32 are ignored.
                            default:
                                continue;
                        }
                    }
                }
                // The header is written only after the whole image is built; its length field
                // counts the header plus the image.
                DevManager.DEVHeader devHeader = new DevManager.DEVHeader(memorySize, this.GetDevSignature(HWType));
                devHeader.Write(binaryWriter);
                binaryWriter.Write(memoryImage, 0, memoryImage.Length);
                // Closing the writer also closes the underlying file stream.
                binaryWriter.Close();
            }
            catch (Exception)
            {
                // Any exception, including an index outside the image, is reported only as false;
                // the file created above stays on disk holding whatever was written.
                if (fileStream != null)
                    fileStream.Close();
                return false;
            }
            return true;
        }

        public bool FromDEVFile(string HWType, Dictionary<string, VariableData> varlist, string filename, bool BigEndian)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "DevManager.FromDEVFile HWType:{0} VarList.Count:{1} filename:{2} BigEndian:{3}", HWType, varlist.Count, filename, BigEndian);

            // Opening and reading happen outside any try block, so a missing or unreadable file
            // throws to the caller instead of returning false.
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            // Skips the 18-byte header without checking its contents.
            binaryReader.ReadBytes(DevManager.DEVHeader.Size);
            // Reads up to 100000 bytes; a shorter file gives a shorter array, and the bounds check
            // below works against that length.
            byte[] memoryImage = binaryReader.ReadBytes(100000);
            binaryReader.Close();
            foreach (VariableData v in varlist.Values)
            {
                if (v.Address >= 2394752L && v.Address <= 2408447L)
                {
                    long offset = v.Address - (long)this.GetBaseMemory(HWType);
                    // A negative offset ends the whole import with false, and variables already
                    // processed keep their updated values.
                    if (offset < 0L) return false;
                    int dimension = v.Dimension;
                    int length = v.Length;
                    int bitPosition = v.BitPosition;
                    bool isSigned = v.Signed;

                    int value = 0;
                    byte byteMask = 0;
                    ushort mask = 0;
                    byte fieldByte = 0;
                    ushort highPart = 0;
                    uint dword = 0;

                    // dimension >> 3 is the field size in bytes (1, 2 or 4), so a field running
                    // past the end of the image aborts with false.
                    if (offset + (dimension >> 3) > memoryImage.Length)
                    {
                        return false;
                    }

                    switch (dimension)
                    {
                        case BYTE:
                            // Mirrors the write path: mask, then shift right by 8 - (bit +
                            // length). From 0xEF with bit 2 and length 3: 0xEF & 0x38 = 0x28, and
                            // >> 3 gives 5.
                            if (length != dimension)
                            {
                                byteMask = this.BuildMaskByte(bitPosition, length);
                                fieldByte = (byte)((uint)byteMask & (uint)memoryImage[offset]);
                                fieldByte = (byte)((uint)fieldByte >> BYTE - (bitPosition + length));
                                value = (int)fieldByte;
                            }
                            else
                            {
                                value = (int)memoryImage[offset];
                            }
                            // WriteStatus becomes Modified only when the file value differs, so
                            // unchanged variables keep their previous status.
                            if (v.WriteValue == value) continue;
                            v.WriteValue = value;
                            v.WriteStatus = VariableData.WriteStatusOption.Modified;
                            continue;

                        case WORD:
                            if (length != dimension)
                            {
                                // Word bit fields are read high byte first and swapped when
                                // little-endian, as on the write path. After the right shift the
                                // field holds at most 15 bits, so the short cast never yields a
                                // negative value and Signed plays no part here.
                                mask = this.BuildMaskWord(bitPosition, length);
                                highPart = (ushort)((int)memoryImage[offset] << BYTE);
                                ushort word = (ushort)((uint)highPart + (uint)memoryImage[offset + 1L]);
                                if (!BigEndian)
                                    word = this.InvertEndian(word);
                                ushort maskedWord = (ushort)((uint)mask & (uint)word);
                                ushort fieldWord = (ushort)((uint)maskedWord >> WORD - (bitPosition + length));
                                value = (int)(short)fieldWord;
                            }
                            else
                            {
                                highPart = (ushort)((int)memoryImage[offset] << BYTE);
                                ushort word = (ushort)((uint)highPart + (uint)memoryImage[offset + 1L]);
                                if (!BigEndian)
                                    word = this.InvertEndian(word);
                                // Signed decides sign extension: 0xFFFE gives -2 when signed and
                                // 65534 otherwise.
                                if (isSigned)
                                    value = (int)(short)word;
                                else
                                    value = (int)word;
                            }
                            if (v.WriteValue != value)
                            {
                                v.WriteValue = value;
                                v.WriteStatus = VariableData.WriteStatusOption.Modified;
                            }
                            continue;

                        case DWORD:
                            // The bytes are assembled most significant first, then swapped for
                            // little-endian files. The raw bits are compared with those of
                            // WriteValueG rather than a converted number, and are injected
                            // unchanged when they differ.
                            dword = ((uint)memoryImage[offset] << 24) + ((uint)memoryImage[offset + 1L] << WORD) + ((uint)memoryImage[offset + 2L] << BYTE) + (uint)memoryImage[offset + 3L];
                            if (!BigEndian)
                                dword = this.InvertEndian(dword);
                            uint currentBits = v.WriteValueG.GetBits();
                            if ((int)dword != (int)currentBits)
                            {
                                v.WriteValueG.InjectBits(dword);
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

        /// <summary>
        /// The fixed 18-byte header holds Key (1), IUPFileLength (4), DEVFileLength (4),
        /// DEVSignature (3), EndOfHeaderKey (4) and EndKey (2). BinaryWriter writes the two ints
        /// little-endian whatever the BigEndian flag says.
        /// </summary>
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
                // Total file length; for a 13696-byte image this gives 18 + 13696 = 13714.
                this.DEVFileLength = DevManager.DEVHeader.Size + memSize;
                this.DEVSignature = DEVSignature;
                this.EndOfHeaderKey = new byte[4] { byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue };
                // Two zero bytes.
                this.EndKey = new byte[2];
            }

            /// <summary>
            /// Writes the fields in the layout order listed above; any exception is swallowed and
            /// returned as false.
            /// </summary>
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
