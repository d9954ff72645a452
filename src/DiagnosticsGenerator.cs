using System;
using System.Data;
using System.Globalization;

namespace ServerConfig
{
    /// <summary>
    /// The four diagnostics settings that WrenchDiagnostics.XML carries.
    /// </summary>
    public class DiagnosticsData
    {
        public bool CONFIG_PERF_DIAG { get; set; }
        public bool CONFIG_PERF_QUERY_ANALYSE { get; set; }
        public int CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME { get; set; }
        public DateTime CONFIG_DIAG_EXPIRY { get; set; }

        public DiagnosticsData(bool vbPerfDiag, bool vbQueryAnalyse, int viQueryAnalyseExecTime, DateTime vdtDiagExpiry)
        {
            CONFIG_PERF_DIAG = vbPerfDiag;
            CONFIG_PERF_QUERY_ANALYSE = vbQueryAnalyse;
            CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME = viQueryAnalyseExecTime;
            CONFIG_DIAG_EXPIRY = vdtDiagExpiry;
        }
    }

    public static class DiagnosticsGenerator
    {
        /// <summary>
        /// Reads WrenchDiagnostics.XML, a DataSet XML laid out like the licence file: one table of
        /// rows Key_Field (an Enumerators.DiagnosticsDataKeys number) and Value_Field. Flags are
        /// "1"/"0", the execution time is milliseconds, the expiry reads as en-US (e.g.
        /// "05/Mar/2030 14:00:00"). Returns 1, or -1 with rsErr when the file or a key is unreadable.
        /// </summary>
        public static int GetDiagnosticsData(ref DiagnosticsData roData, string vsXmlFile, ref string rsErr)
        {
            try
            {
                DataSet oDs = new DataSet();
                oDs.ReadXml(vsXmlFile);
                if (oDs.Tables.Count == 0)
                    throw new Exception("The diagnostics file holds no data.");
                DataTable oDt = oDs.Tables[0];
                CultureInfo oUS = CultureInfo.CreateSpecificCulture("en-US");

                roData.CONFIG_PERF_DIAG = GetValue(oDt, Enumerators.DiagnosticsDataKeys.PerformanceDiagnostics) == "1";
                roData.CONFIG_PERF_QUERY_ANALYSE = GetValue(oDt, Enumerators.DiagnosticsDataKeys.QueryAnalyse) == "1";
                roData.CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME = Convert.ToInt32(GetValue(oDt, Enumerators.DiagnosticsDataKeys.QueryAnalyseExecutionTime));
                roData.CONFIG_DIAG_EXPIRY = DateTime.Parse(GetValue(oDt, Enumerators.DiagnosticsDataKeys.DiagnosticsExpiry), oUS);
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        private static string GetValue(DataTable oDt, Enumerators.DiagnosticsDataKeys eKey)
        {
            foreach (DataRow oRow in oDt.Rows)
                if (Convert.ToString(oRow[Enumerators.DiagnosticsDataFields.Key_Field]).Trim() == ((int)eKey).ToString())
                    return Convert.ToString(oRow[Enumerators.DiagnosticsDataFields.Value_Field]).Trim();
            throw new Exception("The diagnostics file has no " + eKey + " entry.");
        }
    }
}
