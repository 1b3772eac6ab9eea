/*
 * Groups BACnet variables in a string-keyed dictionary that the constructor creates empty. The
 * setter can replace the whole map.
 */
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CF
{
    public class BacNet
    {
        private Dictionary<string, BacNetVariable> variables;
        public BacNet()
        {
            variables = new Dictionary<string, BacNetVariable>();
        }

        public Dictionary<string, BacNetVariable> Variables
        {
            get { return variables; }
            set { variables = value; }
        }
    }
}
