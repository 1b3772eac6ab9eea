/*
 * Signature of ListSelect.listBox1Selected; the args carry the full path selected in the left list.
 */
namespace SmartKey_UI.UserControls
{
	public delegate void ListBox1SelectedEventHandler(object sender, ListBox1SelectedEventArgs e);
}
