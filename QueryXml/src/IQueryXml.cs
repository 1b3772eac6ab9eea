/*
 * Contract for loading, building, selecting and querying an XML document; SelectNode sets the
 * nodes that AddNode and AddXML extend, and Execute returns matches as a sub-document or as value
 * and name lists.
 */
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.QueryXml
{
	public interface IQueryXml
	{
		bool New();
		bool Open(string filename);
		void Save(string filename);
		void Close();

		bool CreateNode(string nodename);
		bool CreateNode(string nodename, string property, string value);
		int	 SelectNode(string expr);

		bool AddNode(string nodename);
		bool AddNode(string nodename, string property, string value);

		bool AddXML(string filename);

		bool Execute(string expr, out IQueryXml result);
		bool Execute(string expr, out ArrayList result);
		bool Execute(string expr, out ArrayList result, out ArrayList node);
	}
}
