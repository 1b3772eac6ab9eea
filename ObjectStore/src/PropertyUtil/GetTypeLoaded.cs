/*
 * Resolves a type name to its Type and the Assembly that defines it. It tries Type.GetType first,
 * then asks every assembly loaded in the current AppDomain in turn, and the first match wins.
 * Found results are kept in a static dictionary keyed by the exact name string, so case or
 * spelling variants are cached separately.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ObjectStore.PropertyUtil
{
    public static class GetTypeLoaded
    {
        public struct DefTypeAssebly
        {
            public Assembly AssemblyValue;
            public Type TypeValue;
        }


        static Dictionary<string, DefTypeAssebly> listType = null;

        public static DefTypeAssebly GetDefTypeAssebly(string type)
        {
            DefTypeAssebly dtAss = new DefTypeAssebly();
            dtAss.TypeValue = null;

            if (string.IsNullOrEmpty(type))
                return dtAss;

            // The cache is created lazily on the first non-empty call, so only later calls can be
            // answered from it.
            if(listType==null)
                listType=new Dictionary<string, DefTypeAssebly>();
            else
                if (listType.ContainsKey(type))
                    return listType[type];

            Type tp= Type.GetType(type);
            Assembly ass= tp!=null ? tp.Assembly : null;

            if(tp==null)
            {
                Assembly[] asses=AppDomain.CurrentDomain.GetAssemblies();
                for(int iX=0;iX<asses.Length;iX++)
                {
                    Assembly asloc=asses[iX];
                    tp=asloc.GetType(type,false);
                    if(tp!=null)
                    {
                        ass = asloc;
                        break;
                    }
                }
            }

            dtAss.AssemblyValue = ass;
            dtAss.TypeValue = tp;

            // Only found types are cached, so an unknown name repeats the full assembly scan on
            // every call.
            if (tp != null && !listType.ContainsKey(type))
            {
                listType.Add(type, dtAss);
            }

            return dtAss;
        }


    }
}
