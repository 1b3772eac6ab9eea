/*
 * Five reserved code-string names and a check for them. ContainsCodeStringConstants compares the
 * input with each name, ignoring case: masklist gives true, MaskList2 gives false, and null or
 * empty input returns false before any comparison.
 */
using System;
using System.Collections.Generic;

namespace OTConst
{
    public static class CodeStringConstants
    {
        public static readonly String EventLetter = "EventLetter";
        public static readonly String MaskList = "MaskList";
        public static readonly String UserVarList = "UserVarList";
        public static readonly String SysVarList = "SysVarList";
        public static readonly string Loops = "Loops";

        public static bool ContainsCodeStringConstants(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return false;
            }

            // The list is rebuilt on every call; a new name needs both a field and an Add here, or
            // the check will not see it.
            List<String> list = new List<String>();
            list.Add(EventLetter);
            list.Add(MaskList);
            list.Add(UserVarList);
            list.Add(SysVarList);
            list.Add(Loops);

            foreach ( String item in list)
            {
                if (inputString.Equals(item, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
