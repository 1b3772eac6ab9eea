/*
 * Status-strip control contract. Panels of several kinds, such as text, image, progress bar,
 * button, text box, spacer or any control object, are added under a Name and return an int. Most
 * later calls take either an int Id or that Name, while ShowItems and ClearItems act on a Context
 * string. Invoke and BeginInvoke run a delegate through the control, either waiting for it or
 * returning an IAsyncResult.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemStatusStrip.
	/// </summary>
    public interface IControlItem_StatusStrip : IControlItem
    {
        event EventStatusStripClickDelegate StatusStripBar_Click;
        event EventStatusStripPanelClickDelegate StatusStripPanel_Click;
        event EventStatusStripItemClickDelegate StatusStripItem_Click;
        event EventKeyDown StatusStripItem_KeyDown;
        event EventKeyUp StatusStripItem_KeyUp;

        /// <summary>
        /// The parameterless Invoke overloads suit delegates with no arguments, while the others
        /// pass an object array.
        /// </summary>
        object Invoke(System.Delegate method);
        IAsyncResult BeginInvoke(System.Delegate method);
        object Invoke(System.Delegate method, object[] parameters);
        IAsyncResult BeginInvoke(System.Delegate method, object[] parameters);
        /// <summary>
        /// Add accepts any object as the item, so its type is not checked by this interface.
        /// </summary>
        int Add(string Name, object ToolstripControl);
        int AddText(string Name, string Text);
        /// <summary>
        /// Width is optional, and the Spring flag is given separately.
        /// </summary>
        int AddText(string Name, string Text, bool Spring);
        int AddText(string Name, string Text, bool Spring, int Width);
        void SetText(int Id, string Text);
        void SetText(string Name, string Text);
        string GetText(int Id);
        string GetText(string Name);
        int AddImage(string Name, Image Img);
        int AddImage(string Name, IImage Img);
        /// <summary>
        /// Images can be set as a platform Image or as this namespace's IImage, by id or by name.
        /// </summary>
        void SetImage(int Id, Image Img);
        void SetImage(string Name, Image Img);
        void SetImage(int Id, IImage Img);
        void SetImage(string Name, IImage Img);
        int AddProgressBar(string Name);
        /// <summary>
        /// Value, Maximum and Minimum can be read by id, but the range is only given when the bar
        /// is added.
        /// </summary>
        int GetProgressBarValue(int Id);
        int GetProgressBarMaximum(int Id);
        int GetProgressBarMinimum(int Id);
        int AddProgressBarWithMarquee(string Name,int Width,string ToolTipText,int Interval);
        void EnableProgressBar(int Id,bool enable);
        /// <summary>
        /// The full overload fixes width, starting value, range and step at creation, for example
        /// Minimum 0, Maximum 100, Value 0 and Step 10.
        /// </summary>
        int AddProgressBar(string Name, int Width, int Value, int Minimum, int Maximum, int Step, string ToolTipText);
        void SetValue(int Id, int Value);
        int AddFixedSpace(string Name, int Width);
        int AddResizableSpace(string Name);
        /// <summary>
        /// SearchItem turns a name into an int for the id-based calls.
        /// </summary>
        int SearchItem(string Name);
        void ShowItem(int Id, bool bShow);
        void ShowItem(string key, bool bShow);
        void ShowItems(string Context, bool bShow);
        void RemoveItem(int Id);
        void RemoveItem(string key);
        void ClearItems(string Context);
        object StatusStripControl { get; }
        int AddButton(string Name, string Text, int Width,Image im);
        int AddButton(string Name, string Text, int Width,IImage im);
        int AddControl(object control);
        /// <summary>
        /// Takes either an array of strings or a single string, plus the ItemKey of the target
        /// item.
        /// </summary>
        void UpdateAutoCompletititon(string[] strCol, string ItemKey);
        void UpdateAutoCompletititon(string str, string ItemKey);
        int AddTextBox(string Name, string Text, int Width);
	    /// <summary>
	    /// Both indexers return object, by key or by position, so callers cast to the concrete item
	    /// type.
	    /// </summary>
	    object this[string ItemKey] { get; }
        object this[int ItemIndex] { get; }
	}
}
