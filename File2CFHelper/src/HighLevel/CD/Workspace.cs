// The high-level .2cd/.2cw types, written from their callers (HighLevel/File2CD.cs, CD/SetupVariable.cs; LogicPCO VarManager).
namespace File2CFHelper.HighLevel.CD
{
    /// <summary>The .2cf file the defaults or workspace belong to.</summary>
    public class Header
    {
        public string Filename2CF { get; set; } = "";
        public int Version2CF { get; set; }
    }

    /// <summary>A variable of a watch group and what is done with it.</summary>
    public class WatchVariable
    {
        public WatchVariable(string name) { Name = name; }
        public string Name { get; set; }
        public bool Watched { get; set; }
        public bool Logged { get; set; }
        public bool Graphed { get; set; }
        public bool EventWatched { get; set; }
    }

    /// <summary>A free setting of an application (stored by "App.Name").</summary>
    public class Custom
    {
        public string App { get; set; } = "";
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
    }

    // Values as in the file; they follow CommissioningCommon VariableData's enums of the same name.
    public enum VisibilityOption { Mask = 0, C = 1, F = 2, A = 3 }
    public enum UploadabilityOption { NotUploadable = 0, Uploadable = 1 }
    public enum FirstStartupOption { No = 0, Yes = 1 }
}
