/*
 * Keeps a string-keyed table of connection records, one per pin of each module port, filled by
 * addPinToDict and read back by GetConn. Each key joins direction, data type text, module text,
 * port letter and a 1-based pin number.
 */
namespace Renrorio
{
    public class dictionaryConnections
    {
        public System.Collections.Generic.Dictionary<string, connection> dict = new System.Collections.Generic.Dictionary<string, connection>();
        public System.Collections.ArrayList alRemoteConnections = new System.Collections.ArrayList();
        /// <summary>
        /// Returns the stored connection, or a new one that is not added to the table when the key
        /// is absent, so changes made to that returned object are not kept.
        /// </summary>
        public connection GetConn(string sInput) 
        { 
	        if(dict.ContainsKey(sInput))
	        {
		        return dict[sInput];
	        }
	        return new connection();
        }
        public static void addPinToDict(port portIn, string sModuleText, dictionaryConnections dictConnsIn)
        {
            for (int i = 0; i < portIn.NumItems; i++)
            {
                string IOOut = "In";
                if (portIn.PortType == port.portTypes.analogOut || portIn.PortType == port.portTypes.digitalOut)
                {
                    IOOut = "Out";
                }
                // Adding 65 maps port numbers to capital letters: port 0 gives 'A' and port 2
                // gives 'C'.
                char cPortLetter = (char)(portIn.PortNum + 65);
                // Example: output port 1, loop index 0, module "M" gives "Out" + type text + "M" +
                // "B1".
                string sKey = IOOut + connection.getDataTypesString(portIn.DataType) + sModuleText + cPortLetter + (i + 1).ToString();

                // A key that is already present is skipped, so the first record added for a pin is
                // the one kept.
                if (!dictConnsIn.dict.ContainsKey(sKey))
                {
                    connection conn = new connection();
                    conn.iPort = portIn.PortNum;
                    conn.sModule = sModuleText;
                    conn.iPin = i + 1;
                    // Ports that are neither analog nor digital, in or out, leave dataSource unset
                    // here.
                    if (portIn.PortType == port.portTypes.analogOut || portIn.PortType == port.portTypes.digitalOut)
                    {
                        conn.dataSource = dataSources.output;
                    }
                    else if (portIn.PortType == port.portTypes.analogIn || portIn.PortType == port.portTypes.digitalIn)
                    {
                        conn.dataSource = dataSources.input;
                    }

                    conn.dataType = portIn.DataType;
                    dictConnsIn.dict.Add(sKey, conn);

                }
            }
        }

    }
        
}
