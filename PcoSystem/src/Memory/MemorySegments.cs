/*
 * Loads a table of memory segments for each controller from an XML file and answers address
 * lookups against it. Load walks the reader forward through LoadControllers, LoadController and
 * LoadSegments, which fill memoryTable with one segment list per controller name. The query
 * methods search that list in file order. GetMemoryName and GetOffsetFromOwnerSegment find the
 * first segment that contains an address, while GetBaseAddress and GetSize find the first segment
 * whose name matches. Before a successful Load, or after a failed one, the table is empty and the
 * queries return null or -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PcoSystem.Memory
{
    class MemorySegments : IMemorySegment
    {
        private const string FILE_NAME = "PcoSystem.MemorySegments.xml";
        private const string ATTRIBUTE_BASE_ADDR = "BASE_ADDR";
        private const string ATTRIBUTE_DIMENSION = "DIMENSION";
        private const string ATTRIBUTE_CONTROLLER_NAME = "NAME";
        private const string NAME_DOCUMENT = "MEMORY";
        private const string NAME_CONTROLLERS = "CONTROLLERS";
        private const string NAME_CONTROLLER = "CONTROLLER";
        private const string NAME_SEGMENTS = "MEMORY_SEGMENTS";
        private const string NAME_SEGMENT_X = "SEG_X_ALL";
        private const string NAME_SEGMENT_T = "SEG_T_ALL";
        private const string NAME_SEGMENT_P = "SEG_P_LIST";
        private const string NAME_SEGMENT_E = "SEG_E_LIST";
        private const string NAME_SEGMENT_F = "SEG_F_LIST";
        

        /// <summary>
        /// Maps each controller name, compared without regard to case, to its segments in the order
        /// they appear in the file; only Load and its helpers fill it.
        /// </summary>
        Dictionary<string, List<Segment>> memoryTable;
        /// <summary>
        /// Set to true only at the end of a Load that parsed the whole file without an exception.
        /// </summary>
        bool isloaded;

        //==============================================================================
        //
        //==============================================================================
        public MemorySegments()
        {
            memoryTable = new Dictionary<string, List<Segment>>(StringComparer.InvariantCultureIgnoreCase);
        }

        //==============================================================================
        //
        //==============================================================================
        public string GetConfigurationFilePath(string basePath)
        {
            // A null base path falls back to the current working directory, the same rule Load
            // uses, so both resolve to the same file.
            if (basePath == null)
            {
                basePath = Directory.GetCurrentDirectory();
            }
            return Path.Combine(basePath, FILE_NAME);
        }

        //==============================================================================
        //
        //==============================================================================
        public string GetMemoryName(string controllerType, int address)
        {
            string memName = null;

            // Lists are searched in file order, so if segments overlap the one listed earliest
            // wins; an unknown controller leaves the result null.
            if (memoryTable.ContainsKey(controllerType))
            {
                List<Segment> segList = memoryTable[controllerType];

                for (int i = 0; i < segList.Count; i++)
                {
                    if (segList[i].IsInSegment(address))
                    {
                        memName = segList[i].Name;
                        break;
                    }
                }
            }
            
            return memName;
        }


        //==============================================================================
        //
        //==============================================================================
        public int GetBaseAddress(string controllerType, string memoryName)
        {
            int baseAddr = -1;
            // Returns -1 when either name is null, the controller is unknown or no segment has
            // that name; the match ignores case and compares against the names LoadSegments
            // assigned.
            if (memoryName != null && controllerType != null)
            {
                if (memoryTable.ContainsKey(controllerType))
                {
                    List<Segment> segList = memoryTable[controllerType];

                    for (int i = 0; i < segList.Count; i++)
                    {
                        if (segList[i].Name.Equals(memoryName,StringComparison.InvariantCultureIgnoreCase))
                        {
                            baseAddr = segList[i].BaseAddress;
                            break;
                        }
                    }
                }
            }
            return baseAddr;
        }


        //==============================================================================
        //
        //==============================================================================
        public int GetSize(string controllerType, string memoryName)
        {
            // Uses the same lookup rules as GetBaseAddress but returns the segment's Size; -1
            // signals no match.
            int size = -1;
            if (memoryName != null && controllerType != null)
            {
                if(memoryTable.ContainsKey(controllerType))
                {
                    List<Segment> segList = memoryTable[controllerType];

                    for (int i = 0; i < segList.Count; i++)
                    {
                        if(segList[i].Name.Equals(memoryName,StringComparison.InvariantCultureIgnoreCase))
                        {
                            size = segList[i].Size;
                            break;
                        }
                    }
                }
            }
            return size;
        }

        //==============================================================================
        //
        //==============================================================================
        public int GetOffsetFromOwnerSegment(string controllerType, int address)
        {
            // Stays -1 when no segment contains the address; a found offset is never negative,
            // because IsInSegment requires the address to be at least BaseAddress.
            int offset = -1;
            if (memoryTable.ContainsKey(controllerType))
            {
                List<Segment> segList = memoryTable[controllerType];

                for (int i = 0; i < segList.Count; i++)
                {
                    if (segList[i].IsInSegment(address))
                    {
                        int baseAddr = segList[i].BaseAddress;

                        // For example, a segment with base 0x1000 and size 0x100 gives address
                        // 0x1010 an offset of 0x10 (16).
                        offset = address - baseAddr;

                        break;
                    }
                }
            }
            return offset;
        }
        //==============================================================================
        //
        //==============================================================================
        public bool IsLoaded()
        {
            return isloaded;
        }

        //==============================================================================
        //
        //==============================================================================
        public bool Load(string basePath)
        {
            //clear
            memoryTable.Clear();
            // Clearing first means a missing or malformed file leaves the object empty and
            // unloaded rather than holding data from an earlier load.
            isloaded = false;

            //file path
            if (basePath == null)
            {
                basePath = Directory.GetCurrentDirectory();
            }
            string filePath = Path.Combine(basePath,FILE_NAME);

            //check if exist
            if (!File.Exists(filePath))
            {
                // A missing file is reported by returning false, not by throwing.
                return false;
            }

            //parse
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(filePath);
                // Whitespace nodes are suppressed so that the NodeType checks in the helper loops
                // meet elements and end tags directly.
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, external resources such as DTDs are not fetched while parsing.
                reader.XmlResolver = null;

                //read xml data
                reader.ReadStartElement(NAME_DOCUMENT);

                // The expected layout is MEMORY containing CONTROLLERS, with each CONTROLLER
                // holding one MEMORY_SEGMENTS; any mismatch makes ReadStartElement or
                // ReadEndElement throw, and the catch below turns that into false.
                LoadControllers(reader);
                
                reader.ReadEndElement();
                reader.Close();

            }
            catch (Exception)
            {
                // Any exception, including a bad hex number from LoadSegments, closes the reader
                // and discards controllers loaded so far, so the table stays empty while isloaded
                // is false.
                if (reader != null)
                {
                    reader.Close();
                }
                memoryTable.Clear();
                return false;
            }

            //set loaded
            isloaded = true;

            //done
            return true;
        }


        //==============================================================================
        //
        //==============================================================================
        private void LoadControllers(XmlTextReader reader)
        {
            reader.ReadStartElement(NAME_CONTROLLERS);

            // Reads controller entries until the CONTROLLERS end tag; LoadController must advance
            // the reader on every call or this loop would never end.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                LoadController(reader);
            }

            reader.ReadEndElement();
        }

        //==============================================================================
        //
        //==============================================================================
        private void LoadController(XmlTextReader reader)
        {
            // Only CONTROLLER elements are loaded; any other node is passed over one node at a
            // time by the Read in the else branch.
            if (reader.NodeType == XmlNodeType.Element &&
                reader.Name == NAME_CONTROLLER)
            {
                string name = reader.GetAttribute(ATTRIBUTE_CONTROLLER_NAME);
                List<Segment> segList = new List<Segment>();

                if (name != null)
                {
                    // Trimming keeps spaces around the attribute value from producing a different
                    // key.
                    name = name.Trim();
                }

                // Consumes the CONTROLLER start tag; the next content must be the MEMORY_SEGMENTS
                // element that LoadSegments requires.
                reader.ReadStartElement(); //move to next

                segList = LoadSegments(reader);

                // A controller with no NAME attribute, or with a name already loaded (ignoring
                // case), is still read through so the reader stays positioned, but its segments
                // are dropped; the first occurrence of a name wins.
                if (name != null && !memoryTable.ContainsKey(name))
                {
                    memoryTable.Add(name, segList);
                }
                
                reader.ReadEndElement();
            }
            else
            {
                reader.Read();
            }
        }


        //==============================================================================
        //
        //==============================================================================
        private List<Segment> LoadSegments(XmlTextReader reader)
        {
            List<Segment> segList = new List<Segment>();

            reader.ReadStartElement(NAME_SEGMENTS);

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Five element names are recognised, and each is mapped below to a member name of
                // ETypeMemory, which becomes the segment name that GetBaseAddress and GetSize
                // match against.
                if (reader.NodeType == XmlNodeType.Element &&
                    (reader.Name == NAME_SEGMENT_F
                    || reader.Name == NAME_SEGMENT_E
                    || reader.Name == NAME_SEGMENT_P
                    || reader.Name == NAME_SEGMENT_T
                    || reader.Name == NAME_SEGMENT_X))
                {
                    string baseAddrStr = reader.GetAttribute(ATTRIBUTE_BASE_ADDR);
                    string dimensionStr = reader.GetAttribute(ATTRIBUTE_DIMENSION);

                    // An element missing either attribute adds no segment, but it is still
                    // consumed below.
                    if (baseAddrStr != null && dimensionStr != null)
                    {
                        // Both attributes are parsed as hexadecimal: BASE_ADDR "1000" and
                        // DIMENSION "100" give base 4096 and size 256, covering 4096 to 4351; text
                        // that is not valid hex throws and fails the whole Load.
                        int baseAddr = Convert.ToInt32(baseAddrStr, 16);
                        int dimension = Convert.ToInt32(dimensionStr, 16);
                        string segName = null;

                        if (reader.Name == NAME_SEGMENT_E)
                        {
                            segName = ObjectStore.entities.ETypeMemory.Entity.ToString(); ;
                        }
                        else if (reader.Name == NAME_SEGMENT_F)
                        {
                            segName = ObjectStore.entities.ETypeMemory.Flag.ToString(); ;
                        }
                        else if (reader.Name == NAME_SEGMENT_P)
                        {
                            segName = ObjectStore.entities.ETypeMemory.Parameter.ToString(); ;
                        }
                        else if (reader.Name == NAME_SEGMENT_T)
                        {
                            segName = ObjectStore.entities.ETypeMemory.SmallIntegerVariable.ToString(); ;
                        }
                        else if (reader.Name == NAME_SEGMENT_X)
                        {
                            segName = ObjectStore.entities.ETypeMemory.BufferVariable.ToString(); ;
                        }

                        if (segName != null)
                        {
                            Segment seg = new Segment(segName, baseAddr, dimension);
                            segList.Add(seg);
                        }
                    }

                    // Consumes the element's start and end tags, so nothing but whitespace or
                    // comments may sit between them; any other content makes ReadEndElement throw.
                    reader.ReadStartElement(); //move to next
                    reader.ReadEndElement();  
                }
                else if (reader.NodeType != XmlNodeType.Element)
                {
                    // Non-element nodes such as comments are stepped over one at a time.
                    reader.Read(); //move to next
                }
                else
                {
                    // Unrecognised elements are consumed the same way as segment elements and
                    // otherwise ignored.
                    reader.ReadStartElement(); //move to next
                    reader.ReadEndElement();
                }
            }
            
            // Consumes the MEMORY_SEGMENTS end tag, leaving the reader at the CONTROLLER end tag
            // that LoadController reads next.
            reader.ReadEndElement();

            return segList;
        }


    }
}
