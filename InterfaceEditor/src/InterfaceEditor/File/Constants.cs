/*
 * Title, filter, caption and text tokens for the image, open, save and close dialogs, each written
 * as %FILE.name% with a lower-case suffix, the same percent-delimited pattern that Xml uses with
 * XMLLOAD.
 */
namespace InterfaceEditor.File
{
    public class Constants
    {
        public const string IMG_DIALOG_title = "%FILE.IMG_DIALOG_title%";
        public const string IMG_DIALOG_filter = "%FILE.IMG_DIALOG_filter%";
        public const string OPEN_DIALOG_title = "%FILE.OPEN_DIALOG_title%";
        public const string OPEN_DIALOG_filter = "%FILE.OPEN_DIALOG_filter%";
        public const string SAVE_DIALOG_title = "%FILE.SAVE_DIALOG_title%";
        public const string SAVE_DIALOG_filter = "%FILE.SAVE_DIALOG_filter%";
        public const string CLOSE_DIALOG_CAPTION = "%FILE.CLOSE_DIALOG_caption%";
        public const string CLOSE_DIALOG_TEXT = "%FILE.CLOSE_DIALOG_text%";
    }
}
