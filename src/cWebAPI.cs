using System;
using System.Data;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared;

namespace ServerConfig
{
    /// <summary>
    /// Client of the Web API named by Tools.WebAPIURL (SERVER_MST.WEB_API_SERVER_URL, read at
    /// login). The token travels in each request body.
    /// </summary>
    public class cWebAPI
    {
        private Tools oTools;

        public cWebAPI(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// POSTs vRequest as JSON to WebAPIURL + vsRoute and returns the JSON answer as
        /// TResponse. Transport errors and HTTP error codes throw.
        /// </summary>
        public TResponse Post<TRequest, TResponse>(string vsRoute, TRequest vRequest)
        {
            if (oTools == null || string.IsNullOrEmpty(oTools.WebAPIURL))
                throw new Exception("The Web API URL is not known.");
            string sUrl = oTools.WebAPIURL.Trim().TrimEnd('/') + "/" + vsRoute;
            using (WebClient oClient = new WebClient())
            {
                oClient.Encoding = Encoding.UTF8;
                oClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                string sAnswer = oClient.UploadString(sUrl, "POST", JsonConvert.SerializeObject(vRequest));
                return JsonConvert.DeserializeObject<TResponse>(sAnswer);
            }
        }

        /// <summary>
        /// Turns a response's DataList (a JSON array of objects, or one object) into a DataSet
        /// with one table: one row per object, one column per property. Null gives an empty
        /// DataSet.
        /// </summary>
        public DataSet ConvertDataListToDataSet(object voDataList)
        {
            DataSet oDs = new DataSet();
            if (voDataList == null)
                return oDs;
            JToken oToken = voDataList as JToken ?? JToken.FromObject(voDataList);
            if (oToken.Type == JTokenType.Object)
                oToken = new JArray(oToken);
            oDs.Tables.Add(oToken.ToObject<DataTable>());
            return oDs;
        }
    }
}
