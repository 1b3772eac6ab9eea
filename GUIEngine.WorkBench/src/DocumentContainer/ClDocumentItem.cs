namespace GUIEngine.WorkBench.DocumentContainer
{
	using GUIEngine.WorkBench.ControlContainer;

	/// <summary>Represents an edit profile document object.</summary>
	public class ClDocumentItem : IDocumentItem
	{
		private bool visible;
		private IDocumentView document;
		private string name = null;
		private string text = null; 
		private string context = null;
		private bool hidden;
		/// <summary> Gets or set the name of the document item.</summary>
		public string Name{get{return name;} set{name = value;}}
		/// <summary> Gets or set the text of the document item.</summary>
		public string Text {get{return text;} set{text = value;if(document != null)document.Text = value;}}
		/// <summary> Gets or set the context of the document item.</summary>
		public string Context {get{return context;} set{context = value;}}
		/// <summary> Gets or set the value indicating if the document is to be displayed.</summary>
		public bool Visible{get{return visible;} set{visible = value;if(document != null)document.Visible = value;}}
		/// <summary> Gets or set the hidden flag.</summary>
		public bool Hidden{get{return hidden;}set{hidden = value;}}
		/// <summary> Gets or set the IDocumentView that will be set as a document for display.</summary>
		public IDocumentView Document {get{return document;} set{document = value;}}
	}
}
