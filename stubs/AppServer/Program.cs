// Stand-in for the product's application server, used by this program's runs and tests (it is not part of the
// program). One HTTP listener on 127.0.0.1 answers the three ways the program calls that server:
//  - the satellite file web service (SOAP 1.1 document/literal; client src/SatelliteServer/WrenchServer*.cs):
//    file and folder calls on this machine's disk, member-server and next-server-id calls on the database;
//  - Utilities.asmx (client src/Nucleus_Utilities/Utilities.cs, used by Nucleus_GateWay): system messages per
//    module from Messages.xml beside the exe, the bulk-copy input schema, the diagnostics reset;
//  - the JSON Web API of cWebAPI.Post: Utilities/GetModuleLicenseDetails, AccessControl/GenerateOTP,
//    AccessControl/GetOTP, Utilities/ValidateOTP.
// A SOAP call (SOAPAction header or text/xml body) is told apart by its body element, so any URL path serves
// both SOAP services; a JSON call is POST <any prefix>/<Controller>/<Action>. Tokens: any non-empty one passes.
//
// Start:    mono stubs/AppServer/bin/Debug/net48/AppServer.exe [--port N] [--db "<connection string>"] [--root DIR]
// Defaults: --port 8085; --root the current folder (base of paths that are not rooted); without --db the
//           database calls fail with "No database: start with --db".
// It prints one line "AppServer stand-in listening on http://127.0.0.1:<port>/" when it accepts calls.
// It also stands in for the sign-in service and Exchange of the OAuth app-only test mail (Mail.cs): a POST
// to <any prefix>/<tenant>/oauth2/v2.0/token, and a SOAP body in the EWS messages namespace.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace AppServerStandIn
{
    static class Program
    {
        public static string Db, Root;

        static int Main(string[] args)
        {
            int iPort = 8085;
            Root = Directory.GetCurrentDirectory();
            for (int i = 0; i < args.Length; i++)
            {
                string sVal = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": iPort = int.Parse(sVal); i++; break;
                    case "--db": Db = sVal; i++; break;
                    case "--root": Root = Path.GetFullPath(sVal); i++; break;
                    default:
                        Console.Error.WriteLine("usage: AppServer.exe [--port N] [--db \"<connection string>\"] [--root DIR]");
                        return 2;
                }
            }
            var oListener = new HttpListener();
            oListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
            oListener.Start();
            Console.WriteLine("AppServer stand-in listening on http://127.0.0.1:" + iPort + "/");
            while (true)
            {
                HttpListenerContext oCtx = oListener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(oCtx));
            }
        }

        static void Handle(HttpListenerContext oCtx)
        {
            int iStatus = 200;
            string sOut, sType;
            try
            {
                string sBody;
                using (var oReader = new StreamReader(oCtx.Request.InputStream, Encoding.UTF8))
                    sBody = oReader.ReadToEnd();
                if (oCtx.Request.Url.AbsolutePath.EndsWith("/oauth2/v2.0/token"))
                {
                    sType = "application/json; charset=utf-8";
                    sOut = Mail.Token(sBody, ref iStatus);
                }
                else if (sBody.Contains(Mail.EwsNs))
                {
                    sType = "text/xml; charset=utf-8";
                    sOut = Mail.CreateItem(oCtx.Request.Headers["Authorization"], sBody, ref iStatus);
                }
                else if (oCtx.Request.Headers["SOAPAction"] != null || (oCtx.Request.ContentType ?? "").StartsWith("text/xml"))
                {
                    sType = "text/xml; charset=utf-8";
                    sOut = SoapAnswer(sBody, ref iStatus);
                }
                else
                {
                    sType = "application/json; charset=utf-8";
                    sOut = WebApiAnswer(oCtx.Request.Url.AbsolutePath, sBody, ref iStatus);
                }
            }
            catch (Exception ex)
            {
                iStatus = 500; sType = "text/plain"; sOut = ex.Message;
            }
            try
            {
                byte[] aOut = Encoding.UTF8.GetBytes(sOut);
                oCtx.Response.StatusCode = iStatus;
                oCtx.Response.ContentType = sType;
                oCtx.Response.ContentLength64 = aOut.Length;
                oCtx.Response.OutputStream.Write(aOut, 0, aOut.Length);
                oCtx.Response.Close();
            }
            catch { }
        }

        #region SOAP

        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        // <soap:Body><Op xmlns="ns">params</Op></soap:Body> → <OpResponse xmlns="ns"><OpResult/>refs</OpResponse>;
        // an unknown operation or an unreadable request is a SOAP fault (HTTP 500).
        static string SoapAnswer(string sBody, ref int iStatus)
        {
            var oCall = new SoapCall();
            object oResult;
            try
            {
                var oDoc = new XmlDocument();
                oDoc.LoadXml(sBody);
                XmlElement oBody = oDoc.DocumentElement["Body", SoapNs];
                oCall.Request = oBody.ChildNodes.OfType<XmlElement>().First();
                oResult = Services.Run(oCall);
            }
            catch (Exception ex)
            {
                iStatus = 500;
                return Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }
            return Envelope(w =>
            {
                w.WriteStartElement(oCall.Op + "Response", oCall.Request.NamespaceURI);
                WriteValue(w, oCall.Request.NamespaceURI, oCall.Op + "Result", oResult);
                foreach (var oOut in oCall.Out)
                    WriteValue(w, oCall.Request.NamespaceURI, oOut.Key, oOut.Value);
                w.WriteEndElement();
            });
        }

        static string Envelope(Action<XmlWriter> fBody)
        {
            var oSb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(oSb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                fBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return oSb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        // Null values are left out, as the client's serializer does; a DataSet is its schema followed by its
        // diffgram, as ASP.NET writes it.
        static void WriteValue(XmlWriter w, string sNs, string sName, object oValue)
        {
            if (oValue == null) return;
            w.WriteStartElement(sName, sNs);
            if (oValue is bool) w.WriteString((bool)oValue ? "true" : "false");
            else if (oValue is byte[]) w.WriteBase64((byte[])oValue, 0, ((byte[])oValue).Length);
            else if (oValue is string[])
                foreach (string s in (string[])oValue) w.WriteElementString("string", sNs, s);
            else if (oValue is DataSet)
            {
                ((DataSet)oValue).WriteXmlSchema(w);
                ((DataSet)oValue).WriteXml(w, XmlWriteMode.DiffGram);
            }
            else w.WriteString(Convert.ToString(oValue, System.Globalization.CultureInfo.InvariantCulture));
            w.WriteEndElement();
        }

        #endregion

        #region Web API

        // POST .../<Controller>/<Action> with a JSON body; the answer is
        // {"ProcessDetails":[{"ProcessStatus":1|0,"ErrorDetails":[{"ErrorMsg":..}]}],"DataList":[rows]}.
        static string WebApiAnswer(string sPath, string sBody, ref int iStatus)
        {
            string[] aParts = sPath.Trim('/').Split('/');
            string sRoute = aParts.Length < 2 ? "" : aParts[aParts.Length - 2] + "/" + aParts[aParts.Length - 1];
            JObject oReq = JObject.Parse(sBody);
            JArray aRows;
            try
            {
                if (string.IsNullOrEmpty((string)oReq["Token"]))
                    throw new Exception("Invalid token.");
                switch (sRoute.ToUpperInvariant())
                {
                    case "UTILITIES/GETMODULELICENSEDETAILS": aRows = Services.GetModuleLicenseDetails(oReq); break;
                    case "ACCESSCONTROL/GENERATEOTP": aRows = Services.GenerateOTP(oReq); break;
                    case "ACCESSCONTROL/GETOTP": aRows = Services.GetOTP(oReq); break;
                    case "UTILITIES/VALIDATEOTP": aRows = Services.ValidateOTP(oReq); break;
                    default: iStatus = 404; return "No such route: " + sRoute;
                }
            }
            catch (Exception ex)
            {
                return WebApiReply(0, ex.Message, null);
            }
            return WebApiReply(1, null, aRows);
        }

        static string WebApiReply(int iProcessStatus, string sErr, JArray aRows)
        {
            var aErrors = new JArray();
            if (sErr != null) aErrors.Add(new JObject { ["ErrorMsg"] = sErr });
            var oDetail = new JObject { ["ProcessStatus"] = iProcessStatus, ["ErrorDetails"] = aErrors };
            return new JObject { ["ProcessDetails"] = new JArray(oDetail), ["DataList"] = aRows }.ToString(Newtonsoft.Json.Formatting.None);
        }

        #endregion
    }

    /// <summary>
    /// One SOAP call: the operation's request element, its parameters by name, and the ref parameters to send
    /// back in order.
    /// </summary>
    class SoapCall
    {
        public XmlElement Request;
        public List<KeyValuePair<string, object>> Out = new List<KeyValuePair<string, object>>();

        public string Op { get { return Request.LocalName; } }

        public string Str(string sName)
        {
            XmlElement oEl = Request.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == sName);
            return oEl == null ? null : oEl.InnerText;
        }

        public int Int(string sName) { return int.Parse(Str(sName) ?? "0"); }
        public bool Bool(string sName) { return XmlConvert.ToBoolean(Str(sName) ?? "false"); }
        public byte[] Bytes(string sName) { string s = Str(sName); return s == null ? null : Convert.FromBase64String(s); }
        public void Put(string sName, object oValue) { Out.Add(new KeyValuePair<string, object>(sName, oValue)); }
    }
}
