/*
 * Exception thrown when an expected attribute is missing from an XML representation; it is
 * serializable and takes an optional message.
 */
using System;

namespace ObjectStore.xml {
  /// <summary>
  /// Used when an attribute is not found in the XML representation.
  /// </summary>
  [Serializable]
  public class XMLAttributeNotFound : System.Exception
  {
    public XMLAttributeNotFound(string sMessage)
      : base(sMessage)
    { }

    public XMLAttributeNotFound()
      : base()
    { }
  }
}
