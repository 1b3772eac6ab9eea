/*
 * GetRelativePath splits both paths on the platform separator and counts their shared leading
 * segments. It then climbs out with .. and appends the rest of the link, so the link is expressed
 * relative to the folder of the reference. IsPathTooLong checks a length against a fixed limit.
 */
using System.IO;

namespace ObjectStore.io
{
    /// <summary>
    /// PathHelper for finding relative paths, error-checking for long names
    /// and other file-handling utilities
    /// </summary>
    public class PathHelper
    {
        /// <summary>
        /// Returns a relative path using the platform's directory separator.
        /// </summary>
        /// <param name="PathReference">Source path from which to calculate target relative</param>
        /// <param name="PathLink">Path of target relative from the source path</param>
        /// <returns>Computed relative path between source and reference</returns>
        public static string GetRelativePath(string PathReference, string PathLink)
        {
            // Identical strings give an empty result; this comparison and the segment comparisons
            // below are case-sensitive.
            if (PathReference == PathLink) return "";

            string Relative = string.Empty;
            int Shifted = 1;

            // Only the platform separator splits segments, so on Windows a path written with
            // forward slashes stays one segment.
            char sep = Path.DirectorySeparatorChar;

            string[] Ref = PathReference.Split(sep);
            string[] Link = PathLink.Split(sep);

            //If they don't have the same drive then just use absolute link
            if (Ref[0] != Link[0]) return PathLink;

            int Max = System.Math.Max(Link.Length, Ref.Length);
            int Start = 0;

            for (; Start < Max; Start++)
            {
                if (Start > Link.Length - 1
                    || Start > Ref.Length - 1
                    || Link[Start] != Ref[Start])
                    break;

                Shifted++;
            }

            // Shifted is one more than the shared segment count, and the reference's last segment
            // is treated as a file. For example, C:\a\b\f.txt and C:\a\d\e share two segments, so
            // Shifted is 3 and Desc is 2; one .. is written and the result is ..\d\e.
            int Desc = Ref.Length - Shifted + 1;

            Relative = "";

            // Desc is zero when the reference is a leading part of the link: C:\a against C:\a\b
            // gives .\b.
            if (Desc <= 1)
            {
                Relative = ".";
            }
            else
            {
                for (Start = 0; Start < Desc - 1; Start++)
                {
                    if (Start == 0) Relative = "..";
                    else Relative += sep + "..";
                }
            }

            for (Start = Shifted - 1; Start < Link.Length; Start++)
            {
                Relative += sep + Link[Start];
            }

            return Relative;
        }

        /// <summary>
        /// Maximum file path length that we are supporting on a file system
        /// </summary>
        public static readonly int MAX_FS_OBJECT_PATH =  250;

        /// <summary>
        /// Returns a boolean value specifying if the path specified is too much for
        /// a default file system set on the server
        /// </summary>
        /// <param name="path">Path to be checked for any error</param>
        /// <returns>Boolean result thheck, true implies there is an error</returns>
        public static bool IsPathTooLong(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;

            // Only lengths above the limit count, so a 250-character path passes and 251 fails;
            // null or empty paths are never too long.
            if (path.Length > MAX_FS_OBJECT_PATH) return true;

            return false;
        }

    }
}
