/*
 * Carries the firmware file name chosen in the upgrade dialog to BtnUpgradeClick subscribers.
 */
using System;

namespace SmartKey_UI
{
  public class FwFileSelectedEventArgs : EventArgs
  {
    
    string fileName;

    public FwFileSelectedEventArgs(string fileName)
    {
     this.fileName = fileName;

    }

    public string FileName
    {
      get{ return fileName;}
    }
  }
}
