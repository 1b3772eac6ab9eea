/*
 * One public variable of a PVT file (written from its callers, PublicVarManager and the log
 * wizard's steps): its name as read from the file, its code and whether the user chose it.
 */
using System;

namespace CommissioningPCO.LogEditor
{
    public class PublicVariableData
    {
        public byte[] VARPUB_NOME;
        /// <summary>The variable's code: its type in the top 3 bits, its index in the other 13.</summary>
        public UInt16 CODICE;
        public string VARPUB_STRINGA;
        public bool SELECTED;

        public PublicVariableData(byte[] name, UInt16 code, string text)
        {
            VARPUB_NOME = name;
            CODICE = code;
            VARPUB_STRINGA = text;
        }
    }
}
