using System.Collections.Generic;

// Request and response bodies of the Web API that cWebAPI.Post sends and reads as JSON. The
// property names are the JSON names.
namespace ServerConfig
{
    public enum WrenchOperator
    {
        Equalto = 1
    }

    public enum DataType
    {
        StringType = 1
    }

    public class FilterCriteria
    {
        public string PROPERTY { get; set; }
        public string PROPERTY_VALUE { get; set; }
        public int OPERATOR { get; set; }
        public int DATA_TYPE { get; set; }
    }

    public class ObjectProperty
    {
        public string PROPERTY { get; set; }
        public string PROPERTY_VALUE { get; set; }
    }

    /// <summary>
    /// Generic request: the caller's token, filters and properties.
    /// </summary>
    public class DataRequest
    {
        public string Token { get; set; }
        public List<FilterCriteria> filterCriteria { get; set; }
        public List<ObjectProperty> objectProperties { get; set; } = new List<ObjectProperty>();
    }

    /// <summary>
    /// Body of "Utilities/ValidateOTP".
    /// </summary>
    public class OTPAuthentication
    {
        public string AUTHENTICATION_ID { get; set; }
        public string OTP { get; set; }
        public string Token { get; set; }
        public int OBJECT_TYPE { get; set; }
        public int OBJECT_ID { get; set; }
    }

    /// <summary>
    /// Body of "AccessControl/GenerateOTP".
    /// </summary>
    public class WrenchOTP
    {
        public string AUTHENTICATION_ID { get; set; }
        public int AUTHENTICATION_TYPE { get; set; }
        public string Token { get; set; }
        public int OBJECT_TYPE { get; set; }
        public int OBJECT_ID { get; set; }
        public int OTP_TYPE { get; set; }
        public int OTP_SOURCE { get; set; }
    }

    /// <summary>
    /// ErrorDetail values with the same text are equal, so Distinct drops repeated messages.
    /// </summary>
    public class ErrorDetail
    {
        public string ErrorMsg { get; set; }

        public override bool Equals(object obj) { return obj is ErrorDetail o && o.ErrorMsg == ErrorMsg; }
        public override int GetHashCode() { return (ErrorMsg ?? string.Empty).GetHashCode(); }
    }

    /// <summary>
    /// ProcessStatus 1 is success; otherwise ErrorDetails holds the reasons.
    /// </summary>
    public class ProcessDetail
    {
        public int ProcessStatus { get; set; }
        public List<ErrorDetail> ErrorDetails { get; set; }
    }

    public class NotificationResponse
    {
        public List<ProcessDetail> ProcessDetails { get; set; }
    }
}

namespace ServerConfig.Utilities
{
    /// <summary>
    /// Generic response: the process outcome and the rows found (a JSON array of objects, turned
    /// into a table by cWebAPI.ConvertDataListToDataSet).
    /// </summary>
    public class DataResponse
    {
        public List<ProcessDetail> ProcessDetails { get; set; }
        public object DataList { get; set; }
    }
}
