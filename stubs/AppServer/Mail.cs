// Stand-in for the two outside services of the program's OAuth app-only test mail (src/frmTestMail.cs,
// SendThroughExchange), written from that caller:
//  - the sign-in service's token endpoint: POST <any prefix>/<tenant>/oauth2/v2.0/token, a form with
//    grant_type=client_credentials, client_id, client_secret and scope; any client with a secret gets a token;
//  - Exchange Web Services: a SOAP CreateItem with "Authorization: Bearer <token>"; the message is accepted
//    when the token is one given here, and written as XML to <root>/mail/ (one file a message).
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace AppServerStandIn
{
    static class Mail
    {
        public const string EwsNs = "http://schemas.microsoft.com/exchange/services/2006/messages";
        static readonly ConcurrentDictionary<string, string> oTokens = new ConcurrentDictionary<string, string>();

        public static string Token(string sBody, ref int iStatus)
        {
            NameValueCollection oForm = HttpUtility.ParseQueryString(sBody);
            string sError = oForm["grant_type"] != "client_credentials" ? "unsupported_grant_type"
                : string.IsNullOrEmpty(oForm["client_id"]) || string.IsNullOrEmpty(oForm["client_secret"]) ? "invalid_client"
                : string.IsNullOrEmpty(oForm["scope"]) ? "invalid_scope" : null;
            if (sError != null)
            {
                iStatus = 400;
                return new JObject { ["error"] = sError }.ToString();
            }
            string sToken = Guid.NewGuid().ToString("N");
            oTokens[sToken] = oForm["client_id"];
            return new JObject { ["token_type"] = "Bearer", ["expires_in"] = 3599, ["access_token"] = sToken }.ToString();
        }

        public static string CreateItem(string sAuthorization, string sBody, ref int iStatus)
        {
            string sToken = (sAuthorization ?? "").StartsWith("Bearer ") ? sAuthorization.Substring(7) : "";
            if (!oTokens.ContainsKey(sToken))
            {
                iStatus = 401;
                return "";
            }
            var oDoc = new XmlDocument();
            oDoc.LoadXml(sBody);
            XmlNode oMessage = oDoc.SelectSingleNode("//*[local-name()='CreateItem']/*[local-name()='Items']/*");
            string sDir = Path.Combine(Program.Root, "mail");
            Directory.CreateDirectory(sDir);
            string sFile = Path.Combine(sDir, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xml");
            File.WriteAllText(sFile, oMessage.OuterXml);
            Console.WriteLine("EWS mail of client " + oTokens[sToken] + " written to " + sFile);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<m:CreateItemResponse xmlns:m=\"" + EwsNs + "\"><m:ResponseMessages><m:CreateItemResponseMessage ResponseClass=\"Success\">"
                + "<m:ResponseCode>NoError</m:ResponseCode><m:Items/></m:CreateItemResponseMessage></m:ResponseMessages></m:CreateItemResponse></s:Body></s:Envelope>";
        }
    }
}
