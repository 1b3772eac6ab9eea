/*
 * Static helpers that write stack traces, test whether a key is present in a NameValueCollection,
 * and compare collections and dictionaries by content. The EqualsSupport overloads that take
 * Object check the target's type and forward to the typed overload, returning false when the type
 * does not match. Sequence comparison enumerates a Stack through ReverseStack, so a Stack is
 * walked in push order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Collections.Specialized;

public class SupportClass
{
    public static void WriteStackTrace(Exception throwable, TextWriter stream)
    {
        // A null StackTrace, as on an exception that was never thrown, writes nothing. The writer
        // is flushed either way.
        stream.Write(throwable.StackTrace);
        stream.Flush();
    }

    /// <summary>
    /// Returns false for a null collection. Otherwise it matches key against AllKeys with
    /// Array.IndexOf, which uses default string equality and is therefore case-sensitive.
    /// </summary>
    public static bool ContainsKeySupport(NameValueCollection collection, string key)
    {
        bool containsKey = false;

        if (collection != null)
        {
            string[] keys = collection.AllKeys;
            containsKey = (Array.IndexOf(keys, key) == -1 ? false : true);
        }

        return containsKey;
    }

    public class EqualsSupport
    {
        /// <summary>
        /// Compares two collections implementing the Collection interface.
        /// It will lock the collection until the all elements are compared in order to ensure integrity
        /// </summary>
        /// <param name="source">One of the collections to be compared.</param>
        /// <param name="target">Another collection to be compared.</param>
        /// <returns>True if the
        /// <i>Equals</i> method is applicable for the objects contained in the Collection.
        /// </returns>
        public static bool Equals(ICollection source, ICollection target)
        {
            // Starts true and is only ever cleared, so each check below can set the result to
            // false without returning early.
            bool equals = true; //Control how the method ends

            // Both sides must agree on whether they implement the type named
            // SupportClass+SetSupport. If one does and the other does not, the result is false.
            ArrayList sourceInterfaces = new ArrayList(source.GetType().GetInterfaces());
            ArrayList targetInterfaces = new ArrayList(target.GetType().GetInterfaces());

            //Sets interface
            if (sourceInterfaces.Contains(Type.GetType("SupportClass+SetSupport")))
            {
                if (!targetInterfaces.Contains(Type.GetType("SupportClass+SetSupport")))
                    equals = false;
            }
            else
            {
                if (targetInterfaces.Contains(Type.GetType("SupportClass+SetSupport")))
                    equals = false;
            }

            //Count matching
            if (equals)
            {
                IEnumerator sourceE = ReverseStack(source);
                IEnumerator targetE = ReverseStack(target);

                //absolute matching
                {
                    // The counts must match, and then elements are compared pairwise in
                    // enumeration order. ArrayLists {1,2} and {1,2} are equal, while {1,2} and
                    // {2,1} are not. The loop keeps running after a mismatch until either side
                    // ends, and a null element in source throws NullReferenceException.
                    if (source.Count != target.Count)
                        equals = false;
                    while (sourceE.MoveNext() && targetE.MoveNext())
                    {
                        if (!sourceE.Current.Equals(targetE.Current))
                            equals = false;
                    }
                }
            }
            return equals;
        }

        /// <summary>
        /// Compares two collections implementing the Collection interface.
        /// It will lock the collection until the all elements are compared in order to ensure integrity
        /// </summary>
        /// <param name="source">One of the collections to be compared.</param>
        /// <param name="target">Another collection to be compared.</param>
        /// <returns>True if the
        /// <i>Equals</i> method is applicable for the objects contained in the Collection.
        /// </returns>
        public static bool Equals(ICollection source, Object target)
        {
            // Targets that are not collections, including null, give false.
            if (target is ICollection)
                return Equals(source, (ICollection)target);
            else
                return false;
        }

        public static bool Equals(IDictionaryEnumerator source, Object target)
        {
            if (target is IDictionaryEnumerator)
                return Equals(source, (IDictionaryEnumerator)target);
            else
                return false;
        }

        public static bool Equals(IDictionary source, Object target)
        {
            if (target is IDictionary)
                return Equals(source, (IDictionary)target);
            else
                return false;
        }

        /// <summary>
        /// Returns false at the first position where the key or the value differs. It returns true
        /// when every position matches until either enumerator runs out.
        /// </summary>
        public static bool Equals(IDictionaryEnumerator source, IDictionaryEnumerator target)
        {
            while (source.MoveNext() && target.MoveNext())
            {
                if (!(source.Key.Equals(target.Key) && source.Value.Equals(target.Value)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Only an exact Stack, not a subclass, is reversed. Pushing 1, 2, 3 enumerates 3, 2, 1,
        /// and the reversed copy yields 1, 2, 3. Other collections return their own enumerator.
        /// </summary>
        public static IEnumerator ReverseStack(ICollection collection)
        {
            //If it is a stack is neccesary return the IEnumerator in reverse order
            if (collection.GetType() == typeof(System.Collections.Stack))
            {
                ArrayList array = new ArrayList(collection);
                array.Reverse();
                return array.GetEnumerator();
            }
            else
                return collection.GetEnumerator();
        }

        /// <summary>
        /// Compares two collections implementing the Collection interface.
        /// It will lock the collection until the all elements are compared in order to ensure integrity
        /// </summary>
        /// <param name="source">One of the collections to be compared.</param>
        /// <param name="target">Another collection to be compared.</param>
        /// <returns>True if the
        /// <i>Equals</i> method is applicable for the objects contained in the Collection.
        /// </returns>
        public static bool Equals(IDictionary source, IDictionary target)
        {
            // The target is copied, so removing matched keys leaves the caller's dictionary
            // unchanged.
            Hashtable targetAux = new Hashtable(target);

            if (source.Count == targetAux.Count)
            {
                //Iterate and compare all entries
                {
                    IEnumerator sourceE = source.Keys.GetEnumerator();

                    // Keys and their values are compared, so {a:1, b:2} does not equal {a:9,
                    // b:8}. Each source key that is found with an equal value is removed from the
                    // copy, and any missing key or differing value returns false at once.
                    while (sourceE.MoveNext())
                    {
                        if (targetAux.Contains(sourceE.Current) && Object.Equals(source[sourceE.Current], targetAux[sourceE.Current]))
                            targetAux.Remove(sourceE.Current);
                        else
                            return false;
                    }
                }
            }
            else
                return false;

            // With equal counts and every source key removed, the copy is always empty when this
            // line is reached.
            if (targetAux.Count == 0)
                return true;
            else
                return false;
        }
    }
}
