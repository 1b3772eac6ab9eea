/*
 * Exposes a five-by-five grid of single-precision values in two ways: twenty-five named
 * properties, Matrix00 through Matrix44, whose two digits each run from 0 to 4, and an indexer
 * taking a row and a column. The interface fixes no bounds for the indexer arguments, so range
 * checks are left to the implementation. Equals is restated from Object, so any implementing class
 * satisfies it through inheritance.
 */
using System;
using System.Drawing.Imaging;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// class ColorMatrix
    /// </summary>
    public interface IColorMatrix
    {
        System.Single Matrix00 { get; set; }

        System.Single Matrix01 { get; set; }

        System.Single Matrix02 { get; set; }

        System.Single Matrix03 { get; set; }

        System.Single Matrix04 { get; set; }

        System.Single Matrix10 { get; set; }

        System.Single Matrix11 { get; set; }

        System.Single Matrix12 { get; set; }

        System.Single Matrix13 { get; set; }

        System.Single Matrix14 { get; set; }

        System.Single Matrix20 { get; set; }

        System.Single Matrix21 { get; set; }

        System.Single Matrix22 { get; set; }

        System.Single Matrix23 { get; set; }

        System.Single Matrix24 { get; set; }

        System.Single Matrix30 { get; set; }

        System.Single Matrix31 { get; set; }

        System.Single Matrix32 { get; set; }

        System.Single Matrix33 { get; set; }

        System.Single Matrix34 { get; set; }

        System.Single Matrix40 { get; set; }

        System.Single Matrix41 { get; set; }

        System.Single Matrix42 { get; set; }

        System.Single Matrix43 { get; set; }

        System.Single Matrix44 { get; set; }

        System.Single this[System.Int32 row, System.Int32 column] { get; set; }

        Boolean Equals(Object obj);
    }
}
