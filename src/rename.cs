/*
 * Builds a new file name by splitting a brace pattern into segments and turning each known token
 * into a date part, the parent folder name, the original base name or a zero-padded counter. Any
 * other segment is copied as literal text, and the original extension is added at the end. Both
 * the file name and its parent folder come from lastDirFile, which picks segments from the end of
 * the path.
 */
using System;

namespace BrariDor {

    /// <summary>
    /// Builds the new name of a renamed file from a brace pattern and the original path.
    /// </summary>
    class rename {

        /// <summary>
        /// Returns only a name with no folder part; autoNum is used only by the "#" tokens.
        /// </summary>
        public static string renameFile(string fileFullPath, string format, int autoNum) {
            string outStr = "";
            // The clock is read once, so every date token in one name comes from the same moment.
            DateTime now = DateTime.Now;
            // Splitting on both braces and dropping empty pieces makes literal text its own
            // segment, e.g. "{dir}_{###}" gives "dir", "_", "###". A literal segment spelled
            // exactly like a token is also expanded.
            string[] segList = format.Split(new char[] { '{', '}' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string seg in segList) {
                switch (seg) {
                    case "dir":
                        outStr += lastDirFile(fileFullPath, 2);
                        break;
                    case "fullDate":
                        outStr += now.ToString("yyyyMMddHHmmssfff");
                        break;
                    case "year":
                        outStr += now.ToString("yyyy");
                        break;
                    case "month":
                        outStr += now.ToString("MM");
                        break;
                    case "day":
                        outStr += now.ToString("dd");
                        break;
                    case "hour":
                        outStr += now.ToString("HH");
                        break;
                    case "minute":
                        outStr += now.ToString("mm");
                        break;
                    case "second":
                        outStr += now.ToString("ss");
                        break;
                    case "millisecond":
                        outStr += now.ToString("fff");
                        break;
                    case "oriName":
                        // Only the text after the last dot is cut off, so "a.b.txt" gives "a.b".
                        string oriName = lastDirFile(fileFullPath, 1);
                        int nameDot = oriName.LastIndexOf('.');
                        outStr += nameDot >= 0 ? oriName.Substring(0, nameDot) : oriName;
                        break;
                    case "#":
                        // The hash count sets a minimum width, not a maximum: 7 with "###" gives
                        // "007", and 12345 with "###" gives "12345".
                        outStr += autoNum.ToString("0");
                        break;
                    case "##":
                        outStr += autoNum.ToString("00");
                        break;
                    case "###":
                        outStr += autoNum.ToString("000");
                        break;
                    case "####":
                        outStr += autoNum.ToString("0000");
                        break;
                    case "#####":
                        outStr += autoNum.ToString("00000");
                        break;
                    case "######":
                        outStr += autoNum.ToString("000000");
                        break;
                    case "#######":
                        outStr += autoNum.ToString("0000000");
                        break;
                    case "########":
                        outStr += autoNum.ToString("00000000");
                        break;
                    case "#########":
                        outStr += autoNum.ToString("000000000");
                        break;
                    default:
                        outStr += seg;
                        break;
                }

            }
            // The extension is added after the whole pattern, so the pattern itself should not
            // contain one.
            string fileName = lastDirFile(fileFullPath, 1);
            // Takes the text after the last dot of the original file name. A name with no dot
            // keeps no extension, e.g. "readme" gives "x".
            if (fileName.Contains(".")) outStr = outStr + "." + fileName.Substring(fileName.LastIndexOf('.') + 1);
            return outStr;
        }

        public static string lastDirFile(string fileFullPath, int level) {
            // Empty pieces are dropped, so a trailing or doubled separator does not shift which
            // segment counts as level 1.
            string[] segment = fileFullPath.Split(new char[] { '\\', System.IO.Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            // Level 1 is the last separator-separated segment (the file name), level 2 its parent
            // folder; a path with fewer segments throws IndexOutOfRangeException.
            return segment[segment.Length - level];
        }


    }
}
