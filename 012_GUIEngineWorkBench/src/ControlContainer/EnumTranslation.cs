namespace GUIEngine.WorkBench.ControlContainer
{
    using GUIEngine.WorkBench;
    using GUIEngine.WorkBench.ControlContainer;

    class EnumTranslation{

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

        public static System.Windows.Forms.HorizontalAlignment W2I_HorizontalAlignment(GUIEngine.WorkBench.HorizontalAlignment Alignment){
            System.Windows.Forms.HorizontalAlignment horizAlign = System.Windows.Forms.HorizontalAlignment.Center;


            switch (Alignment)
            {
                case GUIEngine.WorkBench.HorizontalAlignment.Center:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Center;
                    break;
            
                case GUIEngine.WorkBench.HorizontalAlignment.Left:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    break;
                
                case GUIEngine.WorkBench.HorizontalAlignment.Right:
                    horizAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    break;
            
            }
            return horizAlign;
        }

        public static GUIEngine.WorkBench.HorizontalAlignment I2W_HorizontalAlignment(System.Windows.Forms.HorizontalAlignment Alignment){
            GUIEngine.WorkBench.HorizontalAlignment alignment = GUIEngine.WorkBench.HorizontalAlignment.Center;
            switch (Alignment)
            {
                case System.Windows.Forms.HorizontalAlignment.Center:
                    alignment = GUIEngine.WorkBench.HorizontalAlignment.Center;
                    break;                
                case System.Windows.Forms.HorizontalAlignment.Left:
                    alignment = GUIEngine.WorkBench.HorizontalAlignment.Left;
                    break;
                case System.Windows.Forms.HorizontalAlignment.Right:
                    alignment = GUIEngine.WorkBench.HorizontalAlignment.Right;
                    break;
             }
              return alignment;
        }

        public static System.Windows.Forms.View W2I_View(GUIEngine.WorkBench.View view)
        {
            System.Windows.Forms.View retView = System.Windows.Forms.View.List;
            switch (view)
            {
                case GUIEngine.WorkBench.View.Details:
                    retView = System.Windows.Forms.View.Details;
                    break;
                case GUIEngine.WorkBench.View.SmallIcon:
                    retView = System.Windows.Forms.View.SmallIcon;
                    break;
                case GUIEngine.WorkBench.View.LargeIcon:
                    retView = System.Windows.Forms.View.LargeIcon;
                    break;
                case GUIEngine.WorkBench.View.List:
                    retView = System.Windows.Forms.View.List;
                    break;
            }
            return retView;
        }

        public static GUIEngine.WorkBench.View I2W_View(System.Windows.Forms.View view)
        {
            GUIEngine.WorkBench.View retView = GUIEngine.WorkBench.View.List;
            switch (view)
            {
                case System.Windows.Forms.View.Details:
                    retView = GUIEngine.WorkBench.View.Details;
                    break;
                case System.Windows.Forms.View.SmallIcon:
                    retView = GUIEngine.WorkBench.View.SmallIcon;
                    break;
                case System.Windows.Forms.View.LargeIcon:
                    retView = GUIEngine.WorkBench.View.LargeIcon;
                    break;
                case System.Windows.Forms.View.List:
                    retView = GUIEngine.WorkBench.View.List;
                    break;

            }
            return retView;
        }
    }

    class EnumPropertySort
    {
        public static System.Windows.Forms.PropertySort W2I_PropertySort(GUIEngine.WorkBench.PropertySort sort)
        {
            System.Windows.Forms.PropertySort tempSort = System.Windows.Forms.PropertySort.NoSort;
            switch (sort)
            {
                case GUIEngine.WorkBench.PropertySort.Alphabetical:
                    tempSort = System.Windows.Forms.PropertySort.Alphabetical;
                    break;
                case GUIEngine.WorkBench.PropertySort.Categorized:
                    tempSort = System.Windows.Forms.PropertySort.Categorized;
                    break;
                case GUIEngine.WorkBench.PropertySort.CategorizedAlphabetical:
                    tempSort = System.Windows.Forms.PropertySort.CategorizedAlphabetical;
                    break;
                case GUIEngine.WorkBench.PropertySort.NoSort:
                    tempSort = System.Windows.Forms.PropertySort.NoSort;
                    break;
            }

            return tempSort;
        }

        public static GUIEngine.WorkBench.PropertySort I2W_PropertySort(System.Windows.Forms.PropertySort sort)
        {
            GUIEngine.WorkBench.PropertySort tempSort = GUIEngine.WorkBench.PropertySort.NoSort;

            switch (sort)
            {
                case System.Windows.Forms.PropertySort.Alphabetical:
                    tempSort = GUIEngine.WorkBench.PropertySort.Alphabetical;
     break;
                case System.Windows.Forms.PropertySort.Categorized:
                    tempSort = GUIEngine.WorkBench.PropertySort.Categorized;
     break;
                case System.Windows.Forms.PropertySort.CategorizedAlphabetical:
                    tempSort = GUIEngine.WorkBench.PropertySort.CategorizedAlphabetical;
     break;
                case System.Windows.Forms.PropertySort.NoSort:
                    tempSort = GUIEngine.WorkBench.PropertySort.NoSort;
                    break;
            }
            return tempSort;
        }
    }

    class EnumPropertyTabScope
    {
        public static System.ComponentModel.PropertyTabScope W2I_PropertyTabScope(GUIEngine.WorkBench.PropertyTabScope scope)
        {
            System.ComponentModel.PropertyTabScope tempScope = System.ComponentModel.PropertyTabScope.Global;
            switch (scope)
            {
                case GUIEngine.WorkBench.PropertyTabScope.Component:
                    tempScope = System.ComponentModel.PropertyTabScope.Component;
                    break;
                case GUIEngine.WorkBench.PropertyTabScope.Document:
                    tempScope = System.ComponentModel.PropertyTabScope.Document;
                    break;
                case GUIEngine.WorkBench.PropertyTabScope.Global:
                    tempScope = System.ComponentModel.PropertyTabScope.Global;
                    break;
                case GUIEngine.WorkBench.PropertyTabScope.Static:
                    tempScope = System.ComponentModel.PropertyTabScope.Static;
                    break;
            }
            return tempScope;
        }

        public static GUIEngine.WorkBench.PropertyTabScope I2W_PropertyTabScope(System.ComponentModel.PropertyTabScope scope)
        {
            GUIEngine.WorkBench.PropertyTabScope tempScope = GUIEngine.WorkBench.PropertyTabScope.Global;
            switch (scope)
            {
                case System.ComponentModel.PropertyTabScope.Component:
                    tempScope = GUIEngine.WorkBench.PropertyTabScope.Component;
                    break;
                case System.ComponentModel.PropertyTabScope.Document:
                    tempScope = GUIEngine.WorkBench.PropertyTabScope.Document;
                    break;
                case System.ComponentModel.PropertyTabScope.Global:
                    tempScope = GUIEngine.WorkBench.PropertyTabScope.Global;
                    break;
                case System.ComponentModel.PropertyTabScope.Static:
                    tempScope = GUIEngine.WorkBench.PropertyTabScope.Static;
                    break;
            }
            return tempScope;
        }
    }

    class EnumGridItemType
    {
        public static System.Windows.Forms.GridItemType W2I_PropertyTabScope(GUIEngine.WorkBench.GridItemType giType)
        {
            System.Windows.Forms.GridItemType tempGridItemType = System.Windows.Forms.GridItemType.Root;
            switch (giType)
            {
                case GUIEngine.WorkBench.GridItemType.ArrayValue:
                    tempGridItemType = System.Windows.Forms.GridItemType.ArrayValue;
                    break;
                case GUIEngine.WorkBench.GridItemType.Category:
                    tempGridItemType = System.Windows.Forms.GridItemType.Category;
                    break;
                case GUIEngine.WorkBench.GridItemType.Property:
                    tempGridItemType = System.Windows.Forms.GridItemType.Property;
                    break;
                case GUIEngine.WorkBench.GridItemType.Root:
                    tempGridItemType = System.Windows.Forms.GridItemType.Root;
                    break;
            }
            return tempGridItemType;
        }

        public static GUIEngine.WorkBench.GridItemType I2W_PropertyTabScope(System.Windows.Forms.GridItemType giType)
        {
            GUIEngine.WorkBench.GridItemType tempGridItemType = GUIEngine.WorkBench.GridItemType.Root;
            switch (giType)
            {
                case System.Windows.Forms.GridItemType.ArrayValue:
                    tempGridItemType = GUIEngine.WorkBench.GridItemType.ArrayValue;
                    break;
                case System.Windows.Forms.GridItemType.Category:
                    tempGridItemType = GUIEngine.WorkBench.GridItemType.Category;
                    break;
                case System.Windows.Forms.GridItemType.Property:
                    tempGridItemType = GUIEngine.WorkBench.GridItemType.Property;
                    break;
                case System.Windows.Forms.GridItemType.Root:
                    tempGridItemType = GUIEngine.WorkBench.GridItemType.Root;
                    break;
            }
            return tempGridItemType;
        }
    }

    class EnumDockStyle
    {

        public static System.Windows.Forms.DockStyle W2I_DockStyle(GUIEngine.WorkBench.DockStyle dockStyle)
        {
            System.Windows.Forms.DockStyle tempDockStyle = System.Windows.Forms.DockStyle.None;
            switch (dockStyle)
            {
                case GUIEngine.WorkBench.DockStyle.Bottom:
                    tempDockStyle = System.Windows.Forms.DockStyle.Bottom;
                    break;
                case GUIEngine.WorkBench.DockStyle.Fill:
                    tempDockStyle = System.Windows.Forms.DockStyle.Fill;
                    break;
                case GUIEngine.WorkBench.DockStyle.Left:
                    tempDockStyle = System.Windows.Forms.DockStyle.Left;
                    break;
                case GUIEngine.WorkBench.DockStyle.None:
                    tempDockStyle = System.Windows.Forms.DockStyle.None;
                    break;
                case GUIEngine.WorkBench.DockStyle.Right:
                    tempDockStyle = System.Windows.Forms.DockStyle.Right;
                    break;
                case GUIEngine.WorkBench.DockStyle.Top:
                    tempDockStyle = System.Windows.Forms.DockStyle.Top;
                    break;
            }
            return tempDockStyle;
        }
        public static GUIEngine.WorkBench.DockStyle I2W_DockStyle(System.Windows.Forms.DockStyle dockStyle)
        {
            GUIEngine.WorkBench.DockStyle tempDockStyle = GUIEngine.WorkBench.DockStyle.None;
            switch (dockStyle)
            {
                case System.Windows.Forms.DockStyle.Bottom:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.Bottom;
                    break;
                case System.Windows.Forms.DockStyle.Fill:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.Fill;
                    break;
                case System.Windows.Forms.DockStyle.Left:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.Left;
                    break;
                case System.Windows.Forms.DockStyle.None:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.None;
                    break;
                case System.Windows.Forms.DockStyle.Right:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.Right;
                    break;
                case System.Windows.Forms.DockStyle.Top:
                    tempDockStyle = GUIEngine.WorkBench.DockStyle.Top;
                    break;
            }
            return tempDockStyle;
        }

    }


    class EnumBorderStyle
    {
        public static System.Windows.Forms.BorderStyle W2I_BorderStyle(GUIEngine.WorkBench.BorderStyle borderStyle)
        {
            System.Windows.Forms.BorderStyle tempBorderStyle = System.Windows.Forms.BorderStyle.None;
            switch (borderStyle)
            {
                case GUIEngine.WorkBench.BorderStyle.Fixed3D:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    break;
                case GUIEngine.WorkBench.BorderStyle.FixedSingle:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    break;
                case GUIEngine.WorkBench.BorderStyle.None:
                    tempBorderStyle = System.Windows.Forms.BorderStyle.None;
                    break;
            }
            return tempBorderStyle;
        }
        public static GUIEngine.WorkBench.BorderStyle I2W_BorderStyle(System.Windows.Forms.BorderStyle borderStyle)
        {
            GUIEngine.WorkBench.BorderStyle tempBorderStyle = GUIEngine.WorkBench.BorderStyle.None;
            switch (borderStyle)
            {
                case System.Windows.Forms.BorderStyle.Fixed3D:
                    tempBorderStyle = GUIEngine.WorkBench.BorderStyle.Fixed3D;
                    break;
                case System.Windows.Forms.BorderStyle.FixedSingle:
                    tempBorderStyle = GUIEngine.WorkBench.BorderStyle.FixedSingle;
                    break;
                case System.Windows.Forms.BorderStyle.None:
                    tempBorderStyle = GUIEngine.WorkBench.BorderStyle.None;
                    break;
            }
            return tempBorderStyle;
  }
 }

    class EnumDragDropEffects
    {
        public static System.Windows.Forms.DragDropEffects W2I_EnumDragDropEffects(GUIEngine.WorkBench.DragDropEffects dragEffect)
        {
            System.Windows.Forms.DragDropEffects tempDragDropEffect = System.Windows.Forms.DragDropEffects.None;
            switch (dragEffect)
            {
                case GUIEngine.WorkBench.DragDropEffects.All:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.All;
                    break;
                case GUIEngine.WorkBench.DragDropEffects.Copy:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Copy;
                    break;
                case GUIEngine.WorkBench.DragDropEffects.Link:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Link;
                    break;
                case GUIEngine.WorkBench.DragDropEffects.Move:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Move;
                    break;
                case GUIEngine.WorkBench.DragDropEffects.None:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.None;
                    break;
                case GUIEngine.WorkBench.DragDropEffects.Scroll:
                    tempDragDropEffect = System.Windows.Forms.DragDropEffects.Scroll;
                    break;
            }
            return tempDragDropEffect;
        }

        public static GUIEngine.WorkBench.DragDropEffects I2W_DragDropEffects(System.Windows.Forms.DragDropEffects dragEffect)
        {
            GUIEngine.WorkBench.DragDropEffects tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.None;
            switch (dragEffect)
            {
                case System.Windows.Forms.DragDropEffects.All:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.All;
                    break;
                case System.Windows.Forms.DragDropEffects.Copy:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.Copy;
                    break;
                case System.Windows.Forms.DragDropEffects.Link:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.Link;
                    break;
                case System.Windows.Forms.DragDropEffects.Move:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.Move;
                    break;
                case System.Windows.Forms.DragDropEffects.None:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.None;
                    break;
                case System.Windows.Forms.DragDropEffects.Scroll:
                    tempDragDropEffect = GUIEngine.WorkBench.DragDropEffects.Scroll;
                    break;
            }
            return tempDragDropEffect;
        }
    }

    class EnumAutoSizeMode
    {
        public static System.Windows.Forms.AutoSizeMode W2I_AutoSizeMode(GUIEngine.WorkBench.AutoSizeMode enumObj)
        {
            System.Windows.Forms.AutoSizeMode tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            switch (enumObj)
            {
                case GUIEngine.WorkBench.AutoSizeMode.GrowAndShrink:
                    tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    break;
                case GUIEngine.WorkBench.AutoSizeMode.GrowOnly:
                    tempAutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
                    break;
            }
            return tempAutoSizeMode;
        }

        public static GUIEngine.WorkBench.AutoSizeMode I2W_AutoSizeMode(System.Windows.Forms.AutoSizeMode enumObj)
        {
            GUIEngine.WorkBench.AutoSizeMode tempAutoSizeMode = GUIEngine.WorkBench.AutoSizeMode.GrowAndShrink;
            switch (enumObj)
            {
                case System.Windows.Forms.AutoSizeMode.GrowAndShrink:
                    tempAutoSizeMode = GUIEngine.WorkBench.AutoSizeMode.GrowAndShrink;
                    break;
                case System.Windows.Forms.AutoSizeMode.GrowOnly:
                    tempAutoSizeMode = GUIEngine.WorkBench.AutoSizeMode.GrowOnly;
                    break;
            }
            return tempAutoSizeMode;
        }
    }

    class EnumAutoValidate
    {
        public static System.Windows.Forms.AutoValidate W2I_AutoValidate(GUIEngine.WorkBench.AutoValidate enumObj)
        {

            System.Windows.Forms.AutoValidate tempAutoValidate = System.Windows.Forms.AutoValidate.Disable;
            switch (enumObj)
            {
                case GUIEngine.WorkBench.AutoValidate.Inherit:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.Inherit;
                    break;
                case GUIEngine.WorkBench.AutoValidate.Disable:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.Disable;
                    break;
                case GUIEngine.WorkBench.AutoValidate.EnablePreventFocusChange:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
                    break;
                case GUIEngine.WorkBench.AutoValidate.EnableAllowFocusChange:
                    tempAutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                    break;
            }
            return tempAutoValidate;
        }

        public static GUIEngine.WorkBench.AutoValidate I2W_AutoValidate(System.Windows.Forms.AutoValidate enumObj)
        {
            GUIEngine.WorkBench.AutoValidate tempAutoValidate = GUIEngine.WorkBench.AutoValidate.Disable;
            switch (enumObj)
            {
                case System.Windows.Forms.AutoValidate.Disable:
                    tempAutoValidate = GUIEngine.WorkBench.AutoValidate.Disable;
                    break;
                case System.Windows.Forms.AutoValidate.EnablePreventFocusChange:
                    tempAutoValidate = GUIEngine.WorkBench.AutoValidate.EnablePreventFocusChange;
                    break;
                case System.Windows.Forms.AutoValidate.EnableAllowFocusChange:
                    tempAutoValidate = GUIEngine.WorkBench.AutoValidate.EnableAllowFocusChange;
                    break;
                case System.Windows.Forms.AutoValidate.Inherit:
                    tempAutoValidate = GUIEngine.WorkBench.AutoValidate.Inherit;
                    break;
            }
            return tempAutoValidate;
        }
    }
}
