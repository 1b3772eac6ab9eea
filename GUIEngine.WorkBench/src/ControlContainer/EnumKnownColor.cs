/*
 * Converts colour identifiers in both directions between the project's own KnownColor enumeration
 * and System.Drawing.KnownColor. There is one static method per direction, and each is a single
 * switch that matches the argument by member name and returns the member of the same name in the
 * other enum. Neither method reads or writes any field, so each answer depends only on the
 * argument, and the methods may be called in any order from anywhere in the assembly. Both
 * switches list the same 174 names in the same order, so over those names the two methods undo
 * each other. Any value without a case comes out as ActiveBorder; this includes an integer cast to
 * either enum that names no member.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// The class holds no instance state and declares only static methods, so callers reach it
    /// through the type name and never need an instance. With no access modifier, this top-level
    /// class is internal and visible only inside its own assembly. Every case writes both enums out
    /// with full namespaces. That is what keeps the project's KnownColor, declared in this same
    /// namespace, apart from the library enum of the same simple name; shortening either side to
    /// plain KnownColor would bind to the project type.
    /// </summary>
    class EnumKnownColor
    {
        /// <summary>
        /// Returns the System.Drawing.KnownColor whose identifier equals the argument's. For
        /// example, the project's Red gives System.Drawing.KnownColor.Red, which
        /// System.Drawing.Color.FromKnownColor can turn into a drawable Color. The argument is an
        /// enum value, so it cannot be null, and no path throws: every input gets an answer.
        /// Matching goes member to member instead of casting the underlying number, so the result
        /// is right even if the two enums number their members differently.
        /// </summary>
        public static System.Drawing.KnownColor W2I_KnownColor(GUIEngine.WorkBench.ControlContainer.KnownColor enumObj)
        {
            // Declared without a value. The compiler accepts reading it at the return only because
            // every section of the switch below assigns it, the default section included. Deleting
            // the default section would make the method fail to compile with an unassigned-local
            // error instead of changing its behaviour at run time.
            System.Drawing.KnownColor o_returnKnownColor;
            // The order of the case labels has no effect on which one is taken. C# compares the
            // value against the labels, and two labels with the same constant would be a compile
            // error, so a value matches at most one section. Every section ends in break, so
            // control never runs from one colour into the next. The listing follows
            // System.Drawing.KnownColor's declaration order, which lets this switch be compared
            // line by line with the one in I2W_KnownColor.
            switch (enumObj)
            {
                // This is the first of 26 system-colour cases, which run alphabetically through
                // WindowText. In System.Drawing these names stand for user-interface roles, and
                // Color.FromKnownColor resolves them from the current system settings, so the same
                // mapped value can render differently on different machines. ActiveBorder is also
                // what the default section returns, so a caller who gets ActiveBorder back cannot
                // tell whether the input really was ActiveBorder or simply had no case.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveBorder:
                    o_returnKnownColor = System.Drawing.KnownColor.ActiveBorder;
                    break;
                // ActiveCaption and ActiveCaptionText are separate labels, and so are their
                // inactive counterparts further down. Renaming any of these in the project enum
                // breaks compilation at its label here and at the matching label in
                // I2W_KnownColor. Both places must be edited together, or one direction of the
                // conversion will stop compiling.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveCaption:
                    o_returnKnownColor = System.Drawing.KnownColor.ActiveCaption;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveCaptionText:
                    o_returnKnownColor = System.Drawing.KnownColor.ActiveCaptionText;
                    break;
                // AppWorkspace is matched by its exact identifier, as every case is. A project
                // member with a different spelling or letter case would be a different identifier
                // and would need a label written against that spelling; the switch does no fuzzy
                // or case-insensitive matching.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.AppWorkspace:
                    o_returnKnownColor = System.Drawing.KnownColor.AppWorkspace;
                    break;
                // Control here and ButtonFace near the end of the switch are separate labels. Each
                // name therefore survives a round trip through both methods as itself. The method
                // never merges two names into one, whatever colour System.Drawing finally displays
                // for each.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Control:
                    o_returnKnownColor = System.Drawing.KnownColor.Control;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ControlDark:
                    o_returnKnownColor = System.Drawing.KnownColor.ControlDark;
                    break;
                // ControlDarkDark, ControlLight and ControlLightLight each get their own case
                // beside ControlDark. None of them falls back to a neighbour, so a missing project
                // member shows up as a compile error at its own label and is never quietly
                // replaced by a similar shade.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ControlDarkDark:
                    o_returnKnownColor = System.Drawing.KnownColor.ControlDarkDark;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ControlLight:
                    o_returnKnownColor = System.Drawing.KnownColor.ControlLight;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ControlLightLight:
                    o_returnKnownColor = System.Drawing.KnownColor.ControlLightLight;
                    break;
                // ControlText maps to the library's ControlText, not to WindowText or MenuText.
                // The three text roles stay distinct because the conversion copies the name and
                // never tries to choose a similar role.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ControlText:
                    o_returnKnownColor = System.Drawing.KnownColor.ControlText;
                    break;
                // Desktop is a system colour like those around it. After conversion it still
                // resolves through the system settings when drawn, so the project value records
                // which role was asked for, not the colour shown at the time of the call.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Desktop:
                    o_returnKnownColor = System.Drawing.KnownColor.Desktop;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.GrayText:
                    o_returnKnownColor = System.Drawing.KnownColor.GrayText;
                    break;
                // Highlight and HighlightText are separate from ButtonHighlight and MenuHighlight,
                // which come among the last seven cases. The four names share a word but go to
                // four different library members, so a text replace on that word would alter more
                // cases than it appears to.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Highlight:
                    o_returnKnownColor = System.Drawing.KnownColor.Highlight;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.HighlightText:
                    o_returnKnownColor = System.Drawing.KnownColor.HighlightText;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.HotTrack:
                    o_returnKnownColor = System.Drawing.KnownColor.HotTrack;
                    break;
                // InactiveBorder, InactiveCaption and InactiveCaptionText mirror the active trio
                // above them. Each maps only to its own library member, so an inactive role never
                // borrows the active colour's mapping.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveBorder:
                    o_returnKnownColor = System.Drawing.KnownColor.InactiveBorder;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveCaption:
                    o_returnKnownColor = System.Drawing.KnownColor.InactiveCaption;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveCaptionText:
                    o_returnKnownColor = System.Drawing.KnownColor.InactiveCaptionText;
                    break;
                // Info and InfoText are consecutive system colours and are mapped independently. A
                // project enum that keeps one but not the other would fail to compile at the
                // missing label; it would not fall through to the default.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Info:
                    o_returnKnownColor = System.Drawing.KnownColor.Info;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.InfoText:
                    o_returnKnownColor = System.Drawing.KnownColor.InfoText;
                    break;
                // Menu and MenuText are mapped here, while MenuBar and MenuHighlight come much
                // later, after YellowGreen. Anyone checking that every menu colour is covered has
                // to look in both places, in this switch and in I2W_KnownColor.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Menu:
                    o_returnKnownColor = System.Drawing.KnownColor.Menu;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MenuText:
                    o_returnKnownColor = System.Drawing.KnownColor.MenuText;
                    break;
                // ScrollBar, like the other system colours, passes through by name only. Nothing
                // in this method looks up its displayed value, so the result does not change when
                // system settings change.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ScrollBar:
                    o_returnKnownColor = System.Drawing.KnownColor.ScrollBar;
                    break;
                // Window, WindowFrame and WindowText close the first alphabetical run of system
                // colours. Transparent follows on its own, between this run and the named web
                // colours.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Window:
                    o_returnKnownColor = System.Drawing.KnownColor.Window;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.WindowFrame:
                    o_returnKnownColor = System.Drawing.KnownColor.WindowFrame;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.WindowText:
                    o_returnKnownColor = System.Drawing.KnownColor.WindowText;
                    break;
                // Transparent is mapped like any other name. Color.FromKnownColor gives the
                // library's Transparent an alpha of 0, so anything drawn with the mapped value
                // lets the background show through rather than painting a solid colour.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Transparent:
                    o_returnKnownColor = System.Drawing.KnownColor.Transparent;
                    break;
                // This starts a run of 140 named web colours, ordered alphabetically from
                // AliceBlue to YellowGreen. Unlike the system colours, System.Drawing gives each
                // of these a fixed ARGB value, so a value mapped here draws the same on every
                // machine. Trace: the project's AliceBlue matches this label, the local becomes
                // System.Drawing.KnownColor.AliceBlue, break leaves the switch, and the method
                // returns that value.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.AliceBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.AliceBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.AntiqueWhite:
                    o_returnKnownColor = System.Drawing.KnownColor.AntiqueWhite;
                    break;
                // Aqua here and Cyan further down are distinct labels. In System.Drawing the two
                // names carry the same ARGB value, but this method keeps them apart, so a round
                // trip through both methods gives back Aqua for Aqua and Cyan for Cyan instead of
                // folding one into the other.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Aqua:
                    o_returnKnownColor = System.Drawing.KnownColor.Aqua;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Aquamarine:
                    o_returnKnownColor = System.Drawing.KnownColor.Aquamarine;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Azure:
                    o_returnKnownColor = System.Drawing.KnownColor.Azure;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Beige:
                    o_returnKnownColor = System.Drawing.KnownColor.Beige;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Bisque:
                    o_returnKnownColor = System.Drawing.KnownColor.Bisque;
                    break;
                // Black is an ordinary named colour here, not a fallback. Input without a case
                // becomes ActiveBorder, never Black. Code that wants black for unknown input has
                // to arrange that itself; it does not happen here.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Black:
                    o_returnKnownColor = System.Drawing.KnownColor.Black;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.BlanchedAlmond:
                    o_returnKnownColor = System.Drawing.KnownColor.BlanchedAlmond;
                    break;
                // Blue, BlueViolet, CadetBlue and the other blue names each get a case of their
                // own. The mapping compares identifiers, not hues, so two names that look alike on
                // screen still convert to two different library members.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Blue:
                    o_returnKnownColor = System.Drawing.KnownColor.Blue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.BlueViolet:
                    o_returnKnownColor = System.Drawing.KnownColor.BlueViolet;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Brown:
                    o_returnKnownColor = System.Drawing.KnownColor.Brown;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.BurlyWood:
                    o_returnKnownColor = System.Drawing.KnownColor.BurlyWood;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.CadetBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.CadetBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Chartreuse:
                    o_returnKnownColor = System.Drawing.KnownColor.Chartreuse;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Chocolate:
                    o_returnKnownColor = System.Drawing.KnownColor.Chocolate;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Coral:
                    o_returnKnownColor = System.Drawing.KnownColor.Coral;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.CornflowerBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.CornflowerBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Cornsilk:
                    o_returnKnownColor = System.Drawing.KnownColor.Cornsilk;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Crimson:
                    o_returnKnownColor = System.Drawing.KnownColor.Crimson;
                    break;
                // Cyan maps only to the library's Cyan, the second half of the pair that began at
                // Aqua. Converting either name never produces the other, even though both draw
                // identically once turned into a Color.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Cyan:
                    o_returnKnownColor = System.Drawing.KnownColor.Cyan;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkCyan:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkCyan;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGoldenrod:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkGoldenrod;
                    break;
                // DarkGray and Gray are matched by name alone. The method does not compare shades,
                // so the mapping is unaffected by System.Drawing's DarkGray being lighter than its
                // Gray.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGray:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkKhaki:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkKhaki;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkMagenta:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkMagenta;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOliveGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkOliveGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOrange:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkOrange;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOrchid:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkOrchid;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkRed:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkRed;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSalmon:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkSalmon;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSeaGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkSeaGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSlateBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkSlateBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSlateGray:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkSlateGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkTurquoise:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkTurquoise;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DarkViolet:
                    o_returnKnownColor = System.Drawing.KnownColor.DarkViolet;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DeepPink:
                    o_returnKnownColor = System.Drawing.KnownColor.DeepPink;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DeepSkyBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.DeepSkyBlue;
                    break;
                // DimGray, like Gray, DarkGray, LightGray, SlateGray and the other grey names, has
                // its own case. None of them maps to another, and a name missing from the project
                // enum stops compilation at its label instead of turning into a silent miss.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DimGray:
                    o_returnKnownColor = System.Drawing.KnownColor.DimGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.DodgerBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.DodgerBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Firebrick:
                    o_returnKnownColor = System.Drawing.KnownColor.Firebrick;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.FloralWhite:
                    o_returnKnownColor = System.Drawing.KnownColor.FloralWhite;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ForestGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.ForestGreen;
                    break;
                // Fuchsia and Magenta are the second pair that System.Drawing gives the same ARGB
                // value. As with Aqua and Cyan, each name maps only to itself, so the project
                // keeps whichever spelling it was given.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Fuchsia:
                    o_returnKnownColor = System.Drawing.KnownColor.Fuchsia;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Gainsboro:
                    o_returnKnownColor = System.Drawing.KnownColor.Gainsboro;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.GhostWhite:
                    o_returnKnownColor = System.Drawing.KnownColor.GhostWhite;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Gold:
                    o_returnKnownColor = System.Drawing.KnownColor.Gold;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Goldenrod:
                    o_returnKnownColor = System.Drawing.KnownColor.Goldenrod;
                    break;
                // The grey names are spelled with an a, as the library's identifiers are. A
                // project member spelled with an e would name a different identifier and could not
                // be written against these labels without a case of its own in both switches.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Gray:
                    o_returnKnownColor = System.Drawing.KnownColor.Gray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Green:
                    o_returnKnownColor = System.Drawing.KnownColor.Green;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.GreenYellow:
                    o_returnKnownColor = System.Drawing.KnownColor.GreenYellow;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Honeydew:
                    o_returnKnownColor = System.Drawing.KnownColor.Honeydew;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.HotPink:
                    o_returnKnownColor = System.Drawing.KnownColor.HotPink;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.IndianRed:
                    o_returnKnownColor = System.Drawing.KnownColor.IndianRed;
                    break;
                // Indigo follows IndianRed because the web colours are ordered by identifier. A
                // new case inserted out of that order still works, because order never affects
                // which case is taken; keeping the order only makes the two switches easier to
                // compare.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Indigo:
                    o_returnKnownColor = System.Drawing.KnownColor.Indigo;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Ivory:
                    o_returnKnownColor = System.Drawing.KnownColor.Ivory;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Khaki:
                    o_returnKnownColor = System.Drawing.KnownColor.Khaki;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Lavender:
                    o_returnKnownColor = System.Drawing.KnownColor.Lavender;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LavenderBlush:
                    o_returnKnownColor = System.Drawing.KnownColor.LavenderBlush;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LawnGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.LawnGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LemonChiffon:
                    o_returnKnownColor = System.Drawing.KnownColor.LemonChiffon;
                    break;
                // This starts the run of light-prefixed names, LightBlue through LightYellow. Each
                // has its own case. None falls back to its darker or plain counterpart, so the
                // prefix always survives conversion.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.LightBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightCoral:
                    o_returnKnownColor = System.Drawing.KnownColor.LightCoral;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightCyan:
                    o_returnKnownColor = System.Drawing.KnownColor.LightCyan;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightGoldenrodYellow:
                    o_returnKnownColor = System.Drawing.KnownColor.LightGoldenrodYellow;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightGray:
                    o_returnKnownColor = System.Drawing.KnownColor.LightGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.LightGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightPink:
                    o_returnKnownColor = System.Drawing.KnownColor.LightPink;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightSalmon:
                    o_returnKnownColor = System.Drawing.KnownColor.LightSalmon;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightSeaGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.LightSeaGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightSkyBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.LightSkyBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightSlateGray:
                    o_returnKnownColor = System.Drawing.KnownColor.LightSlateGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightSteelBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.LightSteelBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LightYellow:
                    o_returnKnownColor = System.Drawing.KnownColor.LightYellow;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Lime:
                    o_returnKnownColor = System.Drawing.KnownColor.Lime;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.LimeGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.LimeGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Linen:
                    o_returnKnownColor = System.Drawing.KnownColor.Linen;
                    break;
                // Magenta maps only to the library's Magenta, the second half of the pair that
                // began at Fuchsia. A caller comparing mapped values by enum member will see
                // Fuchsia and Magenta as different, even though their drawn colours match.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Magenta:
                    o_returnKnownColor = System.Drawing.KnownColor.Magenta;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Maroon:
                    o_returnKnownColor = System.Drawing.KnownColor.Maroon;
                    break;
                // This starts the run of medium-prefixed names, MediumAquamarine to
                // MediumVioletRed. Each maps to the library member of the same name, and none of
                // them shares a label with the unprefixed colour.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumAquamarine:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumAquamarine;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumOrchid:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumOrchid;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumPurple:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumPurple;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSeaGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumSeaGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSlateBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumSlateBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSpringGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumSpringGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumTurquoise:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumTurquoise;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MediumVioletRed:
                    o_returnKnownColor = System.Drawing.KnownColor.MediumVioletRed;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MidnightBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.MidnightBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MintCream:
                    o_returnKnownColor = System.Drawing.KnownColor.MintCream;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MistyRose:
                    o_returnKnownColor = System.Drawing.KnownColor.MistyRose;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Moccasin:
                    o_returnKnownColor = System.Drawing.KnownColor.Moccasin;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.NavajoWhite:
                    o_returnKnownColor = System.Drawing.KnownColor.NavajoWhite;
                    break;
                // Navy, NavajoWhite and the names around them show that the mapping does not guess
                // from partial matches: every case compares the whole identifier, so similar
                // beginnings never collide.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Navy:
                    o_returnKnownColor = System.Drawing.KnownColor.Navy;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.OldLace:
                    o_returnKnownColor = System.Drawing.KnownColor.OldLace;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Olive:
                    o_returnKnownColor = System.Drawing.KnownColor.Olive;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.OliveDrab:
                    o_returnKnownColor = System.Drawing.KnownColor.OliveDrab;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Orange:
                    o_returnKnownColor = System.Drawing.KnownColor.Orange;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.OrangeRed:
                    o_returnKnownColor = System.Drawing.KnownColor.OrangeRed;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Orchid:
                    o_returnKnownColor = System.Drawing.KnownColor.Orchid;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PaleGoldenrod:
                    o_returnKnownColor = System.Drawing.KnownColor.PaleGoldenrod;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PaleGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.PaleGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PaleTurquoise:
                    o_returnKnownColor = System.Drawing.KnownColor.PaleTurquoise;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PaleVioletRed:
                    o_returnKnownColor = System.Drawing.KnownColor.PaleVioletRed;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PapayaWhip:
                    o_returnKnownColor = System.Drawing.KnownColor.PapayaWhip;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PeachPuff:
                    o_returnKnownColor = System.Drawing.KnownColor.PeachPuff;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Peru:
                    o_returnKnownColor = System.Drawing.KnownColor.Peru;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Pink:
                    o_returnKnownColor = System.Drawing.KnownColor.Pink;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Plum:
                    o_returnKnownColor = System.Drawing.KnownColor.Plum;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.PowderBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.PowderBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Purple:
                    o_returnKnownColor = System.Drawing.KnownColor.Purple;
                    break;
                // Round-trip trace: W2I_KnownColor turns the project's Red into
                // System.Drawing.KnownColor.Red, and I2W_KnownColor takes that value to its own
                // Red case and returns the project's Red. Every one of the 174 listed names
                // behaves the same way in both orders of the two calls.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Red:
                    o_returnKnownColor = System.Drawing.KnownColor.Red;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.RosyBrown:
                    o_returnKnownColor = System.Drawing.KnownColor.RosyBrown;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.RoyalBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.RoyalBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SaddleBrown:
                    o_returnKnownColor = System.Drawing.KnownColor.SaddleBrown;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Salmon:
                    o_returnKnownColor = System.Drawing.KnownColor.Salmon;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SandyBrown:
                    o_returnKnownColor = System.Drawing.KnownColor.SandyBrown;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SeaGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.SeaGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SeaShell:
                    o_returnKnownColor = System.Drawing.KnownColor.SeaShell;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Sienna:
                    o_returnKnownColor = System.Drawing.KnownColor.Sienna;
                    break;
                // Silver, like every other web colour in this run, has one case here and one
                // mirrored case in I2W_KnownColor. Removing the case on one side only would send
                // that name to ActiveBorder in that direction while the other direction kept
                // working.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Silver:
                    o_returnKnownColor = System.Drawing.KnownColor.Silver;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SkyBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.SkyBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SlateBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.SlateBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SlateGray:
                    o_returnKnownColor = System.Drawing.KnownColor.SlateGray;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Snow:
                    o_returnKnownColor = System.Drawing.KnownColor.Snow;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SpringGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.SpringGreen;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.SteelBlue:
                    o_returnKnownColor = System.Drawing.KnownColor.SteelBlue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Tan:
                    o_returnKnownColor = System.Drawing.KnownColor.Tan;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Teal:
                    o_returnKnownColor = System.Drawing.KnownColor.Teal;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Thistle:
                    o_returnKnownColor = System.Drawing.KnownColor.Thistle;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Tomato:
                    o_returnKnownColor = System.Drawing.KnownColor.Tomato;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Turquoise:
                    o_returnKnownColor = System.Drawing.KnownColor.Turquoise;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Violet:
                    o_returnKnownColor = System.Drawing.KnownColor.Violet;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Wheat:
                    o_returnKnownColor = System.Drawing.KnownColor.Wheat;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.White:
                    o_returnKnownColor = System.Drawing.KnownColor.White;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.WhiteSmoke:
                    o_returnKnownColor = System.Drawing.KnownColor.WhiteSmoke;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.Yellow:
                    o_returnKnownColor = System.Drawing.KnownColor.Yellow;
                    break;
                // YellowGreen ends the alphabetical run of web colours. The seven cases after it
                // are system colours again. They sit last to follow System.Drawing's declaration
                // order instead of being grouped with the system colours at the top.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.YellowGreen:
                    o_returnKnownColor = System.Drawing.KnownColor.YellowGreen;
                    break;
                // ButtonFace, ButtonHighlight and ButtonShadow are system colours even though they
                // come after the web colours. Like the first 26 cases, their mapped values resolve
                // from the current system settings when turned into a Color.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonFace:
                    o_returnKnownColor = System.Drawing.KnownColor.ButtonFace;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonHighlight:
                    o_returnKnownColor = System.Drawing.KnownColor.ButtonHighlight;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonShadow:
                    o_returnKnownColor = System.Drawing.KnownColor.ButtonShadow;
                    break;
                // GradientActiveCaption and GradientInactiveCaption pair with ActiveCaption and
                // InactiveCaption at the top. Each of the four names maps only to itself, so code
                // that needs a caption's gradient partner must ask for it by name.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.GradientActiveCaption:
                    o_returnKnownColor = System.Drawing.KnownColor.GradientActiveCaption;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.GradientInactiveCaption:
                    o_returnKnownColor = System.Drawing.KnownColor.GradientInactiveCaption;
                    break;
                // MenuBar and MenuHighlight are the last named cases. A colour name added to both
                // enums later needs a new case here and in I2W_KnownColor. Without one, that name
                // falls into the default and returns ActiveBorder in whichever direction lacks the
                // case.
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MenuBar:
                    o_returnKnownColor = System.Drawing.KnownColor.MenuBar;
                    break;
                case GUIEngine.WorkBench.ControlContainer.KnownColor.MenuHighlight:
                    o_returnKnownColor = System.Drawing.KnownColor.MenuHighlight;
                    break;
                // Catches every value without a label: an integer cast to the project enum that
                // names no member, or a project member with no case above. Such input is not
                // reported or rejected; it comes back as ActiveBorder, the first system colour,
                // and the method still returns normally.
                default:
                    o_returnKnownColor = System.Drawing.KnownColor.ActiveBorder;
                    break;
            }
            // The value returned is always one of System.Drawing.KnownColor's named members,
            // because every assignment above, the default included, names one. It can therefore go
            // straight to Color.FromKnownColor without landing on an undefined enum number.
            return (o_returnKnownColor);
        }

        /// <summary>
        /// Mirror of W2I_KnownColor: takes a System.Drawing.KnownColor and returns the project
        /// member of the same name; for example, System.Drawing.KnownColor.Coral gives the
        /// project's Coral. The two switches list the same 174 names, so for any listed name either
        /// method followed by the other returns the starting value. A library value with no case
        /// here comes back as ActiveBorder, so a round trip starting from the library side holds
        /// only for listed names.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.KnownColor I2W_KnownColor(System.Drawing.KnownColor enumObj)
        {
            // Assigned in every section of the switch below, default included. That is what lets
            // the compiler accept returning it, and the method has no other exit, so exactly one
            // assignment happens per call.
            GUIEngine.WorkBench.ControlContainer.KnownColor o_returnKnownColor;
            // The labels here are System.Drawing members, so the compiler checks each one against
            // the library enum. The assignments name project members, so a name the project enum
            // lacks fails to compile on this side too, rather than landing in the default at run
            // time.
            switch (enumObj)
            {
                // The library's ActiveBorder maps to the project's ActiveBorder, which is also
                // what the default section returns. As in W2I_KnownColor, a result of ActiveBorder
                // does not by itself prove that the input was ActiveBorder.
                case System.Drawing.KnownColor.ActiveBorder:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveBorder;
                    break;
                case System.Drawing.KnownColor.ActiveCaption:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveCaption;
                    break;
                case System.Drawing.KnownColor.ActiveCaptionText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveCaptionText;
                    break;
                case System.Drawing.KnownColor.AppWorkspace:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.AppWorkspace;
                    break;
                // Library system colours such as Control arrive here as enum members, not resolved
                // colours. The project value therefore records which role was named, and the
                // displayed colour of that role at the time of the call plays no part in the
                // result.
                case System.Drawing.KnownColor.Control:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Control;
                    break;
                case System.Drawing.KnownColor.ControlDark:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ControlDark;
                    break;
                case System.Drawing.KnownColor.ControlDarkDark:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ControlDarkDark;
                    break;
                case System.Drawing.KnownColor.ControlLight:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ControlLight;
                    break;
                case System.Drawing.KnownColor.ControlLightLight:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ControlLightLight;
                    break;
                case System.Drawing.KnownColor.ControlText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ControlText;
                    break;
                case System.Drawing.KnownColor.Desktop:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Desktop;
                    break;
                case System.Drawing.KnownColor.GrayText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.GrayText;
                    break;
                case System.Drawing.KnownColor.Highlight:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Highlight;
                    break;
                case System.Drawing.KnownColor.HighlightText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.HighlightText;
                    break;
                case System.Drawing.KnownColor.HotTrack:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.HotTrack;
                    // HotTrack, InactiveBorder and the system colours around them are matched
                    // exactly as in W2I_KnownColor, one label per name. Any case changed here has
                    // a twin in that method that must change with it, or the round trip for that
                    // name breaks.
                    break;
                case System.Drawing.KnownColor.InactiveBorder:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveBorder;
                    break;
                case System.Drawing.KnownColor.InactiveCaption:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveCaption;
                    break;
                case System.Drawing.KnownColor.InactiveCaptionText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.InactiveCaptionText;
                    break;
                case System.Drawing.KnownColor.Info:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Info;
                    break;
                case System.Drawing.KnownColor.InfoText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.InfoText;
                    break;
                case System.Drawing.KnownColor.Menu:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Menu;
                    break;
                case System.Drawing.KnownColor.MenuText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MenuText;
                    break;
                case System.Drawing.KnownColor.ScrollBar:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ScrollBar;
                    break;
                case System.Drawing.KnownColor.Window:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Window;
                    break;
                case System.Drawing.KnownColor.WindowFrame:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.WindowFrame;
                    break;
                case System.Drawing.KnownColor.WindowText:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.WindowText;
                    break;
                // Transparent maps to the project's Transparent. The method never inspects alpha
                // or RGB, so it cannot tell a transparent colour from an opaque one except by this
                // name.
                case System.Drawing.KnownColor.Transparent:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Transparent;
                    break;
                // This starts the 140 web colours on the library side, in the same alphabetical
                // run as in W2I_KnownColor. Compare the two runs entry by entry when changing
                // either one. A name dropped from one side alone breaks the round trip only for
                // that name, and only in that direction.
                case System.Drawing.KnownColor.AliceBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.AliceBlue;
                    break;
                case System.Drawing.KnownColor.AntiqueWhite:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.AntiqueWhite;
                    break;
                // Aqua arrives as a library member distinct from Cyan, because the enum numbers
                // the two separately even though their ARGB values match. Each therefore returns
                // its own project member, and the same holds for Fuchsia and Magenta.
                case System.Drawing.KnownColor.Aqua:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Aqua;
                    break;
                case System.Drawing.KnownColor.Aquamarine:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Aquamarine;
                    break;
                case System.Drawing.KnownColor.Azure:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Azure;
                    break;
                case System.Drawing.KnownColor.Beige:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Beige;
                    break;
                case System.Drawing.KnownColor.Bisque:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Bisque;
                    break;
                // Trace: System.Drawing.KnownColor.Black matches this label, the local becomes the
                // project's Black, break exits the switch, and the return hands that value back.
                // Black here is never the result of an unmatched input; unmatched input gives
                // ActiveBorder.
                case System.Drawing.KnownColor.Black:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Black;
                    break;
                case System.Drawing.KnownColor.BlanchedAlmond:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.BlanchedAlmond;
                    break;
                case System.Drawing.KnownColor.Blue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Blue;
                    break;
                case System.Drawing.KnownColor.BlueViolet:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.BlueViolet;
                    break;
                case System.Drawing.KnownColor.Brown:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Brown;
                    break;
                case System.Drawing.KnownColor.BurlyWood:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.BurlyWood;
                    break;
                case System.Drawing.KnownColor.CadetBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.CadetBlue;
                    break;
                case System.Drawing.KnownColor.Chartreuse:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Chartreuse;
                    break;
                case System.Drawing.KnownColor.Chocolate:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Chocolate;
                    break;
                case System.Drawing.KnownColor.Coral:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Coral;
                    break;
                case System.Drawing.KnownColor.CornflowerBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.CornflowerBlue;
                    break;
                case System.Drawing.KnownColor.Cornsilk:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Cornsilk;
                    break;
                case System.Drawing.KnownColor.Crimson:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Crimson;
                    break;
                case System.Drawing.KnownColor.Cyan:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Cyan;
                    break;
                case System.Drawing.KnownColor.DarkBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkBlue;
                    break;
                case System.Drawing.KnownColor.DarkCyan:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkCyan;
                    break;
                case System.Drawing.KnownColor.DarkGoldenrod:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGoldenrod;
                    break;
                // DarkGray maps to the project's DarkGray by name, with no regard to whether it is
                // lighter or darker than Gray. The project enum's member therefore means whatever
                // the library name means.
                case System.Drawing.KnownColor.DarkGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGray;
                    break;
                case System.Drawing.KnownColor.DarkGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkGreen;
                    break;
                case System.Drawing.KnownColor.DarkKhaki:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkKhaki;
                    break;
                case System.Drawing.KnownColor.DarkMagenta:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkMagenta;
                    break;
                case System.Drawing.KnownColor.DarkOliveGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOliveGreen;
                    break;
                case System.Drawing.KnownColor.DarkOrange:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOrange;
                    break;
                case System.Drawing.KnownColor.DarkOrchid:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkOrchid;
                    break;
                case System.Drawing.KnownColor.DarkRed:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkRed;
                    break;
                case System.Drawing.KnownColor.DarkSalmon:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSalmon;
                    break;
                case System.Drawing.KnownColor.DarkSeaGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSeaGreen;
                    break;
                case System.Drawing.KnownColor.DarkSlateBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSlateBlue;
                    break;
                case System.Drawing.KnownColor.DarkSlateGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkSlateGray;
                    break;
                case System.Drawing.KnownColor.DarkTurquoise:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkTurquoise;
                    break;
                case System.Drawing.KnownColor.DarkViolet:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DarkViolet;
                    break;
                case System.Drawing.KnownColor.DeepPink:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DeepPink;
                    break;
                case System.Drawing.KnownColor.DeepSkyBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DeepSkyBlue;
                    break;
                case System.Drawing.KnownColor.DimGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DimGray;
                    break;
                case System.Drawing.KnownColor.DodgerBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.DodgerBlue;
                    break;
                case System.Drawing.KnownColor.Firebrick:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Firebrick;
                    break;
                case System.Drawing.KnownColor.FloralWhite:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.FloralWhite;
                    break;
                case System.Drawing.KnownColor.ForestGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ForestGreen;
                    break;
                // Fuchsia keeps its own identity here as well. Because the switch looks at the
                // enum member rather than the colour it draws, Fuchsia and Magenta never collapse
                // into one project value.
                case System.Drawing.KnownColor.Fuchsia:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Fuchsia;
                    break;
                case System.Drawing.KnownColor.Gainsboro:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Gainsboro;
                    break;
                case System.Drawing.KnownColor.GhostWhite:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.GhostWhite;
                    break;
                case System.Drawing.KnownColor.Gold:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Gold;
                    break;
                case System.Drawing.KnownColor.Goldenrod:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Goldenrod;
                    break;
                case System.Drawing.KnownColor.Gray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Gray;
                    break;
                case System.Drawing.KnownColor.Green:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Green;
                    break;
                case System.Drawing.KnownColor.GreenYellow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.GreenYellow;
                    break;
                case System.Drawing.KnownColor.Honeydew:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Honeydew;
                    break;
                case System.Drawing.KnownColor.HotPink:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.HotPink;
                    break;
                case System.Drawing.KnownColor.IndianRed:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.IndianRed;
                    break;
                case System.Drawing.KnownColor.Indigo:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Indigo;
                    break;
                case System.Drawing.KnownColor.Ivory:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Ivory;
                    break;
                case System.Drawing.KnownColor.Khaki:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Khaki;
                    break;
                case System.Drawing.KnownColor.Lavender:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Lavender;
                    break;
                case System.Drawing.KnownColor.LavenderBlush:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LavenderBlush;
                    break;
                case System.Drawing.KnownColor.LawnGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LawnGreen;
                    break;
                case System.Drawing.KnownColor.LemonChiffon:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LemonChiffon;
                    break;
                // The light-prefixed library names start here and map one by one onto the
                // project's light-prefixed members, mirroring the run in W2I_KnownColor.
                case System.Drawing.KnownColor.LightBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightBlue;
                    break;
                case System.Drawing.KnownColor.LightCoral:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightCoral;
                    break;
                case System.Drawing.KnownColor.LightCyan:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightCyan;
                    break;
                case System.Drawing.KnownColor.LightGoldenrodYellow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightGoldenrodYellow;
                    break;
                case System.Drawing.KnownColor.LightGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightGray;
                    break;
                case System.Drawing.KnownColor.LightGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightGreen;
                    break;
                case System.Drawing.KnownColor.LightPink:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightPink;
                    break;
                case System.Drawing.KnownColor.LightSalmon:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightSalmon;
                    break;
                case System.Drawing.KnownColor.LightSeaGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightSeaGreen;
                    break;
                case System.Drawing.KnownColor.LightSkyBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightSkyBlue;
                    break;
                case System.Drawing.KnownColor.LightSlateGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightSlateGray;
                    break;
                case System.Drawing.KnownColor.LightSteelBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightSteelBlue;
                    break;
                case System.Drawing.KnownColor.LightYellow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LightYellow;
                    break;
                case System.Drawing.KnownColor.Lime:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Lime;
                    break;
                case System.Drawing.KnownColor.LimeGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.LimeGreen;
                    break;
                case System.Drawing.KnownColor.Linen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Linen;
                    break;
                // Magenta maps only to the project's Magenta. Converting a Color to a KnownColor
                // elsewhere in the library may give either Fuchsia or Magenta for the same ARGB
                // value, and this method simply preserves whichever member it is handed.
                case System.Drawing.KnownColor.Magenta:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Magenta;
                    break;
                case System.Drawing.KnownColor.Maroon:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Maroon;
                    break;
                case System.Drawing.KnownColor.MediumAquamarine:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumAquamarine;
                    break;
                case System.Drawing.KnownColor.MediumBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumBlue;
                    break;
                case System.Drawing.KnownColor.MediumOrchid:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumOrchid;
                    break;
                case System.Drawing.KnownColor.MediumPurple:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumPurple;
                    break;
                case System.Drawing.KnownColor.MediumSeaGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSeaGreen;
                    break;
                case System.Drawing.KnownColor.MediumSlateBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSlateBlue;
                    break;
                case System.Drawing.KnownColor.MediumSpringGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumSpringGreen;
                    break;
                case System.Drawing.KnownColor.MediumTurquoise:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumTurquoise;
                    break;
                case System.Drawing.KnownColor.MediumVioletRed:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MediumVioletRed;
                    break;
                case System.Drawing.KnownColor.MidnightBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MidnightBlue;
                    break;
                case System.Drawing.KnownColor.MintCream:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MintCream;
                    break;
                case System.Drawing.KnownColor.MistyRose:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MistyRose;
                    break;
                case System.Drawing.KnownColor.Moccasin:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Moccasin;
                    break;
                case System.Drawing.KnownColor.NavajoWhite:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.NavajoWhite;
                    break;
                case System.Drawing.KnownColor.Navy:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Navy;
                    break;
                case System.Drawing.KnownColor.OldLace:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.OldLace;
                    break;
                case System.Drawing.KnownColor.Olive:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Olive;
                    break;
                case System.Drawing.KnownColor.OliveDrab:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.OliveDrab;
                    break;
                case System.Drawing.KnownColor.Orange:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Orange;
                    break;
                case System.Drawing.KnownColor.OrangeRed:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.OrangeRed;
                    break;
                case System.Drawing.KnownColor.Orchid:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Orchid;
                    break;
                case System.Drawing.KnownColor.PaleGoldenrod:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PaleGoldenrod;
                    break;
                case System.Drawing.KnownColor.PaleGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PaleGreen;
                    break;
                case System.Drawing.KnownColor.PaleTurquoise:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PaleTurquoise;
                    break;
                case System.Drawing.KnownColor.PaleVioletRed:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PaleVioletRed;
                    break;
                case System.Drawing.KnownColor.PapayaWhip:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PapayaWhip;
                    break;
                case System.Drawing.KnownColor.PeachPuff:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PeachPuff;
                    break;
                case System.Drawing.KnownColor.Peru:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Peru;
                    break;
                case System.Drawing.KnownColor.Pink:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Pink;
                    break;
                case System.Drawing.KnownColor.Plum:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Plum;
                    break;
                case System.Drawing.KnownColor.PowderBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.PowderBlue;
                    break;
                case System.Drawing.KnownColor.Purple:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Purple;
                    break;
                // Library-side trace: System.Drawing.KnownColor.Red becomes the project's Red
                // here, and W2I_KnownColor then turns that back into
                // System.Drawing.KnownColor.Red, so this listed name survives the round trip in
                // this order too.
                case System.Drawing.KnownColor.Red:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Red;
                    break;
                case System.Drawing.KnownColor.RosyBrown:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.RosyBrown;
                    break;
                case System.Drawing.KnownColor.RoyalBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.RoyalBlue;
                    break;
                case System.Drawing.KnownColor.SaddleBrown:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SaddleBrown;
                    break;
                case System.Drawing.KnownColor.Salmon:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Salmon;
                    break;
                case System.Drawing.KnownColor.SandyBrown:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SandyBrown;
                    break;
                case System.Drawing.KnownColor.SeaGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SeaGreen;
                    break;
                case System.Drawing.KnownColor.SeaShell:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SeaShell;
                    break;
                case System.Drawing.KnownColor.Sienna:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Sienna;
                    break;
                case System.Drawing.KnownColor.Silver:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Silver;
                    break;
                case System.Drawing.KnownColor.SkyBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SkyBlue;
                    break;
                case System.Drawing.KnownColor.SlateBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SlateBlue;
                    break;
                case System.Drawing.KnownColor.SlateGray:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SlateGray;
                    break;
                case System.Drawing.KnownColor.Snow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Snow;
                    break;
                case System.Drawing.KnownColor.SpringGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SpringGreen;
                    break;
                case System.Drawing.KnownColor.SteelBlue:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.SteelBlue;
                    break;
                case System.Drawing.KnownColor.Tan:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Tan;
                    break;
                case System.Drawing.KnownColor.Teal:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Teal;
                    break;
                case System.Drawing.KnownColor.Thistle:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Thistle;
                    break;
                case System.Drawing.KnownColor.Tomato:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Tomato;
                    break;
                case System.Drawing.KnownColor.Turquoise:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Turquoise;
                    break;
                case System.Drawing.KnownColor.Violet:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Violet;
                    break;
                case System.Drawing.KnownColor.Wheat:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Wheat;
                    break;
                case System.Drawing.KnownColor.White:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.White;
                    break;
                case System.Drawing.KnownColor.WhiteSmoke:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.WhiteSmoke;
                    break;
                case System.Drawing.KnownColor.Yellow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.Yellow;
                    break;
                // YellowGreen ends the library-side run of web colours. What follows are the seven
                // system colours that the library declares last, listed in the same order as in
                // W2I_KnownColor.
                case System.Drawing.KnownColor.YellowGreen:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.YellowGreen;
                    break;
                // ButtonFace maps to the project's ButtonFace, not to Control. The two system
                // names stay separate in this direction just as they do in W2I_KnownColor.
                case System.Drawing.KnownColor.ButtonFace:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonFace;
                    break;
                case System.Drawing.KnownColor.ButtonHighlight:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonHighlight;
                    break;
                case System.Drawing.KnownColor.ButtonShadow:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ButtonShadow;
                    break;
                // GradientActiveCaption and GradientInactiveCaption keep their own project
                // members. A caption and its gradient partner are never swapped or merged by
                // either method.
                case System.Drawing.KnownColor.GradientActiveCaption:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.GradientActiveCaption;
                    break;
                case System.Drawing.KnownColor.GradientInactiveCaption:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.GradientInactiveCaption;
                    break;
                // MenuBar and MenuHighlight are the last named cases on this side. A library
                // member without a label here, whatever its position in the library's declaration,
                // reaches the default and comes back as ActiveBorder.
                case System.Drawing.KnownColor.MenuBar:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MenuBar;
                    break;
                case System.Drawing.KnownColor.MenuHighlight:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.MenuHighlight;
                    break;
                // Catches every library value without a label. One example is the result of
                // System.Drawing.Color.ToKnownColor on a Color that was not created from a known
                // colour: that result names no KnownColor member, has no case here, and therefore
                // returns the project's ActiveBorder rather than raising an error.
                default:
                    o_returnKnownColor = GUIEngine.WorkBench.ControlContainer.KnownColor.ActiveBorder;
                    break;
            }
            // The result is always one of the project enum's named members, because every
            // assignment above names one. It can therefore be passed back to W2I_KnownColor and
            // will hit a real case instead of the default.
            return (o_returnKnownColor);
        }

    }
}
