using System;
using System.Collections;
using System.Collections.Generic;

namespace ObjectStore.sets
{
    /// <summary>
    /// This set is based upon a dictionary of which the two primary
    /// operations are the union (⋃) and intersection (⋂) operations.
    /// 
    /// A set operates over a domain of data, <code>T</code>, and specifies
    /// a value at each element within it, <code>V</code>.  In only a slight
    /// deviation from the mathematical set theory, this library subtracts
    /// in addition to the common set operations.
    /// </summary>
    /// <example>
    /// Take the <code>Set&lt;char, bool&gt;</code>, it uses the alphabet as
    /// its domain and determines if a given element of that union is present.
    /// </example>
    public class Set<T,V> : Dictionary<T,V>
    {
        #region Constructors

        /// <summary>
        /// Creates a new, empty set to operate over a specific union and
        /// its range of possibilities
        /// </summary>
        public Set() : base() { }

        /// <summary>
        /// Generates a new set to operate over the union and its
        /// range of possibilities from a given native set
        /// </summary>
        /// <param name="otherSet">The existing set to generate from</param>
        public Set(Set<T,V> otherSet) : base(otherSet) { }

        /// <summary>
        /// Generates a new set to operate over a union and its range
        /// of possibilities as well as generating the data in it
        /// from a given table
        /// </summary>
        /// <param name="otherTable">The table to generate this from</param>
        public Set(IDictionary<T,V> otherTable) : base(otherTable) { }

        /// <summary>
        /// Allocates the starting data for a set's union and range
        /// of possibilities
        /// </summary>
        /// <param name="capacity">The initial dimentions of the set</param>
        public Set(int capacity) : base(capacity) { }

        /// <summary>
        /// Generates a new set from a given comparer scheme
        /// </summary>
        /// <param name="iComparer">The comparer to use on the fly</param>
        public Set(IEqualityComparer<T> iComparer) : base(iComparer) { }

        /// <summary>
        /// Generates a new set from a given set and an on the fly comparer
        /// </summary>
        /// <param name="otherSet">The set to duplicate from</param>
        /// <param name="iComparer">The comparer to use</param>
        public Set(Set<T,V> otherSet, IEqualityComparer<T> iComparer) : base(otherSet, iComparer) { }

        /// <summary>
        /// Generates a new set by allocating data at a given starting point
        /// and comparing that data using an on the fly algorithm
        /// </summary>
        /// <param name="capacity">Starting point of the set's union</param>
        /// <param name="iComparer">The algorithm to compare with</param>
        public Set(int capacity, IEqualityComparer<T> iComparer) : base(capacity, iComparer) { }

        /// <summary>
        /// Generates a new set starting from a given table with the
        /// result obtained while performing the intersection
        /// </summary>
        /// <param name="iTable">The table to generate from</param>
        /// <param name="iComparer">The comparison algorithm to use</param>
        public Set(IDictionary<T, V> iTable, IEqualityComparer<T> iComparer) : base(iTable, iComparer) { }

        #endregion

        #region Adders
        /// <summary>
        /// Adds an entry to the collection of entries so that the intersection and
        /// union can be determined
        /// </summary>
        /// <param name="key">The key to determine the existance of a member in the union or intersection</param>
        /// <param name="entry">This is added to ensure that this can be used as a dictionary</param>
        public void Add(T key, V entry)
        {
            base.Add(key, entry);
        }
        #endregion

        #region "Union" & "Intersection" Methods and Operators
        /// <summary>
        /// Computes the union (⋃) from <code>set1</code> to <code>set2</code>
        /// </summary>
        /// <param name="iterSet">The initial set to iterate through to generate the union</param>
        /// <param name="containsSet">The set to check conditional statements against</param>
        /// <param name="startingSet">The set to transform into the union</param>
        /// <returns>The union of the two sets</returns>
        private static Set<T,V> Generate(Set<T,V> iterSet, Set<T, V> containsSet, Set<T, V> startingSet, Boolean containment)
        {
            // Prepare for the generation of the set
            Set<T,V> retval = startingSet == null ? new Set<T,V>(iterSet.Comparer) : startingSet;

            // Iterate through the initial collection to generate the union
            foreach (T key in iterSet.Keys)
            {
                // Ensure that the user expectations are met depending on whether we are taking a containment comparison
                // or using a difference
                if (!(containment ^ containsSet.ContainsKey(key)))
                {
                    retval.Add(key, containment ? containsSet[key] : iterSet[key]);
                }
            }

            // Return the final union or intersection
            return retval;
        }

        /// <summary>
        /// Returns the union from <code>set1</code> to <code>set2</code>
        /// </summary>
        /// <param name="set1">Union provider set</param>
        /// <param name="set2">Union continuation set</param>
        /// <returns>The union of the two sets</returns>
        public static Set<T,V> operator| (Set<T,V> set1, Set<T,V> set2)
        {
            Set<T,V> retval = new Set<T,V>(set1, set1.Comparer);
            return Generate(set2, retval, retval, false);
        }

        /// <summary>
        /// Performs the union operation on two sets
        /// </summary>
        /// <param name="otherSet">The set to add with this one</param>
        /// <returns>The union of this set and <code>otherSet</code></returns>
        public Set<T,V> Union(Set<T,V> otherSet)
        {
            return this | otherSet;
        }
        #endregion

        #region Intersect Methods and Operators

        /// <summary>
        /// Returns the intersection from <code>set1</code> to <code>set2</code>
        /// </summary>
        /// <param name="set1">Intersection provider set</param>
        /// <param name="set2">Intersection continuation set</param>
        /// <returns>The intersection of the two sets</returns>
        public static Set<T,V> operator& (Set<T,V> set1, Set<T,V> set2)
        {
            // Implement the shortcut intersection
            return Generate(
                set1.Count > set2.Count ? set2 : set1,
                set1.Count > set2.Count ? set1 : set2,
                null, true
                );
        }

        /// <summary>
        /// Performs the intersection operation on two sets
        /// </summary>
        /// <param name="otherSet">The set to add with this one</param>
        /// <returns>The intersection of this set and <code>otherSet</code></returns>
        public Set<T,V> Intersection(Set<T,V> otherSet)
        {
            return this & otherSet;
        }
        #endregion

        #region ExclusiveOr Methods and Operators

        /// <summary>
        /// Returns the exclusive or from <code>set1</code> to <code>set2</code>
        /// </summary>
        /// <param name="set1">Exclusive or from set provider set</param>
        /// <param name="set2">Exclusive or from set continuation set</param>
        /// <returns>The exclusive or of the first set onto the second</returns>
        public static Set<T, V> operator^(Set<T, V> set1, Set<T, V> set2)
        {
            // Perform an intersection pass, we need to use the latter set as the
            // target, for our optimization is that we want to include all elements
            // from the latter set !1and! not their intersections with the provider.
            return Generate(
                set2, set1, Generate(set1, set2, null, false), false
                );
        }

        /// <summary>
        /// Performs the exclusive or operation between two sets
        /// </summary>
        /// <param name="otherSet">The set to perform xor between</param>
        /// <returns>The exclusive or of the two sets</returns>
        public Set<T, V> ExclusiveOr(Set<T, V> otherSet)
        {
            return this ^ otherSet;
        }
        #endregion

        #region Difference Methods and Operators

        /// <summary>
        /// Returns the difference of <code>set1</code> from <code>set2</code>
        /// </summary>
        /// <param name="set1">The provider set</param>
        /// <param name="set2">The subtraction set</param>
        /// <returns>The difference of the two sets</returns>
        public static Set<T, V> operator-(Set<T, V> set1, Set<T, V> set2)
        {
            // Simply generate an intersection set with the containment variable false
            return Generate(set1, set2, null, false);
        }

        /// <summary>
        /// Performs the difference operation of the calling set with another set
        /// </summary>
        /// <param name="otherSet">The set to perform the difference from the calling set</param>
        /// <returns>The difference from the calling set of the other set</returns>
        public Set<T, V> Difference(Set<T, V> otherSet)
        {
            return this - otherSet;
        }
        #endregion
    }
}
