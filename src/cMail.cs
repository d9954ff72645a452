using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;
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

        /// <summary>
        /// SendMail: sends each INPUT_MAIN row (SUBJECT, MESSAGE as HTML) to its external recipients
        /// through the SMTP server of the mail settings page (SYS_CONFIG), from SMTP_SENDER_ID, signing
        /// in as that address with EMAIL_PASSWORD when IS_SMTP_AUTH_ENABLED is 1. INPUT_MAIL_ATTACHMENT
        /// rows attach documents of the document store.
        /// </summary>
        public ReturnCode_Nucleus MailOperations(Mail.Operations veOperation, ref DataSet ioInput, ref string[] rsOutput)
        {
            List<string> lErrors = new List<string>();
            DataSet oDs = null;
            string sErr = string.Empty;
            string sPassword = string.Empty;
            try
            {
                if (oTools.GetData(oTools.Native, new string[] { "*,SELECT SMTP_SERVER_NAME,SMTP_PORT,SMTP_SENDER_ID,EMAIL_PASSWORD,IS_SMTP_AUTH_ENABLED,SSL_MODE FROM SYS_CONFIG" }, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                DataRow oConfig = oDs.Tables[0].Rows[0];
                bool bAuth = oConfig["IS_SMTP_AUTH_ENABLED"].ToString() == "1";
                if (bAuth && Cryptography.Decrypt_String(oConfig["EMAIL_PASSWORD"].ToString(), ref sPassword, ref sErr) != 1)
                    throw new Exception(sErr);
                string sSender = oConfig["SMTP_SENDER_ID"].ToString().Trim();
                foreach (DataRow oMain in ioInput.Tables["INPUT_MAIN"].Rows)
                {
                    string sProcess = "PROCESS_ID = '" + oMain["PROCESS_ID"] + "'";
                    try
                    {
                        using (MailMessage oMessage = new MailMessage())
                        {
                            oMessage.From = new MailAddress(sSender);
                            oMessage.Subject = oMain["SUBJECT"].ToString();
                            oMessage.Body = oMain["MESSAGE"].ToString();
                            oMessage.IsBodyHtml = true;
                            foreach (DataRow oTo in ioInput.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].Select(sProcess))
                                oMessage.To.Add(oTo["EXTERNAL_MAIL_ID"].ToString());
                            foreach (DataRow oAttachment in ioInput.Tables["INPUT_MAIL_ATTACHMENT"].Select(sProcess))
                                oMessage.Attachments.Add(new Attachment(GetDocumentFile(oAttachment["IDOC_ID"].ToString())));
                            SendSmtp(oConfig["SMTP_SERVER_NAME"].ToString().Trim(), Convert.ToInt32(oConfig["SMTP_PORT"].ToString()),
                                Convert.ToInt32(oConfig["SSL_MODE"]), bAuth ? sSender : null, sPassword.Replace("\0", ""), oMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        lErrors.Add(ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                lErrors.Add(ex.Message);
            }
            rsOutput = lErrors.ToArray();
            return rsOutput.Length == 0 ? ReturnCode_Nucleus.SUCCESSFUL : ReturnCode_Nucleus.ERROR;
        }

        /// <summary>
        /// Sends through an SMTP server; iSSLMode is an Enumerators.SSLMode value: None and Manual send
        /// in clear, the others switch to TLS (STARTTLS, the only way System.Net.Mail has), and
        /// UseStartTlsIfSupported sends in clear when the server offers none. A null sUser sends
        /// without signing in.
        /// </summary>
        internal static void SendSmtp(string sServer, int iPort, int iSSLMode, string sUser, string sPassword, MailMessage oMessage)
        {
            using (SmtpClient oClient = new SmtpClient(sServer, iPort))
            {
                oClient.EnableSsl = iSSLMode >= (int)Enumerators.SSLMode.OnConnect;
                if (sUser != null)
                    oClient.Credentials = new NetworkCredential(sUser, sPassword);
                try
                {
                    oClient.Send(oMessage);
                }
                catch (SmtpException ex) when (iSSLMode == (int)Enumerators.SSLMode.UseStartTlsIfSupported && ex.InnerException == null && ex.StatusCode == SmtpStatusCode.GeneralFailure)
                {
                    oClient.EnableSsl = false;
                    oClient.Send(oMessage);
                }
            }
        }

        /// <summary>
        /// The file of a document of the document store (Utilities.DocumentTools) to attach; an id of
        /// 0 or less is no document.
        /// </summary>
        private string GetDocumentFile(string sDocId)
        {
            int iDocId = 0;
            int.TryParse(sDocId, out iDocId);
            DataTable dtFile = new DataTable();
            if (iDocId > 0)
            {
                using (SqlDataAdapter oDa = new SqlDataAdapter("SELECT VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = @FileId", Convert.ToString(oTools.Native)))
                {
                    oDa.SelectCommand.Parameters.AddWithValue("@FileId", iDocId);
                    oDa.Fill(dtFile);
                }
            }
            if (dtFile.Rows.Count == 0)
                throw new Exception("File does not exist: document " + sDocId);
            return dtFile.Rows[0]["VAULT_PATH"].ToString();
        }

        private static void AddTable(DataSet oDs, string sName, params string[] sColumns)
        {
            DataTable oDt = oDs.Tables.Add(sName);
            foreach (string sColumn in sColumns)
                oDt.Columns.Add(sColumn);
        }
    }
}
