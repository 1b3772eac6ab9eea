/*
 * Looks up configuration values in XML files. Each method builds an XPath string from its
 * arguments and hands it to a new ClQueryXml, whose Execute fills an ArrayList with the matching
 * attribute values. All methods are static and share no state, so each call reads its file again.
 * Most files are found under the application's base directory, while the PCO code and description
 * readers take the path unchanged. Single-value readers take the first match. When nothing matches
 * they return an empty string or 0, and most of them first pass the missing key to
 * ErrorHandler.RaiseError.
 */
using System;
using System.Collections;
using System.Runtime;
using BrariTra.Projects.CommonLibraries.QueryXml;
using BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode;
using System.IO;

namespace SmartKey_UI
{
  public class ReadXml
  {
    /// <summary>
    /// Has nothing to set up, since every member is static and callers use the class without an
    /// instance.
    /// </summary>
    public ReadXml()
    {
    }

    /// <summary>
    /// Read the types of device from file Types.xml
    /// </summary>
    /// <param name="id">: id of device</param>
    /// <returns>Types of device</returns>
    public static ArrayList readTypes(ushort id)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;
      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Types.xml"));
      // For id 3 the query becomes TYPES/TYPE[@ID='3']/TABCONTROLS/TABPAGES/TABPAGE/@ID, returning
      // the ID of every tab page listed for that type as one list.
      xPath = "TYPES/TYPE[@ID='" + id + "']/TABCONTROLS/TABPAGES/TABPAGE";
      query.Execute(xPath + "/@ID", out result);
      return result;

    }

    /// <summary>
    /// Returns the ID of every MENUITEM under the STATE whose ID equals idStato in Menu.xml, as the
    /// whole list rather than a single value.
    /// </summary>
    public static ArrayList  readMenuEnabled(ushort idStato)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;
      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Menu.xml"));
      xPath = "MENUENABLED/STATE[@ID='" + idStato + "']/MENUITEMS/MENUITEM";
      query.Execute(xPath + "/@ID", out result);
      return result;
    }

    /// <summary>
    /// Narrows to one tab page of one type in Types.xml and returns its RWSTATE attribute as text.
    /// When the type or page is absent the result is an empty string and no error is raised.
    /// </summary>
    public static string readRWState(ushort idType, ushort idTabPage)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Types.xml"));
      xPath = "TYPES/TYPE[@ID='" + idType + "']/TABCONTROLS/TABPAGES/TABPAGE[@ID='" + idTabPage + "']";
      query.Execute(xPath + "/@RWSTATE", out result);
      if(result.Count > 0)
        return Convert.ToString(result[0]);
      return string.Empty;
    }

    public static string readParam(string fileName,string nodeName)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      // fileName is joined to the application base directory; an absolute fileName replaces that
      // directory, as Path.Combine does.
      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
      // Selects the PARAM whose ID equals nodeName under KIT-FILE-ROOT/PARAMS and returns only the
      // first VALUE found.
      xPath = "KIT-FILE-ROOT/PARAMS/PARAM" + "[@ID = '" + nodeName + "']";
      query.Execute(xPath + "/@VALUE", out result);
      if (result.Count > 0)
        return Convert.ToString(result[0]);
      return string.Empty;
    }

    /// <summary>
    /// Read the params into file Nxx.xml
    /// </summary>
    /// <param name="fileName">: name of kit file</param>
    /// <param name="paramName">: name of params section</param>
    /// <param name="nodeName">: name of param node</param>
    /// <returns></returns>
    public static ArrayList readParams(string fileName, string paramName, string nodeName)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
      // paramName and nodeName are inserted as element names, so readParams(f, "P", "N") queries
      // KIT-FILE-ROOT/P/N/@VALUE and returns the value of every N, not just one.
      xPath = "KIT-FILE-ROOT/" + paramName + "/" + nodeName;
      query.Execute(xPath + "/@VALUE", out result);
      return result;
    }


    /// <summary>
    /// Read the descriptions of all PCO types from the given file using query XPath
    /// </summary>
    /// <param name="sFileName">the name of file to be read</param>
    /// <returns>a list that contains the descriptions of PCO types</returns>
    public static ArrayList readPcoTypes(string sFileName)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName));
      // Lists every PCOTYPE's DESCRIPTION; these descriptions are the keys that readPcoModels and
      // readCodePcoType match against.
      xPath = "PCOTYPES/PCOTYPE";
      query.Execute(xPath + "/@DESCRIPTION", out result);
      return result;
    }

    /// <summary>
    /// Returns the DESCRIPTION of each PCOMODEL inside the PCOTYPE whose DESCRIPTION equals
    /// pycoType; the text must match the file exactly.
    /// </summary>
    public static ArrayList readPcoModels(string sFileName, string pycoType)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName));
      xPath = "PCOTYPES/PCOTYPE[@DESCRIPTION ='" + pycoType + "']/PCOMODEL/@DESCRIPTION";
      query.Execute(xPath, out result);
      return result;
    }

    /// <summary>
    /// Read the code of PCO type from file Input-Output.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="filename"> the name of file to be read</param>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="name"> the description of PCO type</param>
    /// <returns>the code of PCO type</returns>
    public static ushort readCodePcoType(string filename, string errFileName, string name)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      // filename is used as given, not joined to the application base directory as in the readers
      // above.
      query = new ClQueryXml(filename);
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] parameter = new string[1];
      xPath = "PCOTYPES/PCOTYPE[@DESCRIPTION='" + name + "']";
      // Maps a description to the type's NAME attribute, which must convert to a ushort.
      // Convert.ToUInt16 throws on text that is not a number or exceeds 65535, for example
      // "70000".
      query.Execute(xPath + "/@NAME", out result);

      if (result.Count > 0)
        return Convert.ToUInt16(result[0]);

      // When no PCOTYPE has this description, the description itself becomes the single parameter
      // of the PcoTypeNotFound message, and 0 is returned if RaiseError comes back.
      parameter[0] = name;
      errorHandler.RaiseError("PcoTypeNotFound", parameter);
      return 0;
    }

    /// <summary>
    /// Read the code of PCO model from file Input-Output.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="filename"> the name of file to be read</param>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="pcoType"> the description of PCO type</param>
    /// <param name="pcoModel"> the description of PCO model</param>
    /// <returns>the code of PCO model</returns>
    public static ushort readCodePcoModel(string filename, string errFileName, string pcoType, string pcoModel)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(filename);
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] parameter = new string[1];
      // Both descriptions narrow the match: the model must sit inside the named type, so the same
      // model description under another type is not found. Its VALUE is converted to ushort as in
      // readCodePcoType.
      xPath = "PCOTYPES/PCOTYPE[@DESCRIPTION='" + pcoType + "']" + "/PCOMODEL[@DESCRIPTION='" + pcoModel + "']/@VALUE";
      query.Execute(xPath, out result);

      if (result.Count > 0)
        return Convert.ToUInt16(result[0]);

      // Only the model description is passed as the message parameter, so PcoModelNotFound does
      // not carry the type that was searched.
      parameter[0] = pcoModel;
      errorHandler.RaiseError("PcoModelNotFound", parameter);
      return 0;
    }

    /// <summary>
    /// Read the description of PCO type from file Input-Output.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="filename">the name of file to be read</param>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="id"> the code of type </param>
    /// <returns>a string that contains a description PCO type</returns>
    public static string readDescriptionPcoType(string filename, string errFileName, string id)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(filename);
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] parameter = new string[1];
      // Works as the inverse of readCodePcoType by matching on NAME and returning DESCRIPTION, so
      // id "5" reads PCOTYPES/PCOTYPE[@NAME='5']/@DESCRIPTION.
      xPath = "PCOTYPES/PCOTYPE" + "[@NAME='" + id + "']";
      query.Execute(xPath + "/@DESCRIPTION", out result);

      if (result.Count > 0)
        return Convert.ToString(result[0]);

      // Reuses the PcoTypeNotFound key, here with the code rather than a description as its
      // parameter.
      parameter[0] = id;
      errorHandler.RaiseError("PcoTypeNotFound", parameter);
      return string.Empty;
    }

    /// <summary>
    /// Read a Baud rate from file ParamValues.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="name"> id of baud rate </param>
    /// <returns>a string that contains a baud rate</returns>
    public static string readBaudRate(string errFileName, string name)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      // Baud rates, NAND makers, NAND types, languages, the last firmware version and next-section
      // links all come from ParamValues.xml in the application directory.
      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] parameter = new string[1];
      // name is the NAME key and its DESCRIPTION is the returned text. An unknown key raises
      // BaudRateNotFound and yields an empty string.
      xPath = "VALUES/BAUDRATES/BAUDRATE" + "[@NAME='" + name + "']";
      query.Execute(xPath + "/@DESCRIPTION", out result);

      if (result.Count > 0)
        return Convert.ToString(result[0]);

      parameter[0] = name;
      errorHandler.RaiseError("BaudRateNotFound", parameter);
      return string.Empty;
    }



    /// <summary>
    /// Read a NandMaker from file ParamValues.xml using query XPath
    /// </summary>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="name"> id of NandMaker </param>
    /// <returns>a string that contains a NandMaker</returns>
    public static string readNandMaker(string errFileName, string name)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      try
      {
        xPath = "VALUES/NANDMAKERS/NANDMAKER" + "[@NAME='" + name + "']";
        query.Execute(xPath + "/@DESCRIPTION", out result);

        // Unlike the other lookups, an unknown maker raises no error but returns a fallback label,
        // so name "7" gives "TYPE 7". Any exception during the query is caught and the method
        // returns an empty string.
        if (result.Count > 0)
          return Convert.ToString(result[0]);
        else
          return ("TYPE " + name);
      }
      catch (Exception)
      {
      }
      return string.Empty;
    }

    /// <summary>
    /// Read a NandType from file ParamValues.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="name"> id of NandType </param>
    /// <returns>a string that contains a NandType</returns>
    public static string readNandType(string errFileName, string name)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] parameter = new string[1];

      try
      {
        xPath = "VALUES/NANDTYPES/NANDTYPE" + "[@NAME='" + name + "']";
        query.Execute(xPath + "/@DESCRIPTION", out result);

        // A missing type raises NandTypeNotFound and returns an empty string. Because the
        // RaiseError call sits inside the try, an exception it throws is also caught and the
        // result is still empty.
        if (result.Count > 0)
          return Convert.ToString(result[0]);

        parameter[0] = name;
        errorHandler.RaiseError("NandTypeNotFound", parameter);
      }
      catch (Exception)
      {
      }
      return string.Empty;
    }

    /// <summary>
    /// Read a Language from file ParamValues.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="errorFileName"> the name of file error </param>
    /// <param name="name"> id of Language </param>
    /// <returns>a string that contains a language</returns>
    public static string readLanguage(string errorFileName, string name)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      ErrorHandler errorHandler = new ErrorHandler(errorFileName);
      string[] parameter = new string[1];
      // Follows the same lookup as readBaudRate under LANGUAGES, reporting LanguageNotFound with
      // the language key.
      xPath = "VALUES/LANGUAGES/LANGUAGE" + "[@NAME='" + name + "']";
      query.Execute(xPath + "/@DESCRIPTION", out result);

      if (result.Count > 0)
        return Convert.ToString(result[0]);

      parameter[0] = name;
      errorHandler.RaiseError("LanguageNotFound", parameter);
      return string.Empty;
    }


    /// <summary>
    /// Read the version of last firmware from file ParamValues.xml using query XPath
    /// </summary>
    /// <returns>a string that contains firmware version</returns>
    public static string readFwLastVersion()
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      // Reads the NAME attribute of FWLASTVERSION. An absent element gives an empty string and
      // raises no error.
      xPath = "VALUES/FIRMWARE/FWLASTVERSION";
      query.Execute(xPath + "/@NAME", out result);
      if (result.Count > 0)
        return Convert.ToString(result[0]);
      return string.Empty;
    }

    /// <summary>
    /// Read a next ID command from file ParamValues.xml using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="errorFileName"> the name of file error </param>
    /// <param name="action"> the action, i.e. the type of command </param>
    /// <param name="id"> id of command</param>
    /// <returns>a string that contains id of next command</returns>
    public static string readNext(string errorFileName, string action, string id)
    {

      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;
      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamValues.xml"));
      ErrorHandler errorHandler = new ErrorHandler(errorFileName);
      string[] parameter = new string[1];
      // action names the element under VALUES, so action "A" with id "2" queries
      // VALUES/A/SECTION[@ID='2']/@NEXT and returns that section's NEXT value.
      xPath = "VALUES/" + action + "/SECTION" + "[@ID='" + id + "']";
      query.Execute(xPath + "/@NEXT", out result);

      if (result.Count > 0)
        return Convert.ToString(result[0]);

      // NextNotFound carries the id only, not the action it was looked up under.
      parameter[0] = id;
      errorHandler.RaiseError("NextNotFound", parameter);
      return string.Empty;
    }

    /// <summary>
    /// Read the description of attribute using query XPath and 
    /// use the method RaiseError of ErrorHandlingUnicode.ErrorHandler 
    /// to read or create a message error  
    /// </summary>
    /// <param name="errFileName"> the name of file error </param>
    /// <param name="id"> id of attribute </param>
    /// <returns>a string that contains a description of attribute</returns>
    public static string readDescription(string errFileName, string fileName, string section, string nodeName, string id)
    {
      string xPath = null;
      IQueryXml query = null;
      ArrayList result = null;

      query = new ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
      ErrorHandler errorHandler = new ErrorHandler(errFileName);
      string[] stringa = new string[1];
      string stringaTrovata;
      try
      {
        // section and nodeName are element names under ATTRIBUTES and id selects the node, so
        // section "S", node "N" and id "4" give ATTRIBUTES/S/N[@ID='4']/@DESCRIPTION.
        xPath = "ATTRIBUTES/" + section + "/" + nodeName + "[@ID='" + id + "']";
        query.Execute(xPath + "/@DESCRIPTION", out result);
        // There is no Count check here. With no match, indexing the empty ArrayList throws, and
        // the catch below turns that into the StringNotFound error and an empty string.
        stringaTrovata = Convert.ToString(result[0]);
      }
      catch (Exception)
      {
        // Any other failure while building or running the query also ends here and is reported as
        // StringNotFound with the id.
        stringa[0] = id;
        errorHandler.RaiseError("StringNotFound", stringa);
        stringaTrovata = string.Empty;
      }
      return stringaTrovata;
    }
  }
}
