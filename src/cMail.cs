using System;
using System.Data;
using Shared;
using ReturnCode_Nucleus = Shared.NucleusEnumerators.ReturnCode_Nucleus;
using Mail = Shared.NucleusEnumerators.Mail;

namespace ServerConfig
{
    /// <summary>
    /// Mail provider: GetSchema gives the input tables of an operation, MailOperations runs it.
    /// Errors come back in rsOutput; an empty array means success.
    /// </summary>
    public class cMail
    {
        private Tools oTools;

        public cMail(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Fills ioInput with the empty tables INPUT_MAIN, INPUT_MAIL_RECIPIENTS_EXTERNAL and
        /// INPUT_MAIL_ATTACHMENT, one row per item, joined by PROCESS_ID.
        /// </summary>
        public ReturnCode_Nucleus GetSchema(Mail.Operations veOperation, ref DataSet ioInput, ref string[] rsOutput)
        {
            ioInput = new DataSet();
            AddTable(ioInput, "INPUT_MAIN", "PROCESS_ID", "SUBJECT", "MESSAGE", "OBJECT_ID", "OBJECT_TYPE", "PRIORITY", "OPERATION_ID", "EXT_MAIL_TYPE");
            AddTable(ioInput, "INPUT_MAIL_RECIPIENTS_EXTERNAL", "PROCESS_ID", "EXTERNAL_MAIL_ID", "MAIL_MODE");
            AddTable(ioInput, "INPUT_MAIL_ATTACHMENT", "PROCESS_ID", "IDOC_ID", "DOC_ASSODOC");
            rsOutput = new string[0];
            return ReturnCode_Nucleus.SUCCESSFUL;
        }

        public ReturnCode_Nucleus MailOperations(Mail.Operations veOperation, ref DataSet ioInput, ref string[] rsOutput)
        {
            throw new NotImplementedException("Mail: settings, test mail, notification mail");
        }

        private static void AddTable(DataSet oDs, string sName, params string[] sColumns)
        {
            DataTable oDt = oDs.Tables.Add(sName);
            foreach (string sColumn in sColumns)
                oDt.Columns.Add(sColumn);
        }
    }
}
