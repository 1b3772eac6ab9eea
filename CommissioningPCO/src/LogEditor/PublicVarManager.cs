/*
 * Loads the public variables listed in a PVT file through ReadPVTDllWrapper into a dictionary
 * keyed by variable code, and keeps the application name that the file reports. Loading happens at
 * construction or on a later Init call. Lookups then read the stored dictionary, which stays null
 * if no path was ever given.
 */
using System;
using System.Collections.Generic;
using logEditor_middlelevel;
using static LogicPCO.Config;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using CommissioningCommon;

namespace CommissioningPCO.LogEditor
{
    public class PublicVarManager
    {
        private Dictionary<ushort, PublicVariableData> publicVarList;
        private string applicationName;

        public PublicVarManager(string filePVTPath)
        {
            Init(filePVTPath);
        }

        public void Init(string FilePVTPath)
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "PublicVarManager.Init", null);
            String sPVTFilePath = "";

            sPVTFilePath = FilePVTPath;
            // A null path leaves the previous list and name in place; on the first call the list
            // stays null.
            if (sPVTFilePath != null)
            {
                publicVarList = LoadPublicVarList(sPVTFilePath, ref applicationName);
            }
        }
 
        private Dictionary<ushort, PublicVariableData> LoadPublicVarList(String PVTFile, ref String app_name)
        {
            // The field is assigned here as well as by the caller, so it is already an empty
            // dictionary if OpenFilePVT throws.
            publicVarList = new Dictionary<ushort, PublicVariableData>();
            UInt32 key = 0;
            ushort read_mode = 1;
            ushort flag = 0;
            UInt16 var_code = 0;

            Util.LogIt(Util.LogLevel.MediumLevel, "PublicVarManager.LoadPublicVarList", null);
            ReadPVTDllWrapper.OpenFilePVT(PVTFile, ref key, ref app_name);
            String str;
            byte[] VARNAME = new byte[40];

            // A zero key means no file was opened, so the empty dictionary is returned and
            // Free_List is not called.
            if (key > 0)
            {
                ReadPVTDllWrapper.GetListLog(read_mode, ref flag, ref VARNAME, ref var_code);
                str = "";
                // Builds the name by casting each byte up to the first zero to a char, mapping
                // bytes one-to-one onto code points 0–255. A full 40 bytes with no zero gives a
                // 40-character name.
                for (int i = 0; i < 40; i++)
                {
                    if (VARNAME[i] == 0)
                        break;
                    str += (char)VARNAME[i];
                }
                // The first call passes read mode 1 and every later call passes 0.
                read_mode = 0;

                PublicVariableData pvd = new PublicVariableData(VARNAME, var_code, str);
                publicVarList.Add(var_code, pvd);
                try
                {

                    // Runs until the wrapper sets flag to 1. If the first call already set it,
                    // only one entry is stored.
                    while (flag != 1)
                    {
                        VARNAME = new byte[40];
                        ReadPVTDllWrapper.GetListLog(read_mode, ref flag, ref VARNAME, ref var_code);
                        str = "";

                        for (int i = 0; i < 40; i++)
                        {
                            if (VARNAME[i] == 0)
                                break;
                            str += (char)VARNAME[i];
                        }

                        pvd = new PublicVariableData(VARNAME, var_code, str);
                        // Dictionary.Add throws on a repeated var_code, which lands in the catch
                        // below and ends reading with the entries gathered so far.
                        publicVarList.Add(var_code, pvd);
                    }
                }
                catch (Exception ex)
                {
                    //if PVT file was not yet created or an entry cannot be read, keep the entries read so far
                    Util.LogIt(Util.LogLevel.MediumLevel, "PublicVarManager.LoadPublicVarList: " + ex.Message, null);
                }
                ReadPVTDllWrapper.Free_List();
            }
            return publicVarList;
        }

        public Dictionary<ushort, PublicVariableData> GetPublicVariables()
        {
            return publicVarList;
        }

        public PublicVariableData GetVarData(ushort codice)
        {
            // Returns null both when nothing was loaded and when the code is absent.
            if (publicVarList != null && publicVarList.ContainsKey(codice))
                return publicVarList[codice];
            else
                return null;
        }
 
        public String GetApplicationName()
        {
            return applicationName;
        }
    }
}
