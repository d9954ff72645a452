using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ServerMsg
{
    /// <summary>
    /// Gives the message and caption texts by code. The texts come from the catalogue file
    /// ServerMsg.xml shipped beside the program; it is read once, on first use. Messages and
    /// captions are two separate tables, so the same code means different things in each. An
    /// unknown code, or a missing catalogue, gives the code itself.
    /// </summary>
    public static class MsgManager
    {
        private const string CatalogueFileName = "ServerMsg.xml";

        private static readonly object oLock = new object();
        private static Dictionary<string, string> dMessages;
        private static Dictionary<string, string> dCaptions;

        /// <summary>
        /// Message text (errors, confirmations, notices) for the code.
        /// </summary>
        public static string GetMessage(string code)
        {
            Load();
            return Lookup(dMessages, code);
        }

        /// <summary>
        /// Caption text (labels, buttons, tabs, columns, list items) for the code.
        /// </summary>
        public static string GetCaptions(string code)
        {
            Load();
            return Lookup(dCaptions, code);
        }

        private static string Lookup(Dictionary<string, string> dTable, string code)
        {
            string sText;
            if (code != null && dTable.TryGetValue(code, out sText))
                return sText;
            return code;
        }

        /// <summary>
        /// Reads both tables the first time a text is asked for. The file is looked for in the
        /// application's base folder first, then beside this assembly (a test host may run from
        /// another folder).
        /// </summary>
        private static void Load()
        {
            if (dMessages != null)
                return;
            lock (oLock)
            {
                if (dMessages != null)
                    return;
                Dictionary<string, string> dMsg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, string> dCap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CatalogueFileName);
                    if (!File.Exists(sFile))
                        sFile = Path.Combine(Path.GetDirectoryName(typeof(MsgManager).Assembly.Location), CatalogueFileName);
                    if (File.Exists(sFile))
                    {
                        XmlDocument oDoc = new XmlDocument();
                        oDoc.Load(sFile);
                        ReadTable(oDoc, "/CATALOGUE/MESSAGES/TEXT", dMsg);
                        ReadTable(oDoc, "/CATALOGUE/CAPTIONS/TEXT", dCap);
                    }
                }
                catch (Exception)
                {
                    // An unreadable catalogue leaves the tables empty, so every code is shown as is.
                }
                dCaptions = dCap;
                dMessages = dMsg;
            }
        }

        private static void ReadTable(XmlDocument oDoc, string sXPath, Dictionary<string, string> dTable)
        {
            foreach (XmlNode oNode in oDoc.SelectNodes(sXPath))
            {
                XmlAttribute oCode = oNode.Attributes["CODE"];
                if (oCode != null)
                    dTable[oCode.Value] = oNode.InnerText;
            }
        }
    }
}
