/*
 * Converts a set of synoptic screen groups between live SinGroup and SinItem objects and the
 * XML-shaped SinData record that SinDataIO reads and writes. LoadData reads a record, and
 * ImportData rebuilds the groups dictionary from it, turning text fields into colors, fonts,
 * enums, images and lists. SaveData runs ExportData to flatten the dictionary back into new arrays
 * of groups, items and alarms before writing. The two directions share text conventions that must
 * stay in step: colors go out as a name or an eight-digit 0x ARGB value, options as
 * backslash-escaped comma pairs, and booleans as "1" or "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PCOLib;
using System.Collections.Generic;
using CommissioningCommon.Sinoptic.XML;

namespace CommissioningCommon.Sinoptic
{
	/// <summary>
	/// Groups are keyed by their Name after an import and in the initial Main group, but ExportData
	/// writes each SinGroup's own Name and ignores the dictionary key, so a group stored under a
	/// different key is saved under its Name.
	/// </summary>
	public class SinContainer
	{

        /// <summary>
        /// Empty until a LoadData or SaveData call succeeds; after that it holds the path last read
        /// or written.
        /// </summary>
        private String filename = "";

        /// <summary>
        /// Starts false and becomes true only after a successful LoadData; saving does not set it.
        /// </summary>
        private bool filled;

        /// <summary>
        /// Cleared to false by each successful LoadData and SaveData.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Holds the record last returned by SinDataIO.ReadFile or last filled by ExportData, which
        /// reuses it and its HEADER object instead of creating new ones.
        /// </summary>
        private SinData sinData;

        private Dictionary<String, SinGroup> groups;

        public SinContainer()
        {            
            // A new container starts with one empty group named Main, so it can be edited and
            // saved before any file is loaded; ImportData clears it away.
            groups = new Dictionary<String, SinGroup>();
            groups.Add("Main", new SinGroup("Main"));
            
        }
    
        /// <summary>
        /// The setter replaces the dictionary outright, so later loads and saves work on the
        /// caller's instance.
        /// </summary>
        public Dictionary<String,SinGroup> Groups
        {
            get { return groups; }
            set { groups = value; }
        }

        public String Filename
        {
            get { return filename; }
        }

        public bool Filled
        {
            get { return filled; }
        }

        public bool Modified
        {
            get { return modified; }
        }

        /// <summary>
        /// Returns false when SinDataIO.ReadFile gives null; the groups, Filename and flags then
        /// stay as they were.
        /// </summary>
        public bool LoadData(String filename)
        {
            // The field is overwritten even when the read fails, so after a failed load the next
            // SaveData builds a new SinData with a fresh header instead of reusing the previous
            // one.
            sinData = SinDataIO.ReadFile(filename);

            if (sinData != null)
            {
                // ImportData runs before the filename and flags change, so if it throws on a
                // malformed value the old Filename and flags remain while groups may already be
                // cleared or partly filled.
                ImportData();
                this.filename = filename;
                modified = false;
                filled = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the current groups to filename and then remembers that path as Filename; Filled
        /// is not touched, so a container that was never loaded still reports false after saving.
        /// </summary>
        public bool SaveData(String filename)
        {
            // ExportData rebuilds the group array from the dictionary on every call, so the file
            // holds the groups as they are now rather than as they were last loaded.
            ExportData();

            if (sinData != null)
            {
                SinDataIO.WriteFile(filename, sinData);
                this.filename = filename;
                modified = false;
                return true;
            }
            else
            {
                return false;
            }
        }
    
        /// <summary>
        /// Replaces every group with those in sinData, in file order, converting each text field
        /// through the Resolve helpers. Optional item fields are applied only when present in the
        /// file, so a missing field leaves the SinItem property as constructed; ExportData relies
        /// on this by writing only the fields an item's type uses.
        /// </summary>
        private void ImportData()
        {
            if (sinData == null)
                return;

            // Clearing first drops the default Main group too, so a file without a group named
            // Main yields no Main entry.
            groups.Clear();

            SinGroup grp;
            SinItem item;
            foreach (XML.GROUP group in sinData.GROUPS)
            {
                grp = new SinGroup(group.GROUPINFO.NAME);

                grp.BackgroundImage = CommissioningCommon.Sinoptic.Util.DecodeImageBase64(group.GROUPINFO.IMAGE_BASE64);
                // A missing or unknown group background becomes white; below, item back colors
                // fall back to white and fore colors to black.
                grp.BackgroundColor = ResolveColor(group.GROUPINFO.BACKCOLOR, Color.White);
                grp.SheetSize = new Size(group.GROUPINFO.SHEET_WIDTH, group.GROUPINFO.SHEET_HEIGHT);
                grp.MinSampleTime = group.GROUPINFO.MIN_SAMPLE_TIME;
                // Pwd and Persistent are set only when present, so a missing value keeps the
                // SinGroup default; Persistent is true only for the exact text "1".
                if (group.GROUPINFO.PWD != null)
                    grp.Pwd = group.GROUPINFO.PWD;
                if (group.GROUPINFO.PERSISTENT != null)
                    grp.Persistent = group.GROUPINFO.PERSISTENT == "1" ? true : false;
                grp.TranslationKey = group.GROUPINFO.TRANSLATION_KEY;

                foreach (XML.Item itm in group.ITEMS)
                {
                    item = new SinItem(itm.NAME);

                    item.ItemBackColor = ResolveColor(itm.BACKCOLOR, Color.White);
                    item.ItemForeColor = ResolveColor(itm.FORECOLOR, Color.Black);
                    // FONT_SIZE is parsed with the current culture, as ExportData writes it, and
                    // rounded to a whole point: a saved "8.25" comes back as 8, and Math.Round's
                    // default to-even rounding turns "10.5" into 10.
                    item.ItemFont = ResolveFont(itm.FONT_NAME, (int)Math.Round(Single.Parse(itm.FONT_SIZE)), itm.FONT_BOLD =="1" ? true : false);
                    item.ItemSize = new Size(itm.WIDTH, itm.HEIGHT);
                    item.ItemPos = new Point(itm.POS_X, itm.POS_Y);
                    item.ItemType = ResolveType(itm.TYPE);
                    item.ItemText = itm.TEXT;
                    // Enum.Parse accepts a member name or a numeric string; ExportData writes the
                    // numeric value, such as "2", which parses back to the member whose value is
                    // 2.
                    item.ItemTextAlign = (SinTextAlign)(Enum.Parse(typeof(SinTextAlign), itm.TEXT_ALIGN));
                    item.ItemUseDescriptionAsText = itm.USE_DESCR_AS_TEXT == "1" ? true : false;
                    item.ItemVarName = itm.VAR_NAME;
                    item.ItemBorder = itm.BORDER == "1" ? true : false;
                    item.ItemReadOnly = itm.READONLY == "1" ? true : false;
                    // Each optional field below is read whatever the item's type, so a file
                    // written by the default branch of ExportData restores all of them.
                    if (itm.IMAGE_BASE64 != null)
                        item.ItemImage = CommissioningCommon.Sinoptic.Util.DecodeImageBase64(itm.IMAGE_BASE64);
                    if (itm.IMAGE_ON_BASE64 != null)
                        item.ItemImageOn = CommissioningCommon.Sinoptic.Util.DecodeImageBase64(itm.IMAGE_ON_BASE64);
                    if (itm.IMAGE_OFF_BASE64 != null)
                        item.ItemImageOff = CommissioningCommon.Sinoptic.Util.DecodeImageBase64(itm.IMAGE_OFF_BASE64);
                    if (itm.OPTIONS != null)
                        item.ItemOptions = ResolveOptions(itm.OPTIONS);
                    if (itm.COLORON != null)
                        item.ItemColorOn = ResolveColor(itm.COLORON, Color.Green);
                    if (itm.COLOROFF != null)
                        item.ItemColorOff = ResolveColor(itm.COLOROFF, Color.Red);
                    if (itm.COLORNOTSET != null)
                        item.ItemColorNotSet = ResolveColor(itm.COLORNOTSET, Color.Transparent);
                    if (itm.DATEFORMAT != null)
                        item.ItemDateFormat = itm.DATEFORMAT;
                    // DATE_VARNAMES, GRAPH_VARNAMES and CUSTOM_VARNAMES are split on every comma
                    // with no unescaping, matching the plain string.Join in ExportData, so a name
                    // containing a comma comes back as two names.
                    if (itm.DATE_VARNAMES != null)
                        item.ItemDateVarNames = itm.DATE_VARNAMES.Split(',');
                    // The graph numbers use Int32.Parse, so text that is not a whole number throws
                    // FormatException and stops the import.
                    if (itm.GRAPH_YMIN != null)
                        item.ItemGraphYMin = Int32.Parse(itm.GRAPH_YMIN);
                    if (itm.GRAPH_YMAX != null)
                        item.ItemGraphYMax = Int32.Parse(itm.GRAPH_YMAX);
                    if (itm.GRAPH_XSAMPLES != null)
                        item.ItemGraphXSamples = Int32.Parse(itm.GRAPH_XSAMPLES);
                    if (itm.GRAPH_XSAMPLESSHOWN != null)
                        item.ItemGraphXSamplesShown = Int32.Parse(itm.GRAPH_XSAMPLESSHOWN);
                    if (itm.GRAPH_XLABEL != null)
                        item.ItemGraphXLabel = itm.GRAPH_XLABEL;
                    if (itm.GRAPH_YLABEL != null)
                        item.ItemGraphYLabel = itm.GRAPH_YLABEL;
                    if (itm.GRAPH_VARNAMES != null)
                        item.ItemGraphVarNames = itm.GRAPH_VARNAMES.Split(',');
                    if (itm.GRAPH_COLORS != null)
                        item.ItemGraphColors = ResolveColors(itm.GRAPH_COLORS.Split(','));
                    if (itm.GRAPH_AUTOSCALE != null)
                        item.ItemGraphAutoScale = itm.GRAPH_AUTOSCALE == "1" ? true : false;
                    if (itm.GRAPH_SMOOTH != null)
                        item.ItemGraphSmooth = itm.GRAPH_SMOOTH == "1" ? true : false;
                    if (itm.GRAPH_Y_AXIS_VISIBLE != null)
                        item.ItemGraphYAxisVisible = itm.GRAPH_Y_AXIS_VISIBLE == "1" ? true : false;
                    if (itm.GRAPH_X_AXIS_VISIBLE != null)
                        item.ItemGraphXAxisVisible = itm.GRAPH_X_AXIS_VISIBLE == "1" ? true : false;
                    if (itm.GRAPH_Y_SCALE_VISIBLE != null)
                        item.ItemGraphYScaleVisible = itm.GRAPH_Y_SCALE_VISIBLE == "1" ? true : false;
                    if (itm.GRAPH_X_SCALE_VISIBLE != null)
                        item.ItemGraphXScaleVisible = itm.GRAPH_X_SCALE_VISIBLE == "1" ? true : false;
                    if (itm.CUSTOM_VARNAMES != null)
                        item.ItemCustomVarNames = itm.CUSTOM_VARNAMES.Split(',');
                    item.ItemTranslationKey = itm.TRANSLATION_KEY;

                    grp.Items.Add(item.ItemName, item);
                }

                // groups is a Dictionary, so a second group with the same NAME throws
                // ArgumentException here, after the earlier groups have been added.
                groups.Add(grp.Name, grp);

                foreach (XML.ALARM alrm in group.ALARMS)
                {
                    grp.Alarms.Add(alrm.VARNAME, alrm.DESCRIPTION);
                }
            }

        }
    
        /// <summary>
        /// Parses the OPTIONS text written by EncodeOptions: the text is cut at unescaped commas
        /// and the pieces are taken two at a time as key and value. An empty string gives an empty
        /// dictionary, an odd number of pieces makes arr[i + 1] run past the end and throw
        /// IndexOutOfRangeException, and a repeated key makes d.Add throw ArgumentException.
        /// </summary>
        private Dictionary<String,String> ResolveOptions(String options)
        {
            Dictionary<String,String> d =  new Dictionary<string,string>();
            if (options != "")
            {
                // Commas and backslashes inside a key or value are escaped with a backslash.
                String [] arr = System.Text.RegularExpressions.Regex.Split(options, @"(?<=(?:^|[^\\])(?:\\\\)*),");
                // The split cuts only at a comma that follows the start or a non-backslash
                // character plus an even run of backslashes: "k\,1,v" gives "k\,1" and "v", so key
                // "k,1" and value "v", while in "a\\,b" the comma separates.
                for (int i = 0; i < arr.Length; i+=2 )
                {
                    d.Add(Unescape(arr[i]), Unescape(arr[i + 1]));
                }
            }
            return d;
        }

        /// <summary>
        /// Drops the backslash before each escaped backslash or comma, scanning left to right:
        /// "a\\\,b" (a, three backslashes, comma, b) becomes "a\,b", the text Escape started from.
        /// </summary>
        private static String Unescape(String s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s, @"\\([\\,])", "$1");
        }

        private static String Escape(String s)
        {
            // Backslashes must be doubled before commas are escaped; done the other way round,
            // "x,y" would become "x\\,y", which ResolveOptions would split after "x\".
            return s.Replace("\\", "\\\\").Replace(",", "\\,");
        }

        /// <summary>
        /// Parses TYPE by member name, the form ItemType.ToString() writes in ExportData;
        /// Enum.Parse here is case-sensitive and throws ArgumentException for an unknown name.
        /// </summary>
        private CommissioningCommon.Sinoptic.SinTypeOption ResolveType(String xmlType)
        {
            return (SinTypeOption)Enum.Parse(typeof(SinTypeOption), xmlType);
        }

        /// <summary>
        /// Returns a 10-point generic sans-serif font whenever the Font constructor throws; for
        /// example a FONT_SIZE of "0.4" rounds to 0, the constructor rejects a size of 0 with
        /// ArgumentException, and the fallback is used.
        /// </summary>
        private Font ResolveFont(String name, int size, bool bold)
        {
            try
            {
                if (bold)
                {
                    return new Font(name,(float)size, FontStyle.Bold);
                }
                else
                {
                    return new Font(name,(float)size);
                }

            }
            catch (ArgumentException)
            {
                return new Font(FontFamily.GenericSansSerif, 10f);
            }
            catch (Exception)
            {
                return new Font(FontFamily.GenericSansSerif, 10f);
            }
        }

        /// <summary>
        /// Reads three forms, "0x" plus hex ARGB, "#" plus hex digits, or a color name, which
        /// covers both outputs of EncodeColor; null or an unrecognized name gives defaultColor.
        /// </summary>
        private Color ResolveColor(String xmlColor, Color defaultColor)
        {
            if (xmlColor != null)
            {
                Color color;
                // Lower-casing only for this test lets "0X" prefixes through as well.
                if (xmlColor.ToLowerInvariant().StartsWith("0x"))   // color RGB based
                {
                    // Convert.ToInt32 with base 16 accepts the 0x prefix and reads eight digits as
                    // two's complement, so "0xff336699" is alpha 255 with red 0x33, green 0x66,
                    // blue 0x99; no alpha is added here, so "0x336699" has alpha 0.
                    color = Color.FromArgb(Convert.ToInt32(xmlColor, 16));
                }
                else if (xmlColor.StartsWith("#"))   // color RGB based
                {
                    color = Color.FromArgb(Convert.ToInt32(xmlColor.Replace("#", "0x"), 16));
                    // Seven characters means "#" plus six RGB digits, whose parsed alpha is 0, so
                    // alpha is forced to 255: "#336699" is opaque, while "#80336699" keeps alpha
                    // 0x80.
                    if (xmlColor.Length == 7)
                        color = Color.FromArgb(255, color);
                }
                else
                {
                    // Color.FromName returns a value for any text, but only a recognized name is a
                    // known color; anything else falls back to defaultColor.
                    color = Color.FromName(xmlColor);
                    if (!color.IsKnownColor)
                        color = defaultColor;
                }

                return color;
            }
            else
            {
                return defaultColor;
            }
        }

        /// <summary>
        /// Resolves each entry of a split GRAPH_COLORS list in order, using black for an entry that
        /// is an unknown name.
        /// </summary>
        private Color[] ResolveColors(String[] colors)
        {
            Color[] c = new Color[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                c[i] = ResolveColor(colors[i], Color.Black);
            }
            return c;
        }

        /// <summary>
        /// Reuses the existing sinData and HEADER objects when present and rebuilds GROUPS from the
        /// dictionary. Each item writes its common fields and then only those its ItemType uses;
        /// skipped fields stay null, which ImportData reads as absent.
        /// </summary>
        private void ExportData()
        {

            if (sinData == null)
                sinData = new SinData();
            if (sinData.HEADER == null)
                sinData.HEADER = new Header();

            // The header is stamped on every save with local time as yyyyMMddHHmmss, the running
            // AppDomain's friendly name and schema 1.0, replacing the values the loaded file held.
            sinData.HEADER.GENERATION_DATE = DateTime.Now.ToString("yyyyMMddHHmmss");
            sinData.HEADER.GENERATOR = AppDomain.CurrentDomain.FriendlyName;
            sinData.HEADER.SCHEMA_VERSION = "1.0";

            if (groups.Count > 0)
            {


                // A new array replaces the old one, so groups removed from the dictionary vanish
                // from the file; actGrp fills it in the dictionary's enumeration order.
                sinData.GROUPS = new GROUP[groups.Count];
                int actGrp = 0;
                foreach (SinGroup grp in groups.Values)
                {
                    sinData.GROUPS[actGrp] = new GROUP();
                    if (sinData.GROUPS[actGrp].GROUPINFO == null)
                        sinData.GROUPS[actGrp].GROUPINFO = new GroupInfo();
                    sinData.GROUPS[actGrp].GROUPINFO.NAME = grp.Name;
                    sinData.GROUPS[actGrp].GROUPINFO.IMAGE_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(grp.BackgroundImage);
                    // A background image sets the sheet size to its own pixel size, overriding
                    // SheetSize: a 1024x768 image saves 1024 and 768 whatever SheetSize holds.
                    if (grp.BackgroundImage != null)
                    {
                        sinData.GROUPS[actGrp].GROUPINFO.SHEET_WIDTH = grp.BackgroundImage.Size.Width;
                        sinData.GROUPS[actGrp].GROUPINFO.SHEET_HEIGHT = grp.BackgroundImage.Size.Height;
                    }
                    else
                    {
                        sinData.GROUPS[actGrp].GROUPINFO.SHEET_WIDTH = grp.SheetSize.Width;
                        sinData.GROUPS[actGrp].GROUPINFO.SHEET_HEIGHT = grp.SheetSize.Height;
                    }
                    sinData.GROUPS[actGrp].GROUPINFO.MIN_SAMPLE_TIME = grp.MinSampleTime;
                    sinData.GROUPS[actGrp].GROUPINFO.BACKCOLOR = EncodeColor(grp.BackgroundColor);
                    sinData.GROUPS[actGrp].GROUPINFO.PWD = grp.Pwd;
                    // Booleans are written as "1" or "0", and ImportData reads only "1" as true.
                    sinData.GROUPS[actGrp].GROUPINFO.PERSISTENT = grp.Persistent ? "1" : "0";
                    sinData.GROUPS[actGrp].GROUPINFO.TRANSLATION_KEY = grp.TranslationKey;

                    sinData.GROUPS[actGrp].ITEMS = new CommissioningCommon.Sinoptic.XML.Item[grp.Items.Count];
                    int actItem = 0;
                    foreach (SinItem item in grp.Items.Values)
                    {
                        sinData.GROUPS[actGrp].ITEMS[actItem] = new CommissioningCommon.Sinoptic.XML.Item();
                        sinData.GROUPS[actGrp].ITEMS[actItem].NAME = item.ItemName;
                        sinData.GROUPS[actGrp].ITEMS[actItem].POS_X = item.ItemPos.X;
                        sinData.GROUPS[actGrp].ITEMS[actItem].POS_Y = item.ItemPos.Y;
                        sinData.GROUPS[actGrp].ITEMS[actItem].HEIGHT = item.ItemSize.Height;
                        sinData.GROUPS[actGrp].ITEMS[actItem].WIDTH = item.ItemSize.Width;
                        sinData.GROUPS[actGrp].ITEMS[actItem].TYPE = item.ItemType.ToString();
                        sinData.GROUPS[actGrp].ITEMS[actItem].VAR_NAME = item.ItemVarName;
                        // Only the family name, the unrounded size and the bold flag are saved, so
                        // a bold 8.25-point font saves FONT_BOLD "1" and FONT_SIZE "8.25" and
                        // reloads as 8 points, and any other style is dropped.
                        sinData.GROUPS[actGrp].ITEMS[actItem].FONT_BOLD = item.ItemFont.Bold ? "1" : "0";
                        sinData.GROUPS[actGrp].ITEMS[actItem].FONT_NAME = item.ItemFont.FontFamily.Name;
                        sinData.GROUPS[actGrp].ITEMS[actItem].FONT_SIZE = item.ItemFont.Size.ToString(); 
                        sinData.GROUPS[actGrp].ITEMS[actItem].TEXT = item.ItemText;
                        // The alignment is saved as its numeric value, which Enum.Parse in
                        // ImportData reads back.
                        sinData.GROUPS[actGrp].ITEMS[actItem].TEXT_ALIGN = ((int)item.ItemTextAlign).ToString();
                        sinData.GROUPS[actGrp].ITEMS[actItem].USE_DESCR_AS_TEXT = item.ItemUseDescriptionAsText ? "1" : "0";
                        sinData.GROUPS[actGrp].ITEMS[actItem].BORDER = item.ItemBorder ? "1" : "0";
                        sinData.GROUPS[actGrp].ITEMS[actItem].READONLY = item.ItemReadOnly ? "1" : "0";
                        sinData.GROUPS[actGrp].ITEMS[actItem].BACKCOLOR = EncodeColor(item.ItemBackColor);
                        sinData.GROUPS[actGrp].ITEMS[actItem].FORECOLOR = EncodeColor(item.ItemForeColor);
                        // Each case writes only the fields its type uses: a Led writes COLORON and
                        // COLOROFF but no COLORNOTSET, which stays null and is skipped on import.
                        switch (item.ItemType)
                        {
                            case SinTypeOption.Button:
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImage);
                                break;
                            case SinTypeOption.ButtonImage:
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_ON_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImageOn);
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_OFF_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImageOff);
                                break;
                            case SinTypeOption.DynamicLabel:
                                sinData.GROUPS[actGrp].ITEMS[actItem].OPTIONS = EncodeOptions(item.ItemOptions);
                                break;
                            case SinTypeOption.Image:
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImage);
                                break;
                            case SinTypeOption.Date:
                                sinData.GROUPS[actGrp].ITEMS[actItem].DATEFORMAT = item.ItemDateFormat;
                                break;
                            case SinTypeOption.DateValue:
                                sinData.GROUPS[actGrp].ITEMS[actItem].DATEFORMAT = item.ItemDateFormat;
                                sinData.GROUPS[actGrp].ITEMS[actItem].DATE_VARNAMES = string.Join(",", item.ItemDateVarNames);
                                break;
                            case SinTypeOption.Led:
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLORON = EncodeColor(item.ItemColorOn);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLOROFF = EncodeColor(item.ItemColorOff);
                                break;
                            case SinTypeOption.Led3State:
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLORON = EncodeColor(item.ItemColorOn);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLOROFF = EncodeColor(item.ItemColorOff);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLORNOTSET = EncodeColor(item.ItemColorNotSet);
                                break;
                            case SinTypeOption.NumericValue:
                                sinData.GROUPS[actGrp].ITEMS[actItem].OPTIONS = EncodeOptions(item.ItemOptions);
                                break;
                            case SinTypeOption.Graph:
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YMIN = item.ItemGraphYMin.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YMAX = item.ItemGraphYMax.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XSAMPLES = item.ItemGraphXSamples.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XSAMPLESSHOWN = item.ItemGraphXSamplesShown.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XLABEL = item.ItemGraphXLabel;
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YLABEL = item.ItemGraphYLabel;
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_VARNAMES = string.Join(",", item.ItemGraphVarNames);
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_COLORS = EncodeColors(item.ItemGraphColors);
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_AUTOSCALE = item.ItemGraphAutoScale ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_SMOOTH = item.ItemGraphSmooth ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_Y_AXIS_VISIBLE = item.ItemGraphYAxisVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_X_AXIS_VISIBLE = item.ItemGraphXAxisVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_Y_SCALE_VISIBLE = item.ItemGraphYScaleVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_X_SCALE_VISIBLE = item.ItemGraphXScaleVisible ? "1" : "0";
                                break;
                            case SinTypeOption.CustomHoursValue:
                            case SinTypeOption.Custom2VarValue:
                                sinData.GROUPS[actGrp].ITEMS[actItem].CUSTOM_VARNAMES = string.Join(",", item.ItemCustomVarNames);
                                break;
                            // These types need only the common fields written above the switch.
                            case SinTypeOption.Label:
                            case SinTypeOption.AlarmLabel:
                                break;
                            // Any type not listed writes every optional field, so ImportData
                            // restores all of them.
                            default:
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImage);
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_ON_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImageOn);
                                sinData.GROUPS[actGrp].ITEMS[actItem].IMAGE_OFF_BASE64 = CommissioningCommon.Sinoptic.Util.EncodeImageBase64(item.ItemImageOff);
                                sinData.GROUPS[actGrp].ITEMS[actItem].OPTIONS = EncodeOptions(item.ItemOptions);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLORON = EncodeColor(item.ItemColorOn);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLOROFF = EncodeColor(item.ItemColorOff);
                                sinData.GROUPS[actGrp].ITEMS[actItem].COLORNOTSET = EncodeColor(item.ItemColorNotSet);
                                sinData.GROUPS[actGrp].ITEMS[actItem].DATEFORMAT = item.ItemDateFormat;
                                sinData.GROUPS[actGrp].ITEMS[actItem].DATE_VARNAMES = string.Join(",", item.ItemDateVarNames);
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YMIN = item.ItemGraphYMin.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YMAX = item.ItemGraphYMax.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XSAMPLES = item.ItemGraphXSamples.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XSAMPLESSHOWN = item.ItemGraphXSamplesShown.ToString();
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_XLABEL = item.ItemGraphXLabel;
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_YLABEL = item.ItemGraphYLabel;
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_VARNAMES = string.Join(",", item.ItemGraphVarNames);
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_COLORS = EncodeColors(item.ItemGraphColors);
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_AUTOSCALE = item.ItemGraphAutoScale ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_SMOOTH = item.ItemGraphSmooth ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_Y_AXIS_VISIBLE = item.ItemGraphYAxisVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_X_AXIS_VISIBLE = item.ItemGraphXAxisVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_Y_SCALE_VISIBLE = item.ItemGraphYScaleVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].GRAPH_X_SCALE_VISIBLE = item.ItemGraphXScaleVisible ? "1" : "0";
                                sinData.GROUPS[actGrp].ITEMS[actItem].CUSTOM_VARNAMES = string.Join(",", item.ItemCustomVarNames);
                                break;
                        }
                        sinData.GROUPS[actGrp].ITEMS[actItem].TRANSLATION_KEY = item.ItemTranslationKey;

                        actItem++;
                    }

                    // Alarms are written in the order of grp.Alarms.Keys, each with the
                    // description looked up by its variable name.
                    int actAlarm = 0;
                    sinData.GROUPS[actGrp].ALARMS = new ALARM[grp.Alarms.Count];
                    foreach (String varname in grp.Alarms.Keys)
                    {
                        sinData.GROUPS[actGrp].ALARMS[actAlarm] = new ALARM();
                        sinData.GROUPS[actGrp].ALARMS[actAlarm].VARNAME = varname;
                        sinData.GROUPS[actGrp].ALARMS[actAlarm].DESCRIPTION = grp.Alarms[varname];
                        actAlarm++;
                    }
                    actGrp++;
                }
            }
            else
            {
                sinData.GROUPS = new GROUP[0];
            }

        }

        /// <summary>
        /// A named color is written by name, such as "Red", and read back through Color.FromName; a
        /// color built from numbers is not named even when its value matches a named color, so it
        /// takes the hex form.
        /// </summary>
        private String EncodeColor(Color color)
        {
            if (color.IsNamedColor)
            {
                return color.Name;
            }
            else
            {
                // Convert.ToString gives two's-complement hex without leading zeros, so an opaque
                // color yields "ff336699" while alpha 0 yields "336699", padded to "00336699"; the
                // full eight digits keep the alpha on reload.
                return "0x" + Convert.ToString(color.ToArgb(), 16).PadLeft(8, '0');
            }
        }

        private String EncodeColors(Color[] colors)
        {
            String[] s = new string[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                s[i] = EncodeColor(colors[i]);
            }
            return string.Join(",", s);
        }

        /// <summary>
        /// Writes options for ResolveOptions as key,value,key,value with each part escaped; null
        /// and an empty dictionary both give "", which reloads as an empty dictionary.
        /// </summary>
        private String EncodeOptions(Dictionary<String,String> options)
        {
            if (options == null)
                return "";

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (options.Count > 0)
            {
                foreach (String key in options.Keys)
                {
                    // Every pair is followed by a comma: {"a,b": "1", "c": "2"} builds
                    // "a\,b,1,c,2," before the last comma is trimmed.
                    sb.Append(Escape(key) + "," + Escape(options[key]) + ",");
                }
                // Without this trim, "a,1," would split into three pieces, the last empty, and
                // ResolveOptions would read past the end of its array.
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
 	}
}
