namespace OTWizard.Properties
{
    /// <summary>Strongly typed access to Resources.resx (the wizard's logo).</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("OTWizard.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap IconaPribero
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IconaPribero"); }
        }
    }
}
