// ReadEntry by ref, as CommissioningPCO calls it; C# forbids ref/out-only overloads, so these forward to the out forms.
public static class XMLConfigFileRefExtensions
{
    public static bool ReadEntry(this XMLConfigFile.XMLConfigFile file, string SectionName, string KeyName, ref string KeyValue) { return file.ReadEntry(SectionName, KeyName, out KeyValue); }
    public static bool ReadEntry(this XMLConfigFile.XMLConfigFile file, string SectionName, string KeyName, ref int KeyValue) { return file.ReadEntry(SectionName, KeyName, out KeyValue); }
}
