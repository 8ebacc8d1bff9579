using System;

namespace BrariDor {

    /// <summary>
    /// Builds a thumbnail file name from a brace pattern and the original path.
    /// </summary>
    class rename {

        public static string renameFile(string fileFullPath, string format, int autoNum) {
            string outStr = "";
            string pattern = format;
            // Splitting on both braces treats literal text and placeholders alike, so a bare
            // "year" outside braces is still replaced; empty pieces from "}{" are dropped.
            string[] segList = pattern.Split(new char[] { '{', '}' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string seg in segList) {
                switch (seg) {
                    case "dir":
                        outStr += lastDirFile(fileFullPath, 2);
                        break;
                    case "fullDate":
                        // DateTime.Now is read again for each placeholder, so parts taken across a
                        // second or day boundary may disagree.
                        outStr += DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        break;
                    case "year":
                        outStr += DateTime.Now.ToString("yyyy");
                        break;
                    case "month":
                        outStr += DateTime.Now.ToString("MM");
                        break;
                    case "day":
                        outStr += DateTime.Now.ToString("dd");
                        break;
                    case "hour":
                        outStr += DateTime.Now.ToString("HH");
                        break;
                    case "minute":
                        outStr += DateTime.Now.ToString("mm");
                        break;
                    case "second":
                        outStr += DateTime.Now.ToString("ss");
                        break;
                    case "millisecond":
                        outStr += DateTime.Now.ToString("fff");
                        break;
                    case "oriName":
                        string oriName = lastDirFile(fileFullPath, 1);
                        // Only the last dot is removed, so "a.b.jpg" yields "a.b".
                        int nameDot = oriName.LastIndexOf('.');
                        outStr += nameDot >= 0 ? oriName.Substring(0, nameDot) : oriName;
                        break;
                    case "#":
                        // A wider number is never cut: "##" with 123 gives "123", with 7 gives
                        // "07".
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
            string fileName = lastDirFile(fileFullPath, 1);
            // Takes the text after the last dot of the original file name. With no dot,
            // LastIndexOf returns -1, so the whole name becomes the extension, e.g. "readme" gives
            // "x.readme".
            outStr = outStr + "." + fileName.Substring(fileName.LastIndexOf('.') + 1);
            return outStr;
        }

        public static string lastDirFile(string fileFullPath, int level) {
            string[] segment = fileFullPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            // Level 1 is the last backslash-separated segment (the file name), level 2 its parent
            // folder; a path with fewer segments throws IndexOutOfRangeException.
            string outFileName = segment[segment.Length - level].ToString();
            return outFileName;
        }


    }
}
