/*
 * Declares a set of image colour-adjustment settings: colour and gray matrices, threshold, gamma,
 * colour key, output channel and colour profile, no-op, remap tables and wrap mode. Most settings
 * come as Set and Clear pairs, each with one overload that takes a ColorAdjustType and one that
 * does not.
 */
using System;
using System.Drawing;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IImageAttributes
    {
        void Dispose();
        object Clone();
        void SetColorMatrix(IColorMatrix newColorMatrix);
        void SetColorMatrix(IColorMatrix newColorMatrix, ColorMatrixFlag flags);
        void SetColorMatrix(IColorMatrix newColorMatrix, ColorMatrixFlag mode, ColorAdjustType type);
        void ClearColorMatrix();
        void ClearColorMatrix(ColorAdjustType type);
        /// <summary>
        /// SetColorMatrices takes a separate grayMatrix alongside the main matrix, with the same
        /// flag and adjust-type overloads as SetColorMatrix.
        /// </summary>
        void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix);
        void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix, ColorMatrixFlag flags);
        void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix, ColorMatrixFlag mode, ColorAdjustType type);
        void SetThreshold(float threshold);
        void SetThreshold(float threshold, ColorAdjustType type);
        void ClearThreshold();
        void ClearThreshold(ColorAdjustType type);
        void SetGamma(float gamma);
        void SetGamma(float gamma, ColorAdjustType type);
        void ClearGamma();
        void ClearGamma(ColorAdjustType type);
        void SetNoOp();
        void SetNoOp(ColorAdjustType type);
        void ClearNoOp();
        void ClearNoOp(ColorAdjustType type);
        void SetColorKey(IColor colorLow, IColor colorHigh);
        void SetColorKey(IColor colorLow, IColor colorHigh, ColorAdjustType type);
        void ClearColorKey();
        void ClearColorKey(ColorAdjustType type);
        void SetOutputChannel(ColorChannelFlag flags);
        void SetOutputChannel(ColorChannelFlag flags, ColorAdjustType type);
        void ClearOutputChannel();
        void ClearOutputChannel(ColorAdjustType type);
        void SetOutputChannelColorProfile(string colorProfileFilename);
        void SetOutputChannelColorProfile(string colorProfileFilename, ColorAdjustType type);
        void ClearOutputChannelColorProfile();
        void ClearOutputChannelColorProfile(ColorAdjustType type);
        void ClearRemapTable();
        void ClearRemapTable(ColorAdjustType type);
        void ClearBrushRemapTable();
        void SetWrapMode(WrapMode mode);
        /// <summary>
        /// SetWrapMode takes a System.Drawing Color rather than the IColor used by SetColorKey, so
        /// callers need the framework colour type here.
        /// </summary>
        void SetWrapMode(WrapMode mode, Color color);
        void SetWrapMode(WrapMode mode, Color color, bool clamp);
        /// <summary>
        /// GetAdjustedPalette returns void, so any adjusted result can reach the caller only
        /// through the IColorPalette passed in.
        /// </summary>
        void GetAdjustedPalette(IColorPalette palette, ColorAdjustType type);
        /// <summary>
        /// GetType, Equals, ToString and GetHashCode are declared here, yet any implementing class
        /// already satisfies them through the public members it inherits from object.
        /// </summary>
        new Type GetType();
        string ToString();
        new bool Equals(object obj);
        int GetHashCode();
    }
}
