/*
 * Plain data classes and enums of the high-level .2cf model: a header, a device description,
 * checksum tables, categories that hold controller variables by name, and supervisor variables.
 * File2CF fills them from the low-level file in ExtractRawData and CreateNewVar, and writes them
 * back in FillRawData and FillVariables. Those methods cast each enum to and from the numeric code
 * stored in the file, so enum values must keep matching those codes. Every collection is a
 * dictionary keyed by a name or id, so a repeated name makes Add throw while loading. String
 * properties start as "" rather than null.
 */
using System;
using System.Collections.Generic;

// The high-level .2cf model, written from its callers (HighLevel/File2CF.cs; LogicPCO VarManager, CommissioningCommon FWManagement, CommissioningPCO HomePageDocument).
namespace File2CFHelper.HighLevel.CF
{
    public class Header
    {
        public string Generator { get; set; } = "";
        /// <summary>
        /// Keeps the construction time when ExtractRawData cannot parse the file's GENERATION_DATE,
        /// because that parse failure is swallowed.
        /// </summary>
        public DateTime GeneratorDate { get; set; } = DateTime.Now;
        public string SchemaVer { get; set; } = "";
    }

    public class Device
    {
        public string HWType { get; set; } = "";
        /// <summary>
        /// Set on load only when the file's LITTLE_BIG_ENDIAN_CONVENTION is exactly "1"; saved back
        /// as "1" or "0".
        /// </summary>
        public bool BigEndian { get; set; }
        public string BiosVer { get; set; } = "";
        public string BootVer { get; set; } = "";
        public string FWVer { get; set; } = "";
        public string DBVer { get; set; } = "";
    }

    /// <summary>Checksums of the E2PROM key or of the text file section.</summary>
    public class Info
    {
        /// <summary>
        /// Keyed by Checksum.Id; a repeated id in the file makes loading throw.
        /// </summary>
        public Dictionary<string, Checksum> Checksums { get; set; } = new Dictionary<string, Checksum>();
    }

    public class Category
    {
        public Category(string name) { Name = name; }
        public string Name { get; set; }
        /// <summary>
        /// Name kept as it stands; it carries the category's LANGUAGE_KEY in both directions.
        /// </summary>
        public string TrasnlationKey { get; set; } = "";
        /// <summary>
        /// Keyed by Variable.Name. Array items are flattened into separate entries, so each item
        /// name must be unique within the category.
        /// </summary>
        public Dictionary<string, Variable> Variables { get; set; } = new Dictionary<string, Variable>();
    }

    // Values as in the file; they follow CommissioningCommon VariableData's enums of the same meaning.
    public enum VarType { Analogic = 0, Integer = 1, Digital = 2, Float = 3, Structure = 4, SuperPar = 253, BitField = 254 }
    /// <summary>
    /// FillVariables writes None, ReadWrite and WriteOnly as 0, 1 and 2, and any other value as 3.
    /// </summary>
    public enum VarRW { None = 0, ReadWrite = 1, WriteOnly = 2, VisibilityOnly = 3 }
    /// <summary>
    /// FillVariables writes Disable and Input as 0 and 1, and any other value as 2.
    /// </summary>
    public enum VarIO { Disable = 0, Input = 1, Output = 2 }
    /// <summary>
    /// For an array item without its own visibility address, CreateNewVar picks Mask when the
    /// parent's default is 0, C when the item's own default is 1, and F otherwise.
    /// </summary>
    public enum VarVisibility { Mask = 0, C = 1, F = 2, A = 3 }
    public enum VarUploadability { NotUploadable = 0, Uploadable = 1 }
    public enum VarFirstStartup { No = 0, Yes = 1 }
    /// <summary>
    /// CreateNewVar maps code 0 to Machine and every other code to Working.
    /// </summary>
    public enum VarFunctionType { Machine = 0, Working = 1 }

    /// <summary>A controller variable of a configuration's category.</summary>
    public class Variable
    {
        public Variable(string name) { Name = name; }
        public string Name { get; set; }
        /// <summary>
        /// Name of the array variable an item was flattened from; stays "" for a plain variable.
        /// </summary>
        public string Father { get; set; } = "";
        public string Description { get; set; } = "";
        public string DescriptionKey { get; set; } = "";
        public VarType Type { get; set; }
        public VarRW RW { get; set; }
        public VarIO IO { get; set; }
        public int Address { get; set; }
        public int Dimension { get; set; }
        public int Length { get; set; }
        public int BitPosition { get; set; }
        public int Channel { get; set; }
        public int AccessLevel { get; set; }
        public bool Signed { get; set; }
        /// <summary>
        /// Min and Max are written to the file only when at least one of them is non-zero.
        /// </summary>
        public double Min { get; set; }
        public double Max { get; set; }
        public double Default { get; set; }
        /// <summary>
        /// Names of other variables that bound this one, copied unchanged to and from the file.
        /// </summary>
        public string MinRif { get; set; } = "";
        public string MaxRif { get; set; } = "";
        public int FieldFormat { get; set; }
        public string ViewFormat { get; set; } = "";
        public int Order { get; set; }
        public int ReadSeq { get; set; }
        public int WriteSeq { get; set; }
        public bool Alarm { get; set; }
        public bool AlarmResetable { get; set; }
        public bool Force { get; set; }
        public bool Virtualizable { get; set; }
        public bool Volatile { get; set; }
        public int EasyIndex { get; set; }
        public VarFunctionType FunctionType { get; set; }
        /// <summary>Array sizes, comma separated ("3,4"); "" for a single variable.</summary>
        public string Items { get; set; } = "";
        /// <summary>First index of each array dimension, comma separated.</summary>
        public string ItemsBases { get; set; } = "";
        /// <summary>Items as numbers; { 1 } for a single variable.</summary>
        public int[] ItemsDimensions
        {
            // Parsed again on every read. "3, 4" gives { 3, 4 } because each part is trimmed,
            // while a non-numeric part throws FormatException.
            get { return string.IsNullOrEmpty(Items) ? new int[] { 1 } : Array.ConvertAll(Items.Split(','), s => int.Parse(s.Trim())); }
        }
        public VarVisibility Visibility { get; set; }
        /// <summary>
        /// -1 means the variable has no address of its own; CreateNewVar then copies the parent's
        /// visibility address, length and bit position into an array item.
        /// </summary>
        public int VisibilityAddress { get; set; } = -1;
        public int VisibilityLength { get; set; }
        public int VisibilityBitPosition { get; set; }
        public VarVisibility VisibilityDefault { get; set; }
        public VarUploadability Uploadability { get; set; }
        public int UploadabilityAddress { get; set; } = -1;
        public int UploadabilityLength { get; set; }
        public int UploadabilityBitPosition { get; set; }
        public VarUploadability UploadabilityDefault { get; set; }
        public VarFirstStartup FirstStartup { get; set; }
        public int FirstStartupAddress { get; set; } = -1;
        public int FirstStartupLength { get; set; }
        public int FirstStartupBitPosition { get; set; }
        public VarFirstStartup FirstStartupDefault { get; set; }
        /// <summary>
        /// Null when the file has no such block; FillVariables writes a block only for the non-null
        /// ones.
        /// </summary>
        public Evaluation EvaluateReadCode { get; set; }
        public Evaluation EvaluateWriteCode { get; set; }
        public Evaluation EvaluateRawWriteCode { get; set; }
    }

    /// <summary>Supervisor type; the value is the type code of a .var file.</summary>
    public enum SVVarType { Digital = 1, Analogic = 2, Integer = 3, Alarm = 4 }
    /// <summary>Supervisor access; the value is the R/W code of a .var file.</summary>
    public enum SVVarRW { ReadOnly = 0, ReadWrite = 1 }

    /// <summary>A variable as the supervisor sees it (by index).</summary>
    public class SVVariable
    {
        public SVVariable(string name) { Name = name; }
        public string Name { get; set; }
        public string DescriptionKey { get; set; } = "";
        public SVVarType Type { get; set; }
        public SVVarRW RW { get; set; }
        /// <summary>
        /// ImportVAR fills Index and IndexWrite from the same VAddr column of the .var line.
        /// </summary>
        public int Index { get; set; }
        public int IndexWrite { get; set; }
        public int Dimension { get; set; }
        public int Length { get; set; }
        public int BitPosition { get; set; }
        public bool Signed { get; set; }
        public int FieldFormat { get; set; }
        public string ViewFormat { get; set; } = "";
        /// <summary>
        /// Whole numbers scaled by 10 to the power of FieldFormat; with FieldFormat 1 a limit of
        /// 5.5 is stored as 55.
        /// </summary>
        public int Min { get; set; }
        public int Max { get; set; }
        public int Default { get; set; }
        public string MinRifName { get; set; } = "";
        public string MaxRifName { get; set; } = "";
        /// <summary>
        /// Numeric code; ImportVAR and Export2VAR translate it to and from text through the
        /// Category entries of var.cfg.
        /// </summary>
        public int Category { get; set; }
        /// <summary>Category text written to a .var instead of the coded Category, when set.</summary>
        public string CategoryForExport { get; set; } = "";
        /// <summary>
        /// Numeric code translated to and from the .var unit text through the Unit entries of
        /// var.cfg.
        /// </summary>
        public int Unit { get; set; }
        public int Priority { get; set; }
        public bool Relay { get; set; }
        /// <summary>
        /// Free text; ImportVAR sets it to "NONE".
        /// </summary>
        public string Visibility { get; set; } = "";
        public bool History { get; set; }
        /// <summary>
        /// ImportVAR snaps frequency and depth to entries of File2CF's availableFreq and
        /// availableDepths tables.
        /// </summary>
        public int HistoryFrequency { get; set; }
        public int HistoryDepth { get; set; }
        public int HistoryVariation { get; set; }
        public bool HACCP { get; set; }
    }
}
