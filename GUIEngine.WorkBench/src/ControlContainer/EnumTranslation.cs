/*
 * Converts enumeration values between this namespace's own enums and their System.Windows.Forms or
 * System.ComponentModel counterparts. It uses one internal class of static methods per family,
 * except EnumTranslation, which holds the ColumnHeaderStyle, HorizontalAlignment and View pairs.
 * Each W2I_ method takes this namespace's enum and returns the framework one, and each I2W_ method
 * goes the other way. Each method seeds a default, then a switch overwrites it for the members it
 * names. Any other value, such as one cast from an out-of-range integer, returns the default
 * instead of throwing. No class keeps state, so calls can be made in any order.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using GUIEngine.WorkBench;
    using GUIEngine.WorkBench.ControlContainer;

    /// <summary>
    /// Holds three conversion pairs rather than one: column header style, horizontal alignment and
    /// list view mode.
    /// </summary>
    class EnumTranslation{

        /// <summary>
        /// Clickable, Nonclickable and None each map to the WinForms member of the same name. None
        /// is also the default, so any value without a case comes back as None.
        /// </summary>
        public static System.Windows.Forms.ColumnHeaderStyle W2I_ColumnHeaderStyle(ColumnHeaderStyle HeaderStyle)
        {
            System.Windows.Forms.ColumnHeaderStyle tempColHeaderStyle=System.Windows.Forms.ColumnHeaderStyle.None;
            switch (HeaderStyle)
            {
                case ColumnHeaderStyle.Clickable:
                    tempColHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
                break;
                case ColumnHeaderStyle.Nonclickable:
                    tempColHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
                break;
                case ColumnHeaderStyle.None:
                    tempColHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                break;
            }
            return tempColHeaderStyle;
        }

        /// <summary>
        /// All three WinForms ColumnHeaderStyle members have a case, so the None default is reached
        /// only by values outside the defined set.
        /// </summary>
        public static ColumnHeaderStyle I2W_ColumnHeaderStyle(System.Windows.Forms.ColumnHeaderStyle HeaderStyle)
        {
            ColumnHeaderStyle tempColHeaderStyle = ColumnHeaderStyle.None;
            switch(HeaderStyle)
            {
                case System.Windows.Forms.ColumnHeaderStyle.Clickable:
                    tempColHeaderStyle = ColumnHeaderStyle.Clickable;
                    break;
                case System.Windows.Forms.ColumnHeaderStyle.Nonclickable:
                    tempColHeaderStyle = ColumnHeaderStyle.Nonclickable;
                    break;
                case System.Windows.Forms.ColumnHeaderStyle.None:
                    tempColHeaderStyle = ColumnHeaderStyle.None;
                    break;
            }
            return tempColHeaderStyle;
        }

        /// <summary>
        /// Center is both the seed and an explicit case. Only values other than Center, Left and
        /// Right rely on the seed, and such a value comes back as Center.
        /// </summary>
        public static System.Windows.Forms.HorizontalAlignment W2I_HorizontalAlignment(GUIEngine.WorkBench.ControlContainer.HorizontalAlignment Alignment){
            System.Windows.Forms.HorizontalAlignment horizAlign = System.Windows.Forms.HorizontalAlignment.Center;


            switch (Alignment)
            {
                case GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Center:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Center;
                    break;
            
                case GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Left:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    break;
                
                case GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Right:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    break;
            
            }
            return horizAlign;
        }

        /// <summary>
        /// Mirror of W2I_HorizontalAlignment with the same Center fallback, so a round trip of
        /// Left, Right or Center returns the starting value.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.HorizontalAlignment I2W_HorizontalAlignment(System.Windows.Forms.HorizontalAlignment Alignment){
            GUIEngine.WorkBench.ControlContainer.HorizontalAlignment alignment = GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Center;
            switch (Alignment)
            {
                case System.Windows.Forms.HorizontalAlignment.Center:
                    alignment = GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Center;
                    break;                
                case System.Windows.Forms.HorizontalAlignment.Left:
                    alignment = GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Left;
                    break;
                case System.Windows.Forms.HorizontalAlignment.Right:
                    alignment = GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Right;
                    break;
             }
              return alignment;
        }

        /// <summary>
        /// Details, SmallIcon, LargeIcon and List map by name. Any value without a case returns
        /// List, which is also the seed.
        /// </summary>
        public static System.Windows.Forms.View W2I_View(GUIEngine.WorkBench.ControlContainer.View view)
        {
            System.Windows.Forms.View retView = System.Windows.Forms.View.List;
            switch (view)
            {
                case GUIEngine.WorkBench.ControlContainer.View.Details:
                    retView = System.Windows.Forms.View.Details;
                    break;
                case GUIEngine.WorkBench.ControlContainer.View.SmallIcon:
                    retView = System.Windows.Forms.View.SmallIcon;
                    break;
                case GUIEngine.WorkBench.ControlContainer.View.LargeIcon:
                    retView = System.Windows.Forms.View.LargeIcon;
                    break;
                case GUIEngine.WorkBench.ControlContainer.View.List:
                    retView = System.Windows.Forms.View.List;
                    break;
            }
            return retView;
        }

        /// <summary>
        /// WinForms View also has Tile, which has no case here. So I2W_View(View.Tile) returns
        /// List, and converting that back with W2I_View gives List rather than Tile.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.View I2W_View(System.Windows.Forms.View view)
        {
            GUIEngine.WorkBench.ControlContainer.View retView = GUIEngine.WorkBench.ControlContainer.View.List;
            switch (view)
            {
                case System.Windows.Forms.View.Details:
                    retView = GUIEngine.WorkBench.ControlContainer.View.Details;
                    break;
                case System.Windows.Forms.View.SmallIcon:
                    retView = GUIEngine.WorkBench.ControlContainer.View.SmallIcon;
                    break;
                case System.Windows.Forms.View.LargeIcon:
                    retView = GUIEngine.WorkBench.ControlContainer.View.LargeIcon;
                    break;
                case System.Windows.Forms.View.List:
                    retView = GUIEngine.WorkBench.ControlContainer.View.List;
                    break;

            }
            return retView;
        }
    }

    /// <summary>
    /// Conversion pair for the sort order of a property grid.
    /// </summary>
    class EnumPropertySort
    {
        /// <summary>
        /// NoSort is the seed. Alphabetical, Categorized, CategorizedAlphabetical and NoSort each
        /// map to their same-named member.
        /// </summary>
        public static System.Windows.Forms.PropertySort W2I_PropertySort(GUIEngine.WorkBench.ControlContainer.PropertySort sort)
        {
            System.Windows.Forms.PropertySort tempSort = System.Windows.Forms.PropertySort.NoSort;
            switch (sort)
            {
                case GUIEngine.WorkBench.ControlContainer.PropertySort.Alphabetical:
                    tempSort = System.Windows.Forms.PropertySort.Alphabetical;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertySort.Categorized:
                    tempSort = System.Windows.Forms.PropertySort.Categorized;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertySort.CategorizedAlphabetical:
                    tempSort = System.Windows.Forms.PropertySort.CategorizedAlphabetical;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertySort.NoSort:
                    tempSort = System.Windows.Forms.PropertySort.NoSort;
                    break;
            }

            return tempSort;
        }

        /// <summary>
        /// WinForms PropertySort is a flags enum with NoSort 0, Alphabetical 1, Categorized 2 and
        /// CategorizedAlphabetical 3. Alphabetical combined with Categorized therefore equals 3 and
        /// matches the CategorizedAlphabetical case.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.PropertySort I2W_PropertySort(System.Windows.Forms.PropertySort sort)
        {
            GUIEngine.WorkBench.ControlContainer.PropertySort tempSort = GUIEngine.WorkBench.ControlContainer.PropertySort.NoSort;

            switch (sort)
            {
                case System.Windows.Forms.PropertySort.Alphabetical:
                    tempSort = GUIEngine.WorkBench.ControlContainer.PropertySort.Alphabetical;
     break;
                case System.Windows.Forms.PropertySort.Categorized:
                    tempSort = GUIEngine.WorkBench.ControlContainer.PropertySort.Categorized;
     break;
                case System.Windows.Forms.PropertySort.CategorizedAlphabetical:
                    tempSort = GUIEngine.WorkBench.ControlContainer.PropertySort.CategorizedAlphabetical;
     break;
                case System.Windows.Forms.PropertySort.NoSort:
                    tempSort = GUIEngine.WorkBench.ControlContainer.PropertySort.NoSort;
                    break;
            }
            return tempSort;
        }
    }

    /// <summary>
    /// Targets System.ComponentModel.PropertyTabScope rather than a Windows Forms type. Global is
    /// the fallback in both directions.
    /// </summary>
    class EnumPropertyTabScope
    {
        /// <summary>
        /// Component, Document, Global and Static map by name. Anything unmatched becomes Global.
        /// </summary>
        public static System.ComponentModel.PropertyTabScope W2I_PropertyTabScope(GUIEngine.WorkBench.ControlContainer.PropertyTabScope scope)
        {
            System.ComponentModel.PropertyTabScope tempScope = System.ComponentModel.PropertyTabScope.Global;
            switch (scope)
            {
                case GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Component:
                    tempScope = System.ComponentModel.PropertyTabScope.Component;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Document:
                    tempScope = System.ComponentModel.PropertyTabScope.Document;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Global:
                    tempScope = System.ComponentModel.PropertyTabScope.Global;
                    break;
                case GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Static:
                    tempScope = System.ComponentModel.PropertyTabScope.Static;
                    break;
            }
            return tempScope;
        }

        /// <summary>
        /// All four System.ComponentModel members have a case, so Global is returned for an
        /// undefined value only when it is not Global itself.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.PropertyTabScope I2W_PropertyTabScope(System.ComponentModel.PropertyTabScope scope)
        {
            GUIEngine.WorkBench.ControlContainer.PropertyTabScope tempScope = GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Global;
            switch (scope)
            {
                case System.ComponentModel.PropertyTabScope.Component:
                    tempScope = GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Component;
                    break;
                case System.ComponentModel.PropertyTabScope.Document:
                    tempScope = GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Document;
                    break;
                case System.ComponentModel.PropertyTabScope.Global:
                    tempScope = GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Global;
                    break;
                case System.ComponentModel.PropertyTabScope.Static:
                    tempScope = GUIEngine.WorkBench.ControlContainer.PropertyTabScope.Static;
                    break;
            }
            return tempScope;
        }
    }

    /// <summary>
    /// Its methods are named W2I_PropertyTabScope and I2W_PropertyTabScope but convert
    /// GridItemType. The methods in EnumPropertyTabScope share those names, so calls must be
    /// qualified with EnumGridItemType to reach these.
    /// </summary>
    class EnumGridItemType
    {
        /// <summary>
        /// ArrayValue, Category, Property and Root each map to the same-named WinForms member. Root
        /// also serves as the fallback.
        /// </summary>
        public static System.Windows.Forms.GridItemType W2I_PropertyTabScope(GUIEngine.WorkBench.ControlContainer.GridItemType giType)
        {
            System.Windows.Forms.GridItemType tempGridItemType = System.Windows.Forms.GridItemType.Root;
            switch (giType)
            {
                case GUIEngine.WorkBench.ControlContainer.GridItemType.ArrayValue:
                    tempGridItemType = System.Windows.Forms.GridItemType.ArrayValue;
                    break;
                case GUIEngine.WorkBench.ControlContainer.GridItemType.Category:
                    tempGridItemType = System.Windows.Forms.GridItemType.Category;
                    break;
                case GUIEngine.WorkBench.ControlContainer.GridItemType.Property:
                    tempGridItemType = System.Windows.Forms.GridItemType.Property;
                    break;
                case GUIEngine.WorkBench.ControlContainer.GridItemType.Root:
                    tempGridItemType = System.Windows.Forms.GridItemType.Root;
                    break;
            }
            return tempGridItemType;
        }

        /// <summary>
        /// All four WinForms GridItemType members have a case, so the Root default is reached only
        /// by undefined values.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.GridItemType I2W_PropertyTabScope(System.Windows.Forms.GridItemType giType)
        {
            GUIEngine.WorkBench.ControlContainer.GridItemType tempGridItemType = GUIEngine.WorkBench.ControlContainer.GridItemType.Root;
            switch (giType)
            {
                case System.Windows.Forms.GridItemType.ArrayValue:
                    tempGridItemType = GUIEngine.WorkBench.ControlContainer.GridItemType.ArrayValue;
                    break;
                case System.Windows.Forms.GridItemType.Category:
                    tempGridItemType = GUIEngine.WorkBench.ControlContainer.GridItemType.Category;
                    break;
                case System.Windows.Forms.GridItemType.Property:
                    tempGridItemType = GUIEngine.WorkBench.ControlContainer.GridItemType.Property;
                    break;
                case System.Windows.Forms.GridItemType.Root:
                    tempGridItemType = GUIEngine.WorkBench.ControlContainer.GridItemType.Root;
                    break;
            }
            return tempGridItemType;
        }
    }

    /// <summary>
    /// Converts all six docking positions in each direction: Bottom, Fill, Left, None, Right and
    /// Top.
    /// </summary>
    class EnumDockStyle
    {

        /// <summary>
        /// None is returned for anything unmatched, so an unexpected value leaves the control
        /// undocked rather than raising an error.
        /// </summary>
        public static System.Windows.Forms.DockStyle W2I_DockStyle(GUIEngine.WorkBench.ControlContainer.DockStyle dockStyle)
        {
            System.Windows.Forms.DockStyle tempDockStyle = System.Windows.Forms.DockStyle.None;
            switch (dockStyle)
            {
                case GUIEngine.WorkBench.ControlContainer.DockStyle.Bottom:
                    tempDockStyle = System.Windows.Forms.DockStyle.Bottom;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DockStyle.Fill:
                    tempDockStyle = System.Windows.Forms.DockStyle.Fill;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DockStyle.Left:
                    tempDockStyle = System.Windows.Forms.DockStyle.Left;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DockStyle.None:
                    tempDockStyle = System.Windows.Forms.DockStyle.None;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DockStyle.Right:
                    tempDockStyle = System.Windows.Forms.DockStyle.Right;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DockStyle.Top:
                    tempDockStyle = System.Windows.Forms.DockStyle.Top;
                    break;
            }
            return tempDockStyle;
        }
        /// <summary>
        /// Every WinForms DockStyle member has a case here. A round trip through both methods
        /// therefore returns the starting value for each of them.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.DockStyle I2W_DockStyle(System.Windows.Forms.DockStyle dockStyle)
        {
            GUIEngine.WorkBench.ControlContainer.DockStyle tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.None;
            switch (dockStyle)
            {
                case System.Windows.Forms.DockStyle.Bottom:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.Bottom;
                    break;
                case System.Windows.Forms.DockStyle.Fill:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.Fill;
                    break;
                case System.Windows.Forms.DockStyle.Left:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.Left;
                    break;
                case System.Windows.Forms.DockStyle.None:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.None;
                    break;
                case System.Windows.Forms.DockStyle.Right:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.Right;
                    break;
                case System.Windows.Forms.DockStyle.Top:
                    tempDockStyle = GUIEngine.WorkBench.ControlContainer.DockStyle.Top;
                    break;
            }
            return tempDockStyle;
        }

    }


    /// <summary>
    /// Conversion pair for the three border styles.
    /// </summary>
    class EnumBorderStyle
    {
        /// <summary>
        /// Fixed3D, FixedSingle and None map by name, and None doubles as the fallback.
        /// </summary>
        public static System.Windows.Forms.BorderStyle W2I_BorderStyle(GUIEngine.WorkBench.ControlContainer.BorderStyle borderStyle)
        {
            System.Windows.Forms.BorderStyle tempBorderStyle = System.Windows.Forms.BorderStyle.None;
            switch (borderStyle)
            {
                case GUIEngine.WorkBench.ControlContainer.BorderStyle.Fixed3D:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    break;
                case GUIEngine.WorkBench.ControlContainer.BorderStyle.FixedSingle:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    break;
                case GUIEngine.WorkBench.ControlContainer.BorderStyle.None:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.None;
                    break;
            }
            return tempBorderStyle;
        }
        /// <summary>
        /// All three WinForms BorderStyle members have cases, so None is returned for an unmatched
        /// value only when it is undefined.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.BorderStyle I2W_BorderStyle(System.Windows.Forms.BorderStyle borderStyle)
        {
            GUIEngine.WorkBench.ControlContainer.BorderStyle tempBorderStyle = GUIEngine.WorkBench.ControlContainer.BorderStyle.None;
            switch (borderStyle)
            {
                case System.Windows.Forms.BorderStyle.Fixed3D:
                    tempBorderStyle = GUIEngine.WorkBench.ControlContainer.BorderStyle.Fixed3D;
                    break;
                case System.Windows.Forms.BorderStyle.FixedSingle:
                    tempBorderStyle = GUIEngine.WorkBench.ControlContainer.BorderStyle.FixedSingle;
                    break;
                case System.Windows.Forms.BorderStyle.None:
                    tempBorderStyle = GUIEngine.WorkBench.ControlContainer.BorderStyle.None;
                    break;
            }
            return tempBorderStyle;
  }
 }

    /// <summary>
    /// The forward method is named W2I_EnumDragDropEffects, with an extra Enum in its name, while
    /// its partner is I2W_DragDropEffects.
    /// </summary>
    class EnumDragDropEffects
    {
        /// <summary>
        /// The switch compares whole values. Any input equal to none of the six listed members,
        /// whether combined or undefined, returns None.
        /// </summary>
        public static System.Windows.Forms.DragDropEffects W2I_EnumDragDropEffects(GUIEngine.WorkBench.ControlContainer.DragDropEffects dragEffect)
        {
            System.Windows.Forms.DragDropEffects tempDragDropEffect = System.Windows.Forms.DragDropEffects.None;
            switch (dragEffect)
            {
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.All:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.All;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.Copy:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Copy;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.Link:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Link;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.Move:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Move;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.None:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.None;
                    break;
                case GUIEngine.WorkBench.ControlContainer.DragDropEffects.Scroll:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Scroll;
                    break;
            }
            return tempDragDropEffect;
        }

        /// <summary>
        /// WinForms DragDropEffects is a flags enum, and the switch compares whole values. Copy |
        /// Move (value 3) matches no case and returns None. All equals Copy | Move | Scroll, so a
        /// combination that includes Link never maps to All.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.DragDropEffects I2W_DragDropEffects(System.Windows.Forms.DragDropEffects dragEffect)
        {
            GUIEngine.WorkBench.ControlContainer.DragDropEffects tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.None;
            switch (dragEffect)
            {
                case System.Windows.Forms.DragDropEffects.All:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.All;
                    break;
                case System.Windows.Forms.DragDropEffects.Copy:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.Copy;
                    break;
                case System.Windows.Forms.DragDropEffects.Link:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.Link;
                    break;
                case System.Windows.Forms.DragDropEffects.Move:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.Move;
                    break;
                case System.Windows.Forms.DragDropEffects.None:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.None;
                    break;
                case System.Windows.Forms.DragDropEffects.Scroll:
                    tempDragDropEffect = GUIEngine.WorkBench.ControlContainer.DragDropEffects.Scroll;
                    break;
            }
            return tempDragDropEffect;
        }
    }

    /// <summary>
    /// Conversion pair for the two automatic sizing modes.
    /// </summary>
    class EnumAutoSizeMode
    {
        /// <summary>
        /// GrowAndShrink and GrowOnly map by name. GrowAndShrink is both a case and the fallback
        /// for unmatched input.
        /// </summary>
        public static System.Windows.Forms.AutoSizeMode W2I_AutoSizeMode(GUIEngine.WorkBench.ControlContainer.AutoSizeMode enumObj)
        {
            System.Windows.Forms.AutoSizeMode tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            switch (enumObj)
            {
                case GUIEngine.WorkBench.ControlContainer.AutoSizeMode.GrowAndShrink:
                    tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    break;
                case GUIEngine.WorkBench.ControlContainer.AutoSizeMode.GrowOnly:
                    tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
                    break;
            }
            return tempAutoSizeMode;
        }

        /// <summary>
        /// Both WinForms AutoSizeMode members have cases, so the GrowAndShrink fallback matters
        /// only for undefined values.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.AutoSizeMode I2W_AutoSizeMode(System.Windows.Forms.AutoSizeMode enumObj)
        {
            GUIEngine.WorkBench.ControlContainer.AutoSizeMode tempAutoSizeMode = GUIEngine.WorkBench.ControlContainer.AutoSizeMode.GrowAndShrink;
            switch (enumObj)
            {
                case System.Windows.Forms.AutoSizeMode.GrowAndShrink:
                    tempAutoSizeMode = GUIEngine.WorkBench.ControlContainer.AutoSizeMode.GrowAndShrink;
                    break;
                case System.Windows.Forms.AutoSizeMode.GrowOnly:
                    tempAutoSizeMode = GUIEngine.WorkBench.ControlContainer.AutoSizeMode.GrowOnly;
                    break;
            }
            return tempAutoSizeMode;
        }
    }

    /// <summary>
    /// Conversion pair for automatic validation, covering all four members in each direction.
    /// </summary>
    class EnumAutoValidate
    {
        /// <summary>
        /// Inherit, Disable, EnablePreventFocusChange and EnableAllowFocusChange map by name.
        /// Disable is the fallback, so an unmatched value switches automatic validation off rather
        /// than inheriting it.
        /// </summary>
        public static System.Windows.Forms.AutoValidate W2I_AutoValidate(GUIEngine.WorkBench.ControlContainer.AutoValidate enumObj)
        {

            System.Windows.Forms.AutoValidate tempAutoValidate = System.Windows.Forms.AutoValidate.Disable;
            switch (enumObj)
            {
                case GUIEngine.WorkBench.ControlContainer.AutoValidate.Inherit:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.Inherit;
                    break;
                case GUIEngine.WorkBench.ControlContainer.AutoValidate.Disable:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.Disable;
                    break;
                case GUIEngine.WorkBench.ControlContainer.AutoValidate.EnablePreventFocusChange:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
                    break;
                case GUIEngine.WorkBench.ControlContainer.AutoValidate.EnableAllowFocusChange:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                    break;
            }
            return tempAutoValidate;
        }

        /// <summary>
        /// The cases are listed in a different order than in W2I_AutoValidate, which makes no
        /// difference to a switch. WinForms Inherit has the value -1 and is still matched exactly
        /// by its own case.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.AutoValidate I2W_AutoValidate(System.Windows.Forms.AutoValidate enumObj)
        {
            GUIEngine.WorkBench.ControlContainer.AutoValidate tempAutoValidate = GUIEngine.WorkBench.ControlContainer.AutoValidate.Disable;
            switch (enumObj)
            {
                case System.Windows.Forms.AutoValidate.Disable:
                    tempAutoValidate = GUIEngine.WorkBench.ControlContainer.AutoValidate.Disable;
                    break;
                case System.Windows.Forms.AutoValidate.EnablePreventFocusChange:
                    tempAutoValidate = GUIEngine.WorkBench.ControlContainer.AutoValidate.EnablePreventFocusChange;
                    break;
                case System.Windows.Forms.AutoValidate.EnableAllowFocusChange:
                    tempAutoValidate = GUIEngine.WorkBench.ControlContainer.AutoValidate.EnableAllowFocusChange;
                    break;
                case System.Windows.Forms.AutoValidate.Inherit:
                    tempAutoValidate = GUIEngine.WorkBench.ControlContainer.AutoValidate.Inherit;
                    break;
            }
            return tempAutoValidate;
        }
    }
}
