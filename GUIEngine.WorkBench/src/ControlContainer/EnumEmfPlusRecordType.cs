/*
 * Converts record-type values between the program's own EmfPlusRecordType enum and
 * System.Drawing.Imaging.EmfPlusRecordType, in both directions, one value per call.
 * W2I_EmfPlusRecordType takes the program's value and I2W_EmfPlusRecordType takes the library's.
 * Each is a single switch with one case per member, and the two list the same members in the same
 * order. Both start from WmfRecordBase, so any value without a case comes back as WmfRecordBase.
 * Every case except the SetVisibleClip/OffsetClip pair maps a member to the member of the same
 * name, so a member that has a case survives a trip through one method and back through the other
 * unchanged.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Holds only the two static conversion methods and no fields, so callers need no instance and
    /// nothing is kept between calls. It has no access modifier, so it is internal to its assembly.
    /// Within this namespace the unqualified EmfPlusRecordType is found in an enclosing namespace
    /// before the using directives are consulted, so it names the program's enum rather than the
    /// library's. That is why every library member here carries the full System.Drawing.Imaging
    /// prefix; dropping the prefix would silently turn a case into a match against the program's
    /// own enum.
    /// </summary>
    class EnumEmfPlusRecordType
    {
        /// <summary>
        /// 静的メソッド：EmfPlusRecordType型から、System.Drawing.Imaging
        /// のEmfPlusRecordType型に変換して返します。
        /// </summary>
        /// <param name="enumObj">EmfPlusRecordType型オブジェクトを指定します。</param>
        /// <returns>System.Drawing.Imaging.EmfPlusRecordType型を返します。</returns>
        public static System.Drawing.Imaging.EmfPlusRecordType W2I_EmfPlusRecordType
            (EmfPlusRecordType enumObj)
        {
            // Starting value and fallback in one. If enumObj matches no case, the default branch
            // leaves this untouched, so the result is WmfRecordBase. That covers an int cast to
            // the program's enum that names none of the members listed below, and any member the
            // list leaves out. Because a real WmfRecordBase input gives the same result, a caller
            // cannot tell a match from a miss by the return value alone.
            System.Drawing.Imaging.EmfPlusRecordType enumType
                                        = System.Drawing.Imaging.EmfPlusRecordType.WmfRecordBase;
            // Cases are compared by the underlying value of enumObj, and the assignment in each
            // case is chosen by name, not by number. A plain cast between the two enums would only
            // be correct if both enums used identical numbers for every member; this switch does
            // not depend on that. C# does not let control fall from one non-empty case into the
            // next, so every break is required. C# also rejects two case labels with the same
            // constant, so no two members listed here can share a value in the program's enum.
            switch (enumObj)
            {
                /////////////////////////////////////////////////////////////
                //制御コード群
                /////////////////////////////////////////////////////////////
                //ファイル識別
                case EmfPlusRecordType.WmfRecordBase:
                    // Produces the same member as the fallback assigned above, so removing this
                    // case would change no output. It does keep this list in step with the
                    // matching first case of I2W_EmfPlusRecordType, which makes it easier to
                    // compare the two switches line by line.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfRecordBase;
                    break;

                /////////////////////////////////////////////////////////////
                //グラフィックス管理・パラメート群
                //  - POINT,Int16,UInt16
                /////////////////////////////////////////////////////////////
                case EmfPlusRecordType.WmfSetBkColor:
                    // In the library, each Wmf member is WmfRecordBase combined bitwise with a
                    // per-record code. That places all of them in a range apart from the Emf and
                    // EMF+ members, so none of these labels can collide with a label in the later
                    // groups. The program's values may differ from these, because each case maps
                    // by name.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetBkColor;
                    break;
                case EmfPlusRecordType.WmfSetBkMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetBkMode;
                    break;
                // The Wmf and Emf families reuse many record names, such as WmfSetMapMode here and
                // EmfSetMapMode in the Emf group. They are different members with different
                // values, so each needs its own case. Merging a pair into one case would send
                // records of one family to the other family's library member.
                case EmfPlusRecordType.WmfSetMapMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetMapMode;
                    break;
                case EmfPlusRecordType.WmfSetROP2:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetROP2;
                    break;
                case EmfPlusRecordType.WmfSetRelAbs:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetRelAbs;
                    break;
                case EmfPlusRecordType.WmfSetPolyFillMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetPolyFillMode;
                    break;
                // WmfSetStretchBltMode sets how the stretching records further down
                // (WmfStretchBlt, WmfDibStretchBlt, WmfStretchDib) scale their pixels. This method
                // converts each of them separately and does not link a mode record to the blit
                // records that follow it.
                case EmfPlusRecordType.WmfSetStretchBltMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetStretchBltMode;
                    break;
                case EmfPlusRecordType.WmfSetTextCharExtra:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextCharExtra;
                    break;
                case EmfPlusRecordType.WmfSetTextColor:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextColor;
                    break;
                case EmfPlusRecordType.WmfSetTextJustification:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextJustification;
                    break;
                // The four origin and extent records for window and viewport, and the four
                // Offset/Scale variants that follow, are all independent cases. Each call sees one
                // value, so how these records combine in a metafile to form the mapping from
                // logical to device units plays no part here.
                case EmfPlusRecordType.WmfSetWindowOrg:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetWindowOrg;
                    break;
                case EmfPlusRecordType.WmfSetWindowExt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetWindowExt;
                    break;
                case EmfPlusRecordType.WmfSetViewportOrg:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetViewportOrg;
                    break;
                case EmfPlusRecordType.WmfSetViewportExt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetViewportExt;
                    break;
                case EmfPlusRecordType.WmfOffsetWindowOrg:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetWindowOrg;
                    break;
                case EmfPlusRecordType.WmfScaleWindowExt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfScaleWindowExt;
                    break;
                case EmfPlusRecordType.WmfOffsetViewportOrg:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetViewportOrg;
                    break;
                case EmfPlusRecordType.WmfScaleViewportExt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfScaleViewportExt;
                    break;
                // Cases follow the library's member order, not alphabetical order. Order never
                // changes which case is taken, because every label is a distinct constant and
                // exactly one can match a given value. A new case can therefore go anywhere in the
                // switch. Placing it beside its neighbours in the library order keeps the two
                // methods easy to compare.
                case EmfPlusRecordType.WmfLineTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfLineTo;
                    break;
                case EmfPlusRecordType.WmfMoveTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfMoveTo;
                    break;
                case EmfPlusRecordType.WmfExcludeClipRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfExcludeClipRect;
                    break;
                case EmfPlusRecordType.WmfIntersectClipRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfIntersectClipRect;
                    break;
                case EmfPlusRecordType.WmfEllipse:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfEllipse;
                    break;
                // WmfFloodFill and WmfExtFloodFill (later in this group) are separate records: the
                // Ext form also carries a fill type. They must keep separate cases, or one of them
                // would lose its identity on conversion.
                case EmfPlusRecordType.WmfFloodFill:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfFloodFill;
                    break;
                case EmfPlusRecordType.WmfRectangle:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfRectangle;
                    break;
                case EmfPlusRecordType.WmfRoundRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfRoundRect;
                    break;
                case EmfPlusRecordType.WmfPatBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPatBlt;
                    break;
                // WmfSaveDC and WmfRestoreDC are converted independently. The method keeps no
                // state, so it neither counts saves nor checks that each restore has an earlier
                // save; any such pairing must be handled by whatever walks the records.
                case EmfPlusRecordType.WmfSaveDC:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSaveDC;
                    break;
                case EmfPlusRecordType.WmfSetPixel:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetPixel;
                    break;
                case EmfPlusRecordType.WmfOffsetCilpRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetCilpRgn;
                    break;
                case EmfPlusRecordType.WmfTextOut:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfTextOut;
                    break;
                case EmfPlusRecordType.WmfPolygon:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPolygon;
                    break;
                case EmfPlusRecordType.WmfPolyline:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPolyline;
                    break;
                // Escape records hold device-specific payloads in a metafile. This method only
                // translates the type value and never reads or forwards any record contents, so
                // payload handling is unaffected by anything done here.
                case EmfPlusRecordType.WmfEscape:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfEscape;
                    break;
                case EmfPlusRecordType.WmfRestoreDC:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfRestoreDC;
                    break;
                // The four region records from here to WmfPaintRegion (fill, frame, invert, paint)
                // act on a region in different ways. Each maps only to its own library name;
                // swapping two assignments would still compile but would make every converted
                // record draw differently.
                case EmfPlusRecordType.WmfFillRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfFillRegion;
                    break;
                case EmfPlusRecordType.WmfFrameRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfFrameRegion;
                    break;
                case EmfPlusRecordType.WmfInvertRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfInvertRegion;
                    break;
                case EmfPlusRecordType.WmfPaintRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPaintRegion;
                    break;
                case EmfPlusRecordType.WmfSelectClipRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSelectClipRegion;
                    break;
                case EmfPlusRecordType.WmfSelectObject:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSelectObject;
                    break;
                case EmfPlusRecordType.WmfSetTextAlign:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextAlign;
                    break;
                case EmfPlusRecordType.WmfSetMapperFlags:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetMapperFlags;
                    break;
                // Each palette record (select, realize, animate, set entries, resize, and create
                // further down) has its own case. A palette member missing from this list would
                // not raise an error. It would fall to the default and come back as WmfRecordBase.
                case EmfPlusRecordType.WmfSelectPalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSelectPalette;
                    break;
                case EmfPlusRecordType.WmfRealizePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfRealizePalette;
                    break;
                case EmfPlusRecordType.WmfAnimatePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfAnimatePalette;
                    break;
                case EmfPlusRecordType.WmfSetPalEntries:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetPalEntries;
                    break;
                case EmfPlusRecordType.WmfPolyPolygon:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPolyPolygon;
                    break;
                case EmfPlusRecordType.WmfResizePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfResizePalette;
                    break;
                // WmfDibCreatePatternBrush and WmfCreatePatternBrush (after the blank line) are
                // distinct library members, one taking a device-independent bitmap. Similar names
                // across this switch never share a case.
                case EmfPlusRecordType.WmfDibCreatePatternBrush:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfDibCreatePatternBrush;
                    break;
                case EmfPlusRecordType.WmfExtFloodFill:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfExtFloodFill;
                    break;
                case EmfPlusRecordType.WmfSetLayout:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetLayout;
                    break;

                // This run, set off by a blank line, holds the Wmf create, delete, arc and blit
                // members. It is part of the same flat switch, so the separation is visual only
                // and has no effect on how a value is matched.
                case EmfPlusRecordType.WmfDeleteObject:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfDeleteObject;
                    break;
                case EmfPlusRecordType.WmfCreatePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePalette;
                    break;
                case EmfPlusRecordType.WmfCreatePatternBrush:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePatternBrush;
                    break;
                case EmfPlusRecordType.WmfCreatePenIndirect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePenIndirect;
                    break;
                case EmfPlusRecordType.WmfCreateFontIndirect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreateFontIndirect;
                    break;
                case EmfPlusRecordType.WmfCreateBrushIndirect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreateBrushIndirect;
                    break;
                case EmfPlusRecordType.WmfCreateRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfCreateRegion;
                    break;
                case EmfPlusRecordType.WmfArc:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfArc;
                    break;
                case EmfPlusRecordType.WmfPie:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfPie;
                    break;
                case EmfPlusRecordType.WmfChord:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfChord;
                    break;
                // WmfBitBlt and WmfDibBitBlt, like WmfStretchBlt and WmfDibStretchBlt below,
                // differ in whether the source is a device-independent bitmap. They stay distinct
                // members on both sides of the conversion.
                case EmfPlusRecordType.WmfBitBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfBitBlt;
                    break;
                case EmfPlusRecordType.WmfDibBitBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfDibBitBlt;
                    break;
                case EmfPlusRecordType.WmfExtTextOut:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfExtTextOut;
                    break;
                case EmfPlusRecordType.WmfStretchBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfStretchBlt;
                    break;
                case EmfPlusRecordType.WmfDibStretchBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfDibStretchBlt;
                    break;
                case EmfPlusRecordType.WmfSetDibToDev:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfSetDibToDev;
                    break;
                // Last Wmf case. Every label after it in this switch belongs to the Emf or EMF+
                // families, whose library values lie outside the WmfRecordBase range.
                case EmfPlusRecordType.WmfStretchDib:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.WmfStretchDib;
                    break;

                /////////////////////////////////////////////////////////////
                //グラフィングモード群（描画ツール）
                //  - PointF,float
                /////////////////////////////////////////////////////////////
                case EmfPlusRecordType.EmfHeader:
                    // The library's Emf members are small integers. They run from EmfHeader, which
                    // shares its value with the library's EmfMin, to EmfCreateColorSpaceW, which
                    // shares its value with EmfMax. EmfHeader is the record type an enhanced
                    // metafile starts with.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfHeader;
                    break;
                // The drawing records from EmfPolyBezier to EmfPolyPolygon use 32-bit coordinates.
                // Their 16-bit counterparts carry a 16 suffix later in this group. The two sets
                // are separate members, and this conversion never folds one into the other.
                case EmfPlusRecordType.EmfPolyBezier:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezier;
                    break;
                case EmfPlusRecordType.EmfPolygon:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolygon;
                    break;
                case EmfPlusRecordType.EmfPolyline:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyline;
                    break;
                case EmfPlusRecordType.EmfPolyBezierTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezierTo;
                    break;
                case EmfPlusRecordType.EmfPolyLineTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyLineTo;
                    break;
                case EmfPlusRecordType.EmfPolyPolyline:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolyline;
                    break;
                case EmfPlusRecordType.EmfPolyPolygon:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolygon;
                    break;
                // The Ex-suffixed window, viewport and brush-origin setters are the Emf
                // counterparts of the Wmf origin and extent records above. Equal record names
                // across families never share a case, so each Ex member maps only to its own
                // library name.
                case EmfPlusRecordType.EmfSetWindowExtEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetWindowExtEx;
                    break;
                case EmfPlusRecordType.EmfSetWindowOrgEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetWindowOrgEx;
                    break;
                case EmfPlusRecordType.EmfSetViewportExtEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetViewportExtEx;
                    break;
                case EmfPlusRecordType.EmfSetViewportOrgEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetViewportOrgEx;
                    break;
                case EmfPlusRecordType.EmfSetBrushOrgEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetBrushOrgEx;
                    break;
                // EmfEof is the record type that ends an enhanced metafile. It sits here in
                // library order among the setup records, not at the end of the switch, which has
                // no effect on matching.
                case EmfPlusRecordType.EmfEof:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfEof;
                    break;
                // （1ドット描画）
                case EmfPlusRecordType.EmfSetPixelV:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetPixelV;
                    break;
                case EmfPlusRecordType.EmfSetMapperFlags:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetMapperFlags;
                    break;
                case EmfPlusRecordType.EmfSetMapMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetMapMode;
                    break;
                case EmfPlusRecordType.EmfSetBkMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetBkMode;
                    break;
                case EmfPlusRecordType.EmfSetPolyFillMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetPolyFillMode;
                    break;
                case EmfPlusRecordType.EmfSetROP2:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetROP2;
                    break;
                case EmfPlusRecordType.EmfSetStretchBltMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetStretchBltMode;
                    break;
                //（文字揃え）
                case EmfPlusRecordType.EmfSetTextAlign:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextAlign;
                    break;
                case EmfPlusRecordType.EmfSetColorAdjustment:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetColorAdjustment;
                    break;
                case EmfPlusRecordType.EmfSetTextColor:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextColor;
                    break;
                case EmfPlusRecordType.EmfSetBkColor:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetBkColor;
                    break;
                // EmfOffsetClipRgn is an Emf member and has nothing to do with the EMF+ OffsetClip
                // member that SetVisibleClip is mapped to near the end of this switch. Lookalike
                // names in different families never stand in for each other.
                case EmfPlusRecordType.EmfOffsetClipRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfOffsetClipRgn;
                    break;
                case EmfPlusRecordType.EmfMoveToEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfMoveToEx;
                    break;
                // EmfSetMetaRgn, EmfExcludeClipRect and EmfIntersectClipRect are the Emf clipping
                // records. Like the EMF+ clip members (ResetClip and the rest), they are matched
                // only by their own labels.
                case EmfPlusRecordType.EmfSetMetaRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetMetaRgn;
                    break;
                case EmfPlusRecordType.EmfExcludeClipRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExcludeClipRect;
                    break;
                case EmfPlusRecordType.EmfIntersectClipRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfIntersectClipRect;
                    break;
                case EmfPlusRecordType.EmfScaleViewportExtEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfScaleViewportExtEx;
                    break;
                case EmfPlusRecordType.EmfScaleWindowExtEx:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfScaleWindowExtEx;
                    break;
                case EmfPlusRecordType.EmfSaveDC:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSaveDC;
                    break;
                case EmfPlusRecordType.EmfRestoreDC:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfRestoreDC;
                    break;
                // EmfSetWorldTransform and EmfModifyWorldTransform are the Emf transform records.
                // The EMF+ transform members near the end (SetWorldTransform,
                // MultiplyWorldTransform and others) are different values with their own cases.
                // Only the EMF+ SetWorldTransform drops the Emf prefix.
                case EmfPlusRecordType.EmfSetWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetWorldTransform;
                    break;
                case EmfPlusRecordType.EmfModifyWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfModifyWorldTransform;
                    break;
                case EmfPlusRecordType.EmfSelectObject:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSelectObject;
                    break;
                // EmfCreatePen and EmfExtCreatePen (listed much later) are distinct record types,
                // as are EmfCreateBrushIndirect and the other brush creators. Each maps only to
                // its own library name, so a caller always gets back the exact variant that was
                // passed in.
                case EmfPlusRecordType.EmfCreatePen:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreatePen;
                    break;
                case EmfPlusRecordType.EmfCreateBrushIndirect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreateBrushIndirect;
                    break;
                case EmfPlusRecordType.EmfDeleteObject:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfDeleteObject;
                    break;
                // EmfAngleArc, EmfRoundArc, EmfChord and EmfPie are separate arc-style members,
                // and EmfArcTo and EmfSetArcDirection follow later. Nothing here groups them; each
                // is one case with one assignment.
                case EmfPlusRecordType.EmfAngleArc:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfAngleArc;
                    break;
                case EmfPlusRecordType.EmfEllipse:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfEllipse;
                    break;
                case EmfPlusRecordType.EmfRectangle:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfRectangle;
                    break;
                case EmfPlusRecordType.EmfRoundRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfRoundRect;
                    break;
                case EmfPlusRecordType.EmfRoundArc:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfRoundArc;
                    break;
                case EmfPlusRecordType.EmfChord:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfChord;
                    break;
                case EmfPlusRecordType.EmfPie:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPie;
                    break;
                case EmfPlusRecordType.EmfSelectPalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSelectPalette;
                    break;
                case EmfPlusRecordType.EmfCreatePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreatePalette;
                    break;
                case EmfPlusRecordType.EmfSetPaletteEntries:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetPaletteEntries;
                    break;
                case EmfPlusRecordType.EmfResizePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfResizePalette;
                    break;
                case EmfPlusRecordType.EmfRealizePalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfRealizePalette;
                    break;
                //（シェード）
                case EmfPlusRecordType.EmfExtFloodFill:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtFloodFill;
                    break;
                case EmfPlusRecordType.EmfLineTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfLineTo;
                    break;
                case EmfPlusRecordType.EmfArcTo:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfArcTo;
                    break;
                case EmfPlusRecordType.EmfPolyDraw:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyDraw;
                    break;
                case EmfPlusRecordType.EmfSetArcDirection:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetArcDirection;
                    break;
                case EmfPlusRecordType.EmfSetMiterLimit:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetMiterLimit;
                    break;
                // The path records from EmfBeginPath to EmfAbortPath describe one path being built
                // across several records in a metafile. Each value is still converted on its own,
                // and nothing here checks that a path is begun before it is ended or aborted.
                case EmfPlusRecordType.EmfBeginPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfBeginPath;
                    break;
                case EmfPlusRecordType.EmfEndPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfEndPath;
                    break;
                case EmfPlusRecordType.EmfCloseFigure:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCloseFigure;
                    break;
                case EmfPlusRecordType.EmfFillPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfFillPath;
                    break;
                case EmfPlusRecordType.EmfStrokeAndFillPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfStrokeAndFillPath;
                    break;
                case EmfPlusRecordType.EmfStrokePath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfStrokePath;
                    break;
                case EmfPlusRecordType.EmfFlattenPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfFlattenPath;
                    break;
                case EmfPlusRecordType.EmfWidenPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfWidenPath;
                    break;
                case EmfPlusRecordType.EmfSelectClipPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSelectClipPath;
                    break;
                case EmfPlusRecordType.EmfAbortPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfAbortPath;
                    break;
                // Reserved record numbers are still members of the library enum, so they get a
                // case like any other. Without this case a reserved value would fall to the
                // default and come back as WmfRecordBase, losing its identity.
                case EmfPlusRecordType.EmfReserved069:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfReserved069;
                    break;
                // In a metafile, EMF+ records are carried inside EMF comment records, but that
                // nesting is invisible here. EmfGdiComment maps to its own library member, and
                // each EMF+ type is matched by its own label further down.
                case EmfPlusRecordType.EmfGdiComment:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfGdiComment;
                    break;
                case EmfPlusRecordType.EmfFillRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfFillRgn;
                    break;
                case EmfPlusRecordType.EmfFrameRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfFrameRgn;
                    break;
                case EmfPlusRecordType.EmfInvertRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfInvertRgn;
                    break;
                case EmfPlusRecordType.EmfPaintRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPaintRgn;
                    break;
                case EmfPlusRecordType.EmfExtSelectClipRgn:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtSelectClipRgn;
                    break;
                case EmfPlusRecordType.EmfBitBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfBitBlt;
                    break;
                case EmfPlusRecordType.EmfStretchBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfStretchBlt;
                    break;
                // EmfMaskBlt and EmfPlgBlt are the masked and parallelogram-target blits, distinct
                // from EmfBitBlt and EmfStretchBlt above. Each keeps its own case so the exact
                // blit kind survives conversion.
                case EmfPlusRecordType.EmfMaskBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfMaskBlt;
                    break;
                case EmfPlusRecordType.EmfPlgBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPlgBlt;
                    break;
                case EmfPlusRecordType.EmfSetDIBitsToDevice:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetDIBitsToDevice;
                    break;
                case EmfPlusRecordType.EmfStretchDIBits:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfStretchDIBits;
                    break;
                case EmfPlusRecordType.EmfExtCreateFontIndirect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtCreateFontIndirect;
                    break;
                // The A and W suffixes mark the single-byte and wide-character variants of the
                // same text record. They are different values and must stay in separate cases, as
                // must the EmfPolyTextOutA/W and EmfSetIcmProfileA/W pairs below.
                case EmfPlusRecordType.EmfExtTextOutA:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtTextOutA;
                    break;
                case EmfPlusRecordType.EmfExtTextOutW:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtTextOutW;
                    break;
                // From here to EmfPolyDraw16 are the 16-bit-coordinate versions of the drawing
                // records near the top of this group. Example: W2I_EmfPlusRecordType(EmfPolygon16)
                // matches here and returns the library's EmfPolygon16, never EmfPolygon.
                case EmfPlusRecordType.EmfPolyBezier16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezier16;
                    break;
                case EmfPlusRecordType.EmfPolygon16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolygon16;
                    break;
                case EmfPlusRecordType.EmfPolyline16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyline16;
                    break;
                case EmfPlusRecordType.EmfPolyBezierTo16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezierTo16;
                    break;
                case EmfPlusRecordType.EmfPolylineTo16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolylineTo16;
                    break;
                case EmfPlusRecordType.EmfPolyPolyline16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolyline16;
                    break;
                case EmfPlusRecordType.EmfPolyPolygon16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolygon16;
                    break;
                case EmfPlusRecordType.EmfPolyDraw16:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyDraw16;
                    break;
                case EmfPlusRecordType.EmfCreateMonoBrush:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreateMonoBrush;
                    break;
                case EmfPlusRecordType.EmfCreateDibPatternBrushPt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreateDibPatternBrushPt;
                    break;
                case EmfPlusRecordType.EmfExtCreatePen:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtCreatePen;
                    break;
                case EmfPlusRecordType.EmfPolyTextOutA:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyTextOutA;
                    break;
                case EmfPlusRecordType.EmfPolyTextOutW:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPolyTextOutW;
                    break;
                // The colour-management members (EmfSetIcmMode, the colour-space create, set and
                // delete records, and the ICM profile and colour-match records further down) are
                // each mapped one to one. Adding a new one means adding a case here and in
                // I2W_EmfPlusRecordType.
                case EmfPlusRecordType.EmfSetIcmMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmMode;
                    break;
                case EmfPlusRecordType.EmfCreateColorSpace:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreateColorSpace;
                    break;
                case EmfPlusRecordType.EmfSetColorSpace:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetColorSpace;
                    break;
                case EmfPlusRecordType.EmfDeleteColorSpace:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfDeleteColorSpace;
                    break;
                // EmfGlsRecord and EmfGlsBoundedRecord are separate members even though they share
                // a prefix. The bounded form differs only in what the record carries, which this
                // method never reads.
                case EmfPlusRecordType.EmfGlsRecord:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfGlsRecord;
                    break;
                case EmfPlusRecordType.EmfGlsBoundedRecord:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfGlsBoundedRecord;
                    break;
                case EmfPlusRecordType.EmfPixelFormat:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPixelFormat;
                    break;
                // EmfDrawEscape, EmfExtEscape and the named-escape member two cases below are
                // three separate escape types. Like WmfEscape, only the type passes through here
                // and any escape payload is untouched.
                case EmfPlusRecordType.EmfDrawEscape:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfDrawEscape;
                    break;
                case EmfPlusRecordType.EmfExtEscape:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfExtEscape;
                    break;
                case EmfPlusRecordType.EmfStartDoc:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfStartDoc;
                    break;
                case EmfPlusRecordType.EmfSmallTextOut:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSmallTextOut;
                    break;
                case EmfPlusRecordType.EmfForceUfiMapping:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfForceUfiMapping;
                    break;
                case EmfPlusRecordType.EmfNamedEscpae:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfNamedEscpae;
                    break;
                case EmfPlusRecordType.EmfColorCorrectPalette:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfColorCorrectPalette;
                    break;
                case EmfPlusRecordType.EmfSetIcmProfileA:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmProfileA;
                    break;
                case EmfPlusRecordType.EmfSetIcmProfileW:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmProfileW;
                    break;
                case EmfPlusRecordType.EmfAlphaBlend:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfAlphaBlend;
                    break;
                case EmfPlusRecordType.EmfSetLayout:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetLayout;
                    break;
                case EmfPlusRecordType.EmfTransparentBlt:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfTransparentBlt;
                    break;
                // A second reserved number, given a case for the same reason as EmfReserved069, so
                // that it converts to itself instead of collapsing to WmfRecordBase.
                case EmfPlusRecordType.EmfReserved117:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfReserved117;
                    break;
                case EmfPlusRecordType.EmfGradientFill:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfGradientFill;
                    break;
                case EmfPlusRecordType.EmfSetLinkedUfis:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetLinkedUfis;
                    break;
                case EmfPlusRecordType.EmfSetTextJustification:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextJustification;
                    break;
                case EmfPlusRecordType.EmfColorMatchToTargetW:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfColorMatchToTargetW;
                    break;
                // Last Emf case. The library's EmfMax shares this value, so in the opposite
                // direction an EmfMax input lands on the matching case in I2W_EmfPlusRecordType.
                case EmfPlusRecordType.EmfCreateColorSpaceW:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfCreateColorSpaceW;
                    break;

                /////////////////////////////////////////////////////////////
                //制御コード群
                /////////////////////////////////////////////////////////////
                case EmfPlusRecordType.EmfPlusRecordBase:
                    // The library's EMF+ members are consecutive values starting at
                    // EmfPlusRecordBase. The library's Invalid member shares EmfPlusRecordBase's
                    // value, and Header is the next value. This is the base of the range; the
                    // record types themselves start at Header.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EmfPlusRecordBase;
                    break;
                // ファイル識別
                case EmfPlusRecordType.Header:
                    // Header and EndOfFile are the EMF+ opening and closing records. They are
                    // distinct from EmfHeader and EmfEof above, which open and close the enhanced
                    // metafile that carries the EMF+ records.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Header;
                    break;
                // ファイル識別
                case EmfPlusRecordType.EndOfFile:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EndOfFile;
                    break;
                // The EMF+ Comment member is not the same value as EmfGdiComment in the Emf group,
                // so the two never map to each other.
                case EmfPlusRecordType.Comment:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Comment;
                    break;
                case EmfPlusRecordType.GetDC:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.GetDC;
                    break;
                // The three MultiFormat members mark the start, the sections and the end of
                // alternative renderings in a metafile. As with paths and containers, only single
                // values are converted and their bracketing is not checked.
                case EmfPlusRecordType.MultiFormatStart:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.MultiFormatStart;
                    break;
                case EmfPlusRecordType.MultiFormatSection:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.MultiFormatSection;
                    break;
                case EmfPlusRecordType.MultiFormatEnd:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.MultiFormatEnd;
                    break;
                // Object is the EMF+ record that defines a pen, brush, font or other graphics
                // object for later records to use. The drawing members below refer to such
                // objects, but this method deals only with the record type.
                case EmfPlusRecordType.Object:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Object;
                    break;
                case EmfPlusRecordType.Clear:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Clear;
                    break;
                // 図形ツール（塗りつぶし四角形）
                case EmfPlusRecordType.FillRects:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillRects;
                    break;
                // 図形ツール（四角形描画）
                case EmfPlusRecordType.DrawRects:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawRects;
                    break;
                // 図形ツール（多角形描画）
                case EmfPlusRecordType.FillPolygon:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillPolygon;
                    break;
                // 図形ツール（折れ線描画）
                case EmfPlusRecordType.DrawLines:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawLines;
                    break;
                // 図形ツール（塗りつぶし楕円描画）
                case EmfPlusRecordType.FillEllipse:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillEllipse;
                    break;
                // 図形ツール（楕円描画）
                case EmfPlusRecordType.DrawEllipse:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawEllipse;
                    break;
                // 図形ツール（塗りつぶしパイ描画）
                case EmfPlusRecordType.FillPie:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillPie;
                    break;
                // 図形ツール（パイ描画）
                case EmfPlusRecordType.DrawPie:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawPie;
                    break;
                // 図形ツール
                case EmfPlusRecordType.DrawArc:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawArc;
                    break;
                // 図形ツール（塗りつぶしリージョン）
                case EmfPlusRecordType.FillRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillRegion;
                    break;
                // FillPath and DrawPath are the EMF+ path-drawing members. They are unrelated to
                // EmfFillPath and EmfStrokePath in the Emf group, which have their own cases
                // above.
                case EmfPlusRecordType.FillPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillPath;
                    break;
                case EmfPlusRecordType.DrawPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawPath;
                    break;
                // FillClosedCurve, DrawClosedCurve and DrawCurve are separate curve members, and
                // DrawBeziers follows. Each maps to its own library name, so closed and open
                // curves stay distinguishable after conversion.
                case EmfPlusRecordType.FillClosedCurve:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.FillClosedCurve;
                    break;
                case EmfPlusRecordType.DrawClosedCurve:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawClosedCurve;
                    break;
                case EmfPlusRecordType.DrawCurve:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawCurve;
                    break;
                case EmfPlusRecordType.DrawBeziers:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawBeziers;
                    break;
                // DrawImage and DrawImagePoints are the two EMF+ image records; one targets a
                // rectangle and the other a set of points. They must stay in separate cases
                // because they are distinct values.
                case EmfPlusRecordType.DrawImage:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawImage;
                    break;
                case EmfPlusRecordType.DrawImagePoints:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawImagePoints;
                    break;
                case EmfPlusRecordType.DrawString:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawString;
                    break;
                // The cases from SetRenderingOrigin to SetCompositingQuality cover rendering-state
                // records such as anti-aliasing, text hints, interpolation and compositing. Each
                // maps to the library member of the same name, and none affects how any other case
                // is matched.
                case EmfPlusRecordType.SetRenderingOrigin:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetRenderingOrigin;
                    break;
                case EmfPlusRecordType.SetAntiAliasMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetAntiAliasMode;
                    break;
                case EmfPlusRecordType.SetTextRenderingHint:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetTextRenderingHint;
                    break;
                case EmfPlusRecordType.SetTextContrast:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetTextContrast;
                    break;
                case EmfPlusRecordType.SetInterpolationMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetInterpolationMode;
                    break;
                case EmfPlusRecordType.SetPixelOffsetMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetPixelOffsetMode;
                    break;
                case EmfPlusRecordType.SetCompositingMode:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetCompositingMode;
                    break;
                case EmfPlusRecordType.SetCompositingQuality:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetCompositingQuality;
                    break;
                //（描画情報保存）
                case EmfPlusRecordType.Save:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Save;
                    break;
                //（描画情報復元）
                case EmfPlusRecordType.Restore:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Restore;
                    break;
                // BeginContainer, BeginContainerNoParams and EndContainer open and close nested
                // graphics containers in a metafile. The two begin variants map separately, and
                // nothing here checks that each begin has a matching end.
                case EmfPlusRecordType.BeginContainer:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.BeginContainer;
                    break;
                case EmfPlusRecordType.BeginContainerNoParams:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.BeginContainerNoParams;
                    break;
                case EmfPlusRecordType.EndContainer:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.EndContainer;
                    break;
                // The seven EMF+ transform members from here to SetPageTransform map to their
                // library namesakes. Example: W2I_EmfPlusRecordType(RotateWorldTransform) matches
                // its case below and returns the library's RotateWorldTransform, never
                // EmfModifyWorldTransform from the Emf group.
                case EmfPlusRecordType.SetWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetWorldTransform;
                    break;
                case EmfPlusRecordType.ResetWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.ResetWorldTransform;
                    break;
                case EmfPlusRecordType.MultiplyWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.MultiplyWorldTransform;
                    break;
                case EmfPlusRecordType.TranslateWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.TranslateWorldTransform;
                    break;
                case EmfPlusRecordType.ScaleWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.ScaleWorldTransform;
                    break;
                case EmfPlusRecordType.RotateWorldTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.RotateWorldTransform;
                    break;
                case EmfPlusRecordType.SetPageTransform:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetPageTransform;
                    break;
                // 属性ツール（クリップ領域属性）
                case EmfPlusRecordType.ResetClip:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.ResetClip;
                    break;
                // 属性ツール（クリップ領域属性）
                case EmfPlusRecordType.SetClipRect:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetClipRect;
                    break;
                // 属性ツール（クリップ領域属性）
                case EmfPlusRecordType.SetClipPath:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetClipPath;
                    break;
                // 属性ツール（クリップ領域属性）
                case EmfPlusRecordType.SetClipRegion:
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.SetClipRegion;
                    break;
                // 属性ツール（クリップ領域属性）
                case EmfPlusRecordType.SetVisibleClip:
                    // The only case whose two sides carry different names: the program's
                    // SetVisibleClip becomes the library's OffsetClip, and I2W_EmfPlusRecordType
                    // maps OffsetClip back to SetVisibleClip. Example:
                    // W2I_EmfPlusRecordType(SetVisibleClip) returns OffsetClip, and passing that
                    // to I2W_EmfPlusRecordType returns SetVisibleClip again. Renaming either side
                    // without the other would break that round trip.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.OffsetClip;
                    break;
                // 図形ツール
                case EmfPlusRecordType.DrawDriverString:
                    // DrawDriverString is the last EMF+ record member in the library, and the
                    // library's Max shares its value.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.DrawDriverString;
                    break;
                case EmfPlusRecordType.Total:
                    // Total is one past DrawDriverString in the library, which defines Max as
                    // Total minus one. It marks the end of the range rather than naming a record,
                    // but it is converted like any other member, so it also round-trips.
                    enumType = System.Drawing.Imaging.EmfPlusRecordType.Total;
                    break;
                default:
                    // Reached by any program value that has no case above, whether a member left
                    // out of this list or an int cast to the enum. enumType still holds
                    // WmfRecordBase from its declaration, so that is returned, and no exception is
                    // thrown.
                    break;
            }
            // At most one assignment has run, so the result is either the matched counterpart or
            // the WmfRecordBase fallback. Nothing is cached, so the same input always gives the
            // same output.
            return enumType;
        }

        /// <summary>
        /// 静的メソッド：System.Drawing.Imaging.EmfPlusRecordType型から、
        /// EmfPlusRecordType型に変換して返します。
        /// </summary>
        /// <param name="enumObj">EmfPlusRecordType型に変換する
        /// System.Drawing.Imaging.EmfPlusRecordType型のオブジェクトを指定します。</param>
        /// <returns>EmfPlusRecordType型を返します。</returns>
        public static EmfPlusRecordType I2W_EmfPlusRecordType
            (System.Drawing.Imaging.EmfPlusRecordType enumObj)
        {
            // Same fallback as in W2I_EmfPlusRecordType, but on the program's side. Example:
            // (System.Drawing.Imaging.EmfPlusRecordType)(-1) matches no case, since every library
            // member is zero or positive, and comes back as the program's WmfRecordBase.
            EmfPlusRecordType enumType = EmfPlusRecordType.WmfRecordBase;
            // A switch matches by value, and the library enum has alias members that share a value
            // with one listed here, so each alias lands on its partner's case: Invalid on
            // EmfPlusRecordBase, Min on Header, Max on DrawDriverString, EmfMin on EmfHeader and
            // EmfMax on EmfCreateColorSpaceW. C# rejects two case labels with the same constant,
            // so an alias can never be listed alongside its partner.
            switch (enumObj)
            {
                /////////////////////////////////////////////////////////////
                //制御コード群
                /////////////////////////////////////////////////////////////
                //ファイル識別
                case System.Drawing.Imaging.EmfPlusRecordType.WmfRecordBase:
                    // The library's WmfRecordBase is the base value the Wmf members are built on,
                    // not a record of its own. Mapping it explicitly gives the same result as the
                    // fallback above.
                    enumType = EmfPlusRecordType.WmfRecordBase;
                    break;
                    
                /////////////////////////////////////////////////////////////
                //グラフィックス管理・パラメート群
                //  - POINT,Int16,UInt16
                /////////////////////////////////////////////////////////////
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetBkColor:
                    // Each case below pairs with the case of the same name in
                    // W2I_EmfPlusRecordType. Adding a member to one switch without the other makes
                    // that member fall back to WmfRecordBase in one direction only, which breaks
                    // round trips through both methods.
                    enumType = EmfPlusRecordType.WmfSetBkColor;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetBkMode:
                    enumType = EmfPlusRecordType.WmfSetBkMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetMapMode:
                    enumType = EmfPlusRecordType.WmfSetMapMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetROP2:
                    enumType = EmfPlusRecordType.WmfSetROP2;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetRelAbs:
                    enumType = EmfPlusRecordType.WmfSetRelAbs;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetPolyFillMode:
                    enumType = EmfPlusRecordType.WmfSetPolyFillMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetStretchBltMode:
                    enumType = EmfPlusRecordType.WmfSetStretchBltMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextCharExtra:
                    enumType = EmfPlusRecordType.WmfSetTextCharExtra;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextColor:
                    enumType = EmfPlusRecordType.WmfSetTextColor;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextJustification:
                    enumType = EmfPlusRecordType.WmfSetTextJustification;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetWindowOrg:
                    enumType = EmfPlusRecordType.WmfSetWindowOrg;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetWindowExt:
                    enumType = EmfPlusRecordType.WmfSetWindowExt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetViewportOrg:
                    enumType = EmfPlusRecordType.WmfSetViewportOrg;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetViewportExt:
                    enumType = EmfPlusRecordType.WmfSetViewportExt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetWindowOrg:
                    enumType = EmfPlusRecordType.WmfOffsetWindowOrg;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfScaleWindowExt:
                    enumType = EmfPlusRecordType.WmfScaleWindowExt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetViewportOrg:
                    enumType = EmfPlusRecordType.WmfOffsetViewportOrg;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfScaleViewportExt:
                    enumType = EmfPlusRecordType.WmfScaleViewportExt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfLineTo:
                    enumType = EmfPlusRecordType.WmfLineTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfMoveTo:
                    enumType = EmfPlusRecordType.WmfMoveTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfExcludeClipRect:
                    enumType = EmfPlusRecordType.WmfExcludeClipRect;
                    break;
                // WmfExcludeClipRect and WmfIntersectClipRect narrow the clip region in opposite
                // ways. Swapping their assignments would still compile but would invert clipping
                // for any code that acts on the converted type.
                case System.Drawing.Imaging.EmfPlusRecordType.WmfIntersectClipRect:
                    enumType = EmfPlusRecordType.WmfIntersectClipRect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfEllipse:
                    enumType = EmfPlusRecordType.WmfEllipse;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfFloodFill:
                    enumType = EmfPlusRecordType.WmfFloodFill;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfRectangle:
                    enumType = EmfPlusRecordType.WmfRectangle;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfRoundRect:
                    enumType = EmfPlusRecordType.WmfRoundRect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPatBlt:
                    enumType = EmfPlusRecordType.WmfPatBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSaveDC:
                    enumType = EmfPlusRecordType.WmfSaveDC;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetPixel:
                    enumType = EmfPlusRecordType.WmfSetPixel;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfOffsetCilpRgn:
                    enumType = EmfPlusRecordType.WmfOffsetCilpRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfTextOut:
                    enumType = EmfPlusRecordType.WmfTextOut;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPolygon:
                    enumType = EmfPlusRecordType.WmfPolygon;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPolyline:
                    enumType = EmfPlusRecordType.WmfPolyline;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfEscape:
                    enumType = EmfPlusRecordType.WmfEscape;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfRestoreDC:
                    enumType = EmfPlusRecordType.WmfRestoreDC;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfFillRegion:
                    enumType = EmfPlusRecordType.WmfFillRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfFrameRegion:
                    enumType = EmfPlusRecordType.WmfFrameRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfInvertRegion:
                    enumType = EmfPlusRecordType.WmfInvertRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPaintRegion:
                    enumType = EmfPlusRecordType.WmfPaintRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSelectClipRegion:
                    enumType = EmfPlusRecordType.WmfSelectClipRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSelectObject:
                    enumType = EmfPlusRecordType.WmfSelectObject;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetTextAlign:
                    enumType = EmfPlusRecordType.WmfSetTextAlign;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetMapperFlags:
                    enumType = EmfPlusRecordType.WmfSetMapperFlags;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSelectPalette:
                    enumType = EmfPlusRecordType.WmfSelectPalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfRealizePalette:
                    enumType = EmfPlusRecordType.WmfRealizePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfAnimatePalette:
                    enumType = EmfPlusRecordType.WmfAnimatePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetPalEntries:
                    enumType = EmfPlusRecordType.WmfSetPalEntries;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPolyPolygon:
                    enumType = EmfPlusRecordType.WmfPolyPolygon;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfResizePalette:
                    enumType = EmfPlusRecordType.WmfResizePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfDibCreatePatternBrush:
                    enumType = EmfPlusRecordType.WmfDibCreatePatternBrush;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfExtFloodFill:
                    enumType = EmfPlusRecordType.WmfExtFloodFill;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetLayout:
                    enumType = EmfPlusRecordType.WmfSetLayout;
                    break;
                
                // The whole switch is flat, so moving a case to another visual group or across the
                // blank line above changes nothing; only the label and the assigned member matter.
                case System.Drawing.Imaging.EmfPlusRecordType.WmfDeleteObject:
                    enumType = EmfPlusRecordType.WmfDeleteObject;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePalette:
                    enumType = EmfPlusRecordType.WmfCreatePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePatternBrush:
                    enumType = EmfPlusRecordType.WmfCreatePatternBrush;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreatePenIndirect:
                    enumType = EmfPlusRecordType.WmfCreatePenIndirect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreateFontIndirect:
                    enumType = EmfPlusRecordType.WmfCreateFontIndirect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreateBrushIndirect:
                    enumType = EmfPlusRecordType.WmfCreateBrushIndirect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfCreateRegion:
                    enumType = EmfPlusRecordType.WmfCreateRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfArc:
                    enumType = EmfPlusRecordType.WmfArc;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfPie:
                    enumType = EmfPlusRecordType.WmfPie;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfChord:
                    enumType = EmfPlusRecordType.WmfChord;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfBitBlt:
                    enumType = EmfPlusRecordType.WmfBitBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfDibBitBlt:
                    enumType = EmfPlusRecordType.WmfDibBitBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfExtTextOut:
                    enumType = EmfPlusRecordType.WmfExtTextOut;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfStretchBlt:
                    enumType = EmfPlusRecordType.WmfStretchBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfDibStretchBlt:
                    enumType = EmfPlusRecordType.WmfDibStretchBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.WmfSetDibToDev:
                    enumType = EmfPlusRecordType.WmfSetDibToDev;
                    break;
                // Example:
                // I2W_EmfPlusRecordType(System.Drawing.Imaging.EmfPlusRecordType.WmfStretchDib)
                // matches here and returns the program's WmfStretchDib. Calling
                // W2I_EmfPlusRecordType on that result returns the library member the trip started
                // from.
                case System.Drawing.Imaging.EmfPlusRecordType.WmfStretchDib:
                    enumType = EmfPlusRecordType.WmfStretchDib;
                    break;
                
                /////////////////////////////////////////////////////////////
                //グラフィングモード群（描画ツール）
                //  - PointF,float
                /////////////////////////////////////////////////////////////
                case System.Drawing.Imaging.EmfPlusRecordType.EmfHeader:
                    // The library's EmfMin shares EmfHeader's value, so
                    // I2W_EmfPlusRecordType(EmfMin) lands here and returns EmfHeader. Converting
                    // back yields the library's EmfHeader, which compares equal to EmfMin.
                    enumType = EmfPlusRecordType.EmfHeader;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezier:
                    enumType = EmfPlusRecordType.EmfPolyBezier;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolygon:
                    enumType = EmfPlusRecordType.EmfPolygon;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyline:
                    enumType = EmfPlusRecordType.EmfPolyline;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezierTo:
                    enumType = EmfPlusRecordType.EmfPolyBezierTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyLineTo:
                    enumType = EmfPlusRecordType.EmfPolyLineTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolyline:
                    enumType = EmfPlusRecordType.EmfPolyPolyline;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolygon:
                    enumType = EmfPlusRecordType.EmfPolyPolygon;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetWindowExtEx:
                    enumType = EmfPlusRecordType.EmfSetWindowExtEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetWindowOrgEx:
                    enumType = EmfPlusRecordType.EmfSetWindowOrgEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetViewportExtEx:
                    enumType = EmfPlusRecordType.EmfSetViewportExtEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetViewportOrgEx:
                    enumType = EmfPlusRecordType.EmfSetViewportOrgEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetBrushOrgEx:
                    enumType = EmfPlusRecordType.EmfSetBrushOrgEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfEof:
                    enumType = EmfPlusRecordType.EmfEof;
                    break;
                // （1ドット描画）
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetPixelV:
                    enumType = EmfPlusRecordType.EmfSetPixelV;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetMapperFlags:
                    enumType = EmfPlusRecordType.EmfSetMapperFlags;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetMapMode:
                    enumType = EmfPlusRecordType.EmfSetMapMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetBkMode:
                    enumType = EmfPlusRecordType.EmfSetBkMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetPolyFillMode:
                    enumType = EmfPlusRecordType.EmfSetPolyFillMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetROP2:
                    enumType = EmfPlusRecordType.EmfSetROP2;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetStretchBltMode:
                    enumType = EmfPlusRecordType.EmfSetStretchBltMode;
                    break;
                //（文字揃え）
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextAlign:
                    enumType = EmfPlusRecordType.EmfSetTextAlign;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetColorAdjustment:
                    enumType = EmfPlusRecordType.EmfSetColorAdjustment;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextColor:
                    enumType = EmfPlusRecordType.EmfSetTextColor;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetBkColor:
                    enumType = EmfPlusRecordType.EmfSetBkColor;
                    break;
                // Unlike the EMF+ OffsetClip case near the end of this switch, this Emf
                // clip-offset case keeps its name on both sides.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfOffsetClipRgn:
                    enumType = EmfPlusRecordType.EmfOffsetClipRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfMoveToEx:
                    enumType = EmfPlusRecordType.EmfMoveToEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetMetaRgn:
                    enumType = EmfPlusRecordType.EmfSetMetaRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExcludeClipRect:
                    enumType = EmfPlusRecordType.EmfExcludeClipRect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfIntersectClipRect:
                    enumType = EmfPlusRecordType.EmfIntersectClipRect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfScaleViewportExtEx:
                    enumType = EmfPlusRecordType.EmfScaleViewportExtEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfScaleWindowExtEx:
                    enumType = EmfPlusRecordType.EmfScaleWindowExtEx;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSaveDC:
                    enumType = EmfPlusRecordType.EmfSaveDC;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfRestoreDC:
                    enumType = EmfPlusRecordType.EmfRestoreDC;
                    break;
                // The Emf transform pair maps by name, as in the other direction. The EMF+
                // SetWorldTransform label further down is a different library value, so the two
                // can never capture each other's inputs.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetWorldTransform:
                    enumType = EmfPlusRecordType.EmfSetWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfModifyWorldTransform:
                    enumType = EmfPlusRecordType.EmfModifyWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSelectObject:
                    enumType = EmfPlusRecordType.EmfSelectObject;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreatePen:
                    enumType = EmfPlusRecordType.EmfCreatePen;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreateBrushIndirect:
                    enumType = EmfPlusRecordType.EmfCreateBrushIndirect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfDeleteObject:
                    enumType = EmfPlusRecordType.EmfDeleteObject;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfAngleArc:
                    enumType = EmfPlusRecordType.EmfAngleArc;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfEllipse:
                    enumType = EmfPlusRecordType.EmfEllipse;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfRectangle:
                    enumType = EmfPlusRecordType.EmfRectangle;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfRoundRect:
                    enumType = EmfPlusRecordType.EmfRoundRect;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfRoundArc:
                    enumType = EmfPlusRecordType.EmfRoundArc;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfChord:
                    enumType = EmfPlusRecordType.EmfChord;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPie:
                    enumType = EmfPlusRecordType.EmfPie;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSelectPalette:
                    enumType = EmfPlusRecordType.EmfSelectPalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreatePalette:
                    enumType = EmfPlusRecordType.EmfCreatePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetPaletteEntries:
                    enumType = EmfPlusRecordType.EmfSetPaletteEntries;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfResizePalette:
                    enumType = EmfPlusRecordType.EmfResizePalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfRealizePalette:
                    enumType = EmfPlusRecordType.EmfRealizePalette;
                    break;
                //（シェード）
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtFloodFill:
                    enumType = EmfPlusRecordType.EmfExtFloodFill;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfLineTo:
                    enumType = EmfPlusRecordType.EmfLineTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfArcTo:
                    enumType = EmfPlusRecordType.EmfArcTo;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyDraw:
                    enumType = EmfPlusRecordType.EmfPolyDraw;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetArcDirection:
                    enumType = EmfPlusRecordType.EmfSetArcDirection;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetMiterLimit:
                    enumType = EmfPlusRecordType.EmfSetMiterLimit;
                    break;
                // Path, region and blit members in this run are matched exactly as in
                // W2I_EmfPlusRecordType. Each one's case sits at the same position in both
                // switches, which makes a side-by-side check for missing cases straightforward.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfBeginPath:
                    enumType = EmfPlusRecordType.EmfBeginPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfEndPath:
                    enumType = EmfPlusRecordType.EmfEndPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCloseFigure:
                    enumType = EmfPlusRecordType.EmfCloseFigure;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfFillPath:
                    enumType = EmfPlusRecordType.EmfFillPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfStrokeAndFillPath:
                    enumType = EmfPlusRecordType.EmfStrokeAndFillPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfStrokePath:
                    enumType = EmfPlusRecordType.EmfStrokePath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfFlattenPath:
                    enumType = EmfPlusRecordType.EmfFlattenPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfWidenPath:
                    enumType = EmfPlusRecordType.EmfWidenPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSelectClipPath:
                    enumType = EmfPlusRecordType.EmfSelectClipPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfAbortPath:
                    enumType = EmfPlusRecordType.EmfAbortPath;
                    break;
                // Reserved values get a case here too, so a reserved library value maps to the
                // program's member of the same name instead of collapsing to WmfRecordBase.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfReserved069:
                    enumType = EmfPlusRecordType.EmfReserved069;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfGdiComment:
                    enumType = EmfPlusRecordType.EmfGdiComment;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfFillRgn:
                    enumType = EmfPlusRecordType.EmfFillRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfFrameRgn:
                    enumType = EmfPlusRecordType.EmfFrameRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfInvertRgn:
                    enumType = EmfPlusRecordType.EmfInvertRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPaintRgn:
                    enumType = EmfPlusRecordType.EmfPaintRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtSelectClipRgn:
                    enumType = EmfPlusRecordType.EmfExtSelectClipRgn;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfBitBlt:
                    enumType = EmfPlusRecordType.EmfBitBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfStretchBlt:
                    enumType = EmfPlusRecordType.EmfStretchBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfMaskBlt:
                    enumType = EmfPlusRecordType.EmfMaskBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPlgBlt:
                    enumType = EmfPlusRecordType.EmfPlgBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetDIBitsToDevice:
                    enumType = EmfPlusRecordType.EmfSetDIBitsToDevice;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfStretchDIBits:
                    enumType = EmfPlusRecordType.EmfStretchDIBits;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtCreateFontIndirect:
                    enumType = EmfPlusRecordType.EmfExtCreateFontIndirect;
                    break;
                // The A and W text variants stay separate in this direction as well. Example: the
                // library's EmfExtTextOutW matches only this next case and returns the program's
                // EmfExtTextOutW.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtTextOutA:
                    enumType = EmfPlusRecordType.EmfExtTextOutA;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtTextOutW:
                    enumType = EmfPlusRecordType.EmfExtTextOutW;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezier16:
                    enumType = EmfPlusRecordType.EmfPolyBezier16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolygon16:
                    enumType = EmfPlusRecordType.EmfPolygon16;
                    break;
                // The label and its colon are split over two lines here; C# ignores the line
                // break, so this case behaves like its neighbours.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyline16
                :
                    enumType = EmfPlusRecordType.EmfPolyline16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyBezierTo16:
                    enumType = EmfPlusRecordType.EmfPolyBezierTo16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolylineTo16:
                    enumType = EmfPlusRecordType.EmfPolylineTo16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolyline16:
                    enumType = EmfPlusRecordType.EmfPolyPolyline16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyPolygon16:
                    enumType = EmfPlusRecordType.EmfPolyPolygon16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyDraw16:
                    enumType = EmfPlusRecordType.EmfPolyDraw16;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreateMonoBrush:
                    enumType = EmfPlusRecordType.EmfCreateMonoBrush;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreateDibPatternBrushPt:
                    enumType = EmfPlusRecordType.EmfCreateDibPatternBrushPt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtCreatePen:
                    enumType = EmfPlusRecordType.EmfExtCreatePen;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyTextOutA:
                    enumType = EmfPlusRecordType.EmfPolyTextOutA;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPolyTextOutW:
                    enumType = EmfPlusRecordType.EmfPolyTextOutW;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmMode:
                    enumType = EmfPlusRecordType.EmfSetIcmMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreateColorSpace:
                    enumType = EmfPlusRecordType.EmfCreateColorSpace;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetColorSpace:
                    enumType = EmfPlusRecordType.EmfSetColorSpace;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfDeleteColorSpace:
                    enumType = EmfPlusRecordType.EmfDeleteColorSpace;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfGlsRecord:
                    enumType = EmfPlusRecordType.EmfGlsRecord;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfGlsBoundedRecord:
                    enumType = EmfPlusRecordType.EmfGlsBoundedRecord;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPixelFormat:
                    enumType = EmfPlusRecordType.EmfPixelFormat;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfDrawEscape:
                    enumType = EmfPlusRecordType.EmfDrawEscape;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfExtEscape:
                    enumType = EmfPlusRecordType.EmfExtEscape;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfStartDoc:
                    enumType = EmfPlusRecordType.EmfStartDoc;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSmallTextOut:
                    enumType = EmfPlusRecordType.EmfSmallTextOut;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfForceUfiMapping:
                    enumType = EmfPlusRecordType.EmfForceUfiMapping;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfNamedEscpae:
                    enumType = EmfPlusRecordType.EmfNamedEscpae;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfColorCorrectPalette:
                    enumType = EmfPlusRecordType.EmfColorCorrectPalette;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmProfileA:
                    enumType = EmfPlusRecordType.EmfSetIcmProfileA;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetIcmProfileW:
                    enumType = EmfPlusRecordType.EmfSetIcmProfileW;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfAlphaBlend:
                    enumType = EmfPlusRecordType.EmfAlphaBlend;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetLayout:
                    enumType = EmfPlusRecordType.EmfSetLayout;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfTransparentBlt:
                    enumType = EmfPlusRecordType.EmfTransparentBlt;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfReserved117:
                    enumType = EmfPlusRecordType.EmfReserved117;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfGradientFill:
                    enumType = EmfPlusRecordType.EmfGradientFill;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetLinkedUfis:
                    enumType = EmfPlusRecordType.EmfSetLinkedUfis;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfSetTextJustification:
                    enumType = EmfPlusRecordType.EmfSetTextJustification;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EmfColorMatchToTargetW:
                    enumType = EmfPlusRecordType.EmfColorMatchToTargetW;
                    break;
                // The library's EmfMax shares this value, so an EmfMax input lands here and
                // returns the program's EmfCreateColorSpaceW.
                case System.Drawing.Imaging.EmfPlusRecordType.EmfCreateColorSpaceW:
                    enumType = EmfPlusRecordType.EmfCreateColorSpaceW;
                    break;
                
                /////////////////////////////////////////////////////////////
                //制御コード群
                /////////////////////////////////////////////////////////////
                case System.Drawing.Imaging.EmfPlusRecordType.EmfPlusRecordBase:
                    // The library's Invalid member has the same value as EmfPlusRecordBase, so
                    // I2W_EmfPlusRecordType(Invalid) returns the program's EmfPlusRecordBase.
                    // Passing that to W2I_EmfPlusRecordType gives EmfPlusRecordBase, which
                    // compares equal to Invalid.
                    enumType = EmfPlusRecordType.EmfPlusRecordBase;
                    break;
                // ファイル識別
                case System.Drawing.Imaging.EmfPlusRecordType.Header:
                    // The library's Min shares Header's value, so a Min input also lands here and
                    // returns Header.
                    enumType = EmfPlusRecordType.Header;
                    break;
                // ファイル識別
                case System.Drawing.Imaging.EmfPlusRecordType.EndOfFile:
                    enumType = EmfPlusRecordType.EndOfFile;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.Comment:
                    enumType = EmfPlusRecordType.Comment;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.GetDC:
                    enumType = EmfPlusRecordType.GetDC;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.MultiFormatStart:
                    enumType = EmfPlusRecordType.MultiFormatStart;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.MultiFormatSection:
                    enumType = EmfPlusRecordType.MultiFormatSection;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.MultiFormatEnd:
                    enumType = EmfPlusRecordType.MultiFormatEnd;
                    break;
                // As in the other direction, only the record type is translated; any object a
                // record of this type defines is not looked at or changed.
                case System.Drawing.Imaging.EmfPlusRecordType.Object:
                    enumType = EmfPlusRecordType.Object;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.Clear:
                    enumType = EmfPlusRecordType.Clear;
                    break;
                // 図形ツール（塗りつぶし四角形）
                case System.Drawing.Imaging.EmfPlusRecordType.FillRects:
                    enumType = EmfPlusRecordType.FillRects;
                    break;
                // 図形ツール（四角形描画）
                case System.Drawing.Imaging.EmfPlusRecordType.DrawRects:
                    enumType = EmfPlusRecordType.DrawRects;
                    break;
                // 図形ツール（多角形描画）
                case System.Drawing.Imaging.EmfPlusRecordType.FillPolygon:
                    enumType = EmfPlusRecordType.FillPolygon;
                    break;
                // 図形ツール（折れ線描画）
                case System.Drawing.Imaging.EmfPlusRecordType.DrawLines:
                    enumType = EmfPlusRecordType.DrawLines;
                    break;
                // 図形ツール（塗りつぶし楕円描画）
                case System.Drawing.Imaging.EmfPlusRecordType.FillEllipse:
                    enumType = EmfPlusRecordType.FillEllipse;
                    break;
                // 図形ツール（楕円描画）
                case System.Drawing.Imaging.EmfPlusRecordType.DrawEllipse:
                    enumType = EmfPlusRecordType.DrawEllipse;
                    break;
                // 図形ツール（塗りつぶしパイ描画）
                case System.Drawing.Imaging.EmfPlusRecordType.FillPie:
                    enumType = EmfPlusRecordType.FillPie;
                    break;
                // 図形ツール（パイ描画）
                case System.Drawing.Imaging.EmfPlusRecordType.DrawPie:
                    enumType = EmfPlusRecordType.DrawPie;
                    break;
                // 図形ツール
                case System.Drawing.Imaging.EmfPlusRecordType.DrawArc:
                    enumType = EmfPlusRecordType.DrawArc;
                    break;
                // 図形ツール（塗りつぶしリージョン）
                case System.Drawing.Imaging.EmfPlusRecordType.FillRegion:
                    enumType = EmfPlusRecordType.FillRegion;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.FillPath:
                    enumType = EmfPlusRecordType.FillPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawPath:
                    enumType = EmfPlusRecordType.DrawPath;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.FillClosedCurve:
                    enumType = EmfPlusRecordType.FillClosedCurve;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawClosedCurve:
                    enumType = EmfPlusRecordType.DrawClosedCurve;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawCurve:
                    enumType = EmfPlusRecordType.DrawCurve;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawBeziers:
                    enumType = EmfPlusRecordType.DrawBeziers;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawImage:
                    enumType = EmfPlusRecordType.DrawImage;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawImagePoints:
                    enumType = EmfPlusRecordType.DrawImagePoints;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.DrawString:
                    enumType = EmfPlusRecordType.DrawString;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetRenderingOrigin:
                    enumType = EmfPlusRecordType.SetRenderingOrigin;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetAntiAliasMode:
                    enumType = EmfPlusRecordType.SetAntiAliasMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetTextRenderingHint:
                    enumType = EmfPlusRecordType.SetTextRenderingHint;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetTextContrast:
                    enumType = EmfPlusRecordType.SetTextContrast;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetInterpolationMode:
                    enumType = EmfPlusRecordType.SetInterpolationMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetPixelOffsetMode:
                    enumType = EmfPlusRecordType.SetPixelOffsetMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetCompositingMode:
                    enumType = EmfPlusRecordType.SetCompositingMode;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetCompositingQuality:
                    enumType = EmfPlusRecordType.SetCompositingQuality;
                    break;
                //（描画情報保存）
                case System.Drawing.Imaging.EmfPlusRecordType.Save:
                    enumType = EmfPlusRecordType.Save;
                    break;
                //（描画情報復元）
                case System.Drawing.Imaging.EmfPlusRecordType.Restore:
                    enumType = EmfPlusRecordType.Restore;
                    break;
                // The container and save/restore members map one to one here. Any check that
                // containers are closed in order would have to happen where the records are
                // walked, not in this method.
                case System.Drawing.Imaging.EmfPlusRecordType.BeginContainer:
                    enumType = EmfPlusRecordType.BeginContainer;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.BeginContainerNoParams:
                    enumType = EmfPlusRecordType.BeginContainerNoParams;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.EndContainer:
                    enumType = EmfPlusRecordType.EndContainer;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetWorldTransform:
                    enumType = EmfPlusRecordType.SetWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.ResetWorldTransform:
                    enumType = EmfPlusRecordType.ResetWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.MultiplyWorldTransform:
                    enumType = EmfPlusRecordType.MultiplyWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.TranslateWorldTransform:
                    enumType = EmfPlusRecordType.TranslateWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.ScaleWorldTransform:
                    enumType = EmfPlusRecordType.ScaleWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.RotateWorldTransform:
                    enumType = EmfPlusRecordType.RotateWorldTransform;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.SetPageTransform:
                    enumType = EmfPlusRecordType.SetPageTransform;
                    break;
                // 属性ツール（クリップ領域属性）
                case System.Drawing.Imaging.EmfPlusRecordType.ResetClip:
                    enumType = EmfPlusRecordType.ResetClip;
                    break;
                // 属性ツール（クリップ領域属性）
                case System.Drawing.Imaging.EmfPlusRecordType.SetClipRect:
                    enumType = EmfPlusRecordType.SetClipRect;
                    break;
                // 属性ツール（クリップ領域属性）
                case System.Drawing.Imaging.EmfPlusRecordType.SetClipPath:
                    enumType = EmfPlusRecordType.SetClipPath;
                    break;
                // 属性ツール（クリップ領域属性）
                case System.Drawing.Imaging.EmfPlusRecordType.SetClipRegion:
                    enumType = EmfPlusRecordType.SetClipRegion;
                    break;
                // 属性ツール（クリップ領域属性）
                case System.Drawing.Imaging.EmfPlusRecordType.OffsetClip:
                    // Mirror of the SetVisibleClip case in W2I_EmfPlusRecordType: the library's
                    // OffsetClip becomes the program's SetVisibleClip. No case here produces a
                    // program member named OffsetClip, so a library OffsetClip always comes back
                    // as SetVisibleClip.
                    enumType = EmfPlusRecordType.SetVisibleClip;
                    break;
                // 図形ツール
                case System.Drawing.Imaging.EmfPlusRecordType.DrawDriverString:
                    // The library defines Max as Total minus one, so Max shares DrawDriverString's
                    // value, and a Max input returns DrawDriverString.
                    enumType = EmfPlusRecordType.DrawDriverString;
                    break;
                case System.Drawing.Imaging.EmfPlusRecordType.Total:
                    // Total converts to the program's Total, matching its case in
                    // W2I_EmfPlusRecordType, so the end-of-range marker also round-trips.
                    enumType = EmfPlusRecordType.Total;
                    break;

                // Only a value cast from an integer that matches no label above gets here, since
                // each alias of a listed member is caught by that member's case. enumType keeps
                // WmfRecordBase.
                default:
                    break;
            }
            // Returns either the counterpart of the matched case or the WmfRecordBase fallback; as
            // with W2I_EmfPlusRecordType, no state is read or written.
            return enumType;
        }
    }
}
