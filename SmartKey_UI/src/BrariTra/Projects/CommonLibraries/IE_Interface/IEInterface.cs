/*
 * Opens a visible Internet Explorer window through COM. DisplayHTML navigates it to the given
 * string, and DisplayXML loads a blank page and writes the given text into its document.
 */
using System;

namespace BrariTra.Projects.CommonLibraries.IE_Interface
{
	/// <summary>
	/// Summary description for IEInterface.
	/// </summary>
	public class IEInterface 
	{
		public IEInterface()
		{
			
		}

		public void DisplayHTML(string html)
		{
			
			SHDocVw.InternetExplorer ie;
			object obj1;
			object obj2;
			object obj3;
			object obj4;
			try
			{
				ie = new SHDocVw.InternetExplorerClass();
				ie.Visible = true;
				// Missing.Value fills the four optional Navigate arguments, which must be passed
				// by ref.
				obj1 = System.Reflection.Missing.Value;
				obj2 = System.Reflection.Missing.Value;
				obj3 = System.Reflection.Missing.Value;
				obj4 = System.Reflection.Missing.Value;
				ie.Navigate(html,ref obj1,ref obj2,ref obj3,ref obj4);
			}
			catch (Exception)
			{
			}
		}
		public void DisplayXML(string xml_string)
		{
			SHDocVw.InternetExplorer ie;
			mshtml.IHTMLDocument2 doc;
			object obj1;
			object obj2;
			object obj3;
			object obj4;
			ie=new SHDocVw.InternetExplorerClass();
			ie.Visible=true;
			obj1 = System.Reflection.Missing.Value;
			obj2 = System.Reflection.Missing.Value;
			obj3 = System.Reflection.Missing.Value;
			obj4 = System.Reflection.Missing.Value;

			ie.Navigate("about:blank",ref obj1,ref obj2,ref obj3,ref obj4);
			while (ie.Busy || ie.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
			{
				System.Threading.Thread.Sleep(10);
			}
			// The blank page supplies the document that writeln fills, and close ends the write.
			doc = ie.Document as mshtml.IHTMLDocument2;
			doc.writeln(new object[] {xml_string});
			doc.close();
		}
	}
}
