/*
 * String labels for object kinds: code, masks, loops, fields, graphs, keys, placeholders, text, an
 * external compiler and five uAT groups.
 */
namespace InterfaceEditor.Constants
{
    public class TypeObjectForSearch
    {
        public const string Code = "Code";
        public const string Mask = "Mask";
        public const string Loop = "Loop";
        public const string Field = "Field";
        public const string FieldDefinition = "FieldDefinition";
        public const string Graph = "Graph";
        public const string LogGraph = "LogGraph";
        public const string Key = "Key";
        public const string KeyCombination = "KeyCombination";
        public const string VirtualKey = "VirtualKey";
        public const string PlaceHolder = "PlaceHolder";
        public const string Property = "Property";
        public const string Text = "Text";
        public const string TextImage = "TextImage";
        /// <summary>
        /// ExCompiler is the only value with a space, and the uAT_ members drop their prefix in the
        /// value, so uAT_Icons holds Icons.
        /// </summary>
        public const string ExCompiler = "External compiler";
        public const string uAT_Function = "Function";
        public const string uAT_Icons = "Icons";
        public const string uAT_Scheduler = "Scheduler";
        public const string uAT_Alarms = "Alarms";
        public const string uAT_Parameter = "Parameter";
    }
}
