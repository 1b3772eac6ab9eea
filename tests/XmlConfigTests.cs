/*
 * Covers the global XMLConfigFile reader and ZipLibraryWrapper, using files in fresh temp folders.
 * The ReadEntry results show that its return value is an error flag: false when the key is found
 * and parsed, and true when the key or section is missing or the value is not a number, with the
 * output then set to 0 or to an empty string.
 */
using System;
using System.IO;
using ObvaZo.CommonLibraries.ZipLibraryWrapper;
using Xunit;

namespace Tests
{
    // The global-namespace XMLConfigFile (read by CommissioningPCO with ReadEntry by ref) and ZipLibraryWrapper.
    public class XmlConfigTests
    {
        static string TempDir()
        {
            // The GUID in N format gives a new folder name on every call, so the tests never share
            // files; the folders are not removed afterwards.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xmlconfig_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void XMLConfigFile_ReadsAValueAndReportsAMissingKey()
        {
            string file = Path.Combine(TempDir(), "OTLoad_Config.XML");
            File.WriteAllText(file, "<Configuration-File-Root><Configuration><entry key=\"DownloadBOOT\" value=\"1\" /></Configuration></Configuration-File-Root>");
            var ini = new global::XMLConfigFile.XMLConfigFile(file, false);
            int boot = 0, bios = 7;
            string text;
            // The key is found and numeric, so it returns false and sets boot to 1.
            Assert.False(ini.ReadEntry("Configuration", "DownloadBOOT", ref boot));
            Assert.Equal(1, boot);
            // A missing key still writes 0 over the starting 7, so a caller's default value is not
            // kept.
            Assert.True(ini.ReadEntry("Configuration", "DownloadBIOS", ref bios));
            Assert.Equal(0, bios);
            // An unknown section also reports true and yields an empty string rather than null.
            Assert.True(ini.ReadEntry("NoSection", "DownloadBOOT", out text));
            Assert.Equal("", text);
        }

        [Fact]
        public void XMLConfigFile_NonNumericIntEntry_GivesZeroAndTheErrorFlag()
        {
            string file = Path.Combine(TempDir(), "OTLoad_Config.XML");
            File.WriteAllText(file, "<Configuration-File-Root><Configuration><entry key=\"DownloadBOOT\" value=\"yes\" /><entry key=\"DownloadBIOS\" value=\"\" /></Configuration></Configuration-File-Root>");
            var ini = new global::XMLConfigFile.XMLConfigFile(file, false);
            int boot = 7, bios = 7;
            // "yes" fails the integer parse and gives 0 and true; the empty value in the next read
            // gives the same result.
            Assert.True(ini.ReadEntry("Configuration", "DownloadBOOT", ref boot));
            Assert.Equal(0, boot);
            Assert.True(ini.ReadEntry("Configuration", "DownloadBIOS", ref bios));
            Assert.Equal(0, bios);
        }

        [Fact]
        public void ZipLibraryWrapper_ZipsAndUnzipsAFolder()
        {
            string root = TempDir(), target = TempDir(), archive = Path.Combine(TempDir(), "a.zip");
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "sub", "a.txt"), "alpha");
            File.WriteAllBytes(Path.Combine(root, "b.bin"), new byte[] { 0, 1, 2, 255 });
            var zip = new ZipLibraryWrapper(9);
            // Entry names are relative to root and use forward slashes; both entries are protected
            // by the same password that verifyFile and UnZip take.
            zip.Zip(archive, root, new[] { "sub/a.txt", "b.bin" }, "pw");
            Assert.True(zip.verifyFile(archive, "pw"));
            zip.UnZip(archive, target, "pw");
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "sub", "a.txt")));
            // Bytes 0 and 255 check that binary content round-trips unchanged.
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(target, "b.bin")));
            // A relative archive name is taken from the caller's folder, not from the zipped root.
            string cwd = Directory.GetCurrentDirectory(), caller = TempDir();
            Directory.SetCurrentDirectory(caller);
            // The current directory is shared by the whole process, so it is restored in finally
            // even if Zip throws.
            try { zip.Zip("rel.zip", root, "*.bin"); }
            finally { Directory.SetCurrentDirectory(cwd); }
            Assert.True(File.Exists(Path.Combine(caller, "rel.zip")));
        }
    }
}
