/*
 * Handles license acceptance and mail authentication settings on the server configuration form.
 * Sending the acceptance request runs a fixed chain: settings are read from the database, the
 * document at docPath is stored and its id saved when LICENSE_CONFIG has none, getOtp obtains an
 * OTP through two web API calls, and SendNotificationMail mails that OTP with the stored file
 * attached. Entering the OTP happens in a separate modal dialog, and its result refreshes the
 * license display. The remaining handlers lay out the SMTP and OAuth settings tabs, untick one
 * default-protocol box when the other is ticked for the selected protocol, and load mail scope
 * settings into a form-level data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shared;
using ServerMsg;
using Wdoc = Utilities.DocumentTools;
using ReturnCode_Nucleus = Shared.NucleusEnumerators.ReturnCode_Nucleus;
using Mail = Shared.NucleusEnumerators.Mail;
using System.Net.Sockets;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Web.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServerConfig
{
    public partial class frmServerConfig : Form
    {
        #region Routine
        // Send the license agreement acceptance OTP by mail to the organisation
        private void btnSendLicAgreementForAcceptance_Click(object sender, EventArgs e)
        {
            // loTools is a local Tools object for this click only and is initialised below. The
            // form's own oTools still supplies the application name for the message boxes.
            Tools loTools = new Tools();
            CommonFunctions loCommonFunction = new CommonFunctions();
            // GetData is given the four queries in sSQL, and the code reads one result table per
            // query by position: table 0 for organisation, 1 for user, 2 for registration and 3
            // for license file.
            string[] sResult = new string[3]; string[] sSQL = new string[4];
            DataSet loDS = new DataSet(); int iRetVal = -1;
            string sError = string.Empty; string sEMailId = string.Empty;
            string sOrgName = string.Empty; string sUserID = string.Empty;
            string sRegCode = string.Empty; string sFiD = string.Empty;

            try
            {
                cWebAPI cWebAPIobj = new cWebAPI(ref oTools);

                // A return of -1 means the tools could not be set up. sError then holds the text
                // that is shown, and no query or mail runs.
                if (loCommonFunction.InitiliseTools(ref loTools, ref sError) == -1)
                {
                    MessageBox.Show(sError, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The token is built from the server id, the login name and the machine IP. It is
                // stored on loTools before any database or document call made through loTools.
                loTools.ServerID = GetNativeServerID();
                string sToken = loCommonFunction.GetMachineIp();
                string sCurrToken = loCommonFunction.GenerateToken(loTools.ServerID.ToString(), "-1", loTools.LoginName, sToken);
                loTools.sToken = sCurrToken;

                sSQL[0] = "*,SELECT ORGANISATION_NAME,ORG_EMAIL FROM SYS_CONFIG";
                // Single quotes in the login name are doubled before it is placed in the SQL text,
                // so O'Neil becomes O''Neil. A null login name becomes an empty string.
                sSQL[1] = "*,SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME='" + (loTools.LoginName ?? string.Empty).Replace("'", "''") + "'";
                // Any registration whose code starts with LICACPT- matches. Only the first
                // returned row is used later.
                sSQL[2] = "*,SELECT * FROM EXTERNAL_DEVICE_REGISTRATION WHERE REGISTRATION_CODE like 'LICACPT-%'";
                // ISNULL turns a missing FILE_ID into 0, so the check below treats it as "no file
                // stored yet".
                sSQL[3] = "*,SELECT ISNULL(FILE_ID,0)FILE_ID FROM LICENSE_CONFIG";

                iRetVal = loTools.GetData(loTools.Native, sSQL, ref loDS, ref sError);

                // This stops when the first table is absent or empty, for example when SYS_CONFIG
                // has no row. A null data set does not match here and falls to the else branch
                // further down.
                if (loDS != null && (loDS.Tables.Count <= 0 || loDS.Tables[0].Rows.Count <= 0))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_167"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (loDS != null && loDS.Tables.Count > 0 && loDS.Tables[0].Rows.Count > 0)
                {
                    sEMailId = loDS.Tables[0].Rows[0]["ORG_EMAIL"].ToString();
                    sOrgName = loDS.Tables[0].Rows[0]["ORGANISATION_NAME"].ToString();
                    // Both the organisation name and its mail address are required: the name goes
                    // into the mail body and the address is the only recipient.
                    if (sEMailId == string.Empty || sOrgName == string.Empty)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_172"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!IsValidEmailId(sEMailId))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_173"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Reached only when loDS is null, because a non-null set with no usable first
                    // table has already returned above.
                    MessageBox.Show(MsgManager.GetMessage("M_172"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // User id and registration code stay empty when their queries return no rows. An
                // empty user id makes getOtp fail, and the failure comes back through sError.
                if (loDS != null && loDS.Tables.Count > 1 && loDS.Tables[1].Rows.Count > 0)
                {
                    sUserID = loDS.Tables[1].Rows[0]["USER_ID"].ToString();
                }
                if (loDS != null && loDS.Tables.Count > 2 && loDS.Tables[2].Rows.Count > 0)
                {
                    sRegCode = loDS.Tables[2].Rows[0]["REGISTRATION_CODE"].ToString();
                }
                if (loDS != null && loDS.Tables.Count > 3 && loDS.Tables[3].Rows.Count > 0)
                {
                    sFiD = loDS.Tables[3].Rows[0]["FILE_ID"].ToString();
                    // lRegFileId starts as the parsed FILE_ID, or 0 if parsing fails. It is passed
                    // by ref to Add_File, and the update below writes whatever value Add_File
                    // leaves in it.
                    int lRegFileId = -1; int.TryParse(sFiD, out lRegFileId);
                    // A stored id of 0 or less means no document is registered yet. In that case
                    // the file at docPath is stored as an Excel content type.
                    if (Convert.ToInt32(sFiD) <= 0)
                    {
                        //save in iDoc
                        Wdoc doc = new Wdoc(ref loTools);
                        iRetVal = doc.Add_File(ref lRegFileId, docPath, ref sError, Shared.NucleusEnumerators.Document.DocumentType.DocContentType_Excel);
                        // A positive result from Add_File counts as success. Only then is the new
                        // id written back.
                        if (iRetVal > 0)
                        {
                            // Clearing the array removes the four SELECT statements, so slot 0 can
                            // carry the update alone and slots 1 to 3 become null.
                            Array.Clear(sSQL, 0, sSQL.Length);
                            // The statement has no WHERE clause, so FILE_ID is set on every row of
                            // LICENSE_CONFIG.
                            sSQL[0] = "update LICENSE_CONFIG set FILE_ID =" + lRegFileId.ToString();
                            iRetVal = loTools.ExecuteSQL(loTools.Native, sSQL, ref sResult, ref sError);
                            // If the update fails, sFiD keeps the value read from the table, for
                            // example "0". That value is then used as the mail attachment id.
                            if (iRetVal > 0)
                                sFiD = lRegFileId.ToString();
                        }
                    }
                }

                //get OTP
                string sOtpRet = getOtp(sEMailId, sUserID, sRegCode, ref loTools, ref sError); ;
                // Any error text from getOtp is raised as an exception. The catch below shows it,
                // and no mail is sent.
                if (sError != string.Empty)
                {
                    throw new Exception(sError);
                }

                //send mail
                string sSub = "SmartProject License Agreement. ";
                // The body mixes HTML paragraphs with CRLF breaks. The timestamp uses day,
                // abbreviated month and year with a 12-hour clock and AM/PM, and both the
                // organisation name and the OTP appear in bold.
                string sCon = "Greetings,\r\n\r\n<p align='right'>Date: " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm tt") + "</p>\r\n " +
            "<p align='justify'>You are receiving this email as part of deployment of SmartProject suite of software products in your organisation. To confirm your acceptance of SmartProject software license agreement on behalf of <b>" + sOrgName + "</b>, please use the OTP below." +
            "The OTP is to be updated in the ‘Configuration Manager’ application.\r\n  OTP: <b>" + sOtpRet.ToString() + "</b></p>\r\n" +
            "   -Sent from SmartProject®" + "\r\n";
                // SendNotificationMail shows its own messages on failure, so its result is only
                // stored here.
                iRetVal = SendNotificationMail(sSub, sCon, sEMailId, sFiD);
            }
            catch (Exception loException)
            {
                // Shows exceptions from every step above, including the one raised for getOtp
                // errors.
                MessageBox.Show(loException.Message);
            }
        }
        /// <summary>
        /// Builds one SendMail request from three rows (main, external recipient, attachment), all
        /// with PROCESS_ID 1. Returns 1 only on an empty service output and -1 otherwise; an
        /// exception is shown, like the service's errors.
        /// </summary>
        private int SendNotificationMail(string sSubject, string sContent, string sEMailId, string sFileId)
        {
            // A separate Tools object is set up here, so this method does not depend on the
            // caller's loTools. Its token uses the fixed login name "System".
            Tools lo_Tools = new Tools();
            DataSet loDS = null;
            string[] sXmlDocOut = null;
            ReturnCode_Nucleus retCode = ReturnCode_Nucleus.ERROR;
            CommonFunctions loCommonFunction = new CommonFunctions();
            DataSet ioInDataSet = new DataSet();
            DataSet ioOutDataSet = null;
            DataRow newInputRow;
            List<string> ioOutputs = null;
            string output = string.Empty;
            string sError = string.Empty;
            string sUserId = string.Empty;
            string sPsd = string.Empty;
            string sESPsd = string.Empty;
            string sArcPath = string.Empty;
            string sConfigPath = string.Empty;
            string itemIdsString = string.Empty;
            int sIdOpResult = 0;
            int iRetVal = -1;
            DataSet ds = new DataSet();
            try
            {
                if (loCommonFunction.InitiliseTools(ref lo_Tools, ref sError) == -1)
                {
                    System.Windows.Forms.MessageBox.Show(sError, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return -1;
                }

                lo_Tools.ServerID = GetNativeServerID();
                string sToken = loCommonFunction.GetMachineIp();
                string sCurrToken = loCommonFunction.GenerateToken(lo_Tools.ServerID.ToString(), "-1", "System", sToken);
                lo_Tools.sToken = sCurrToken;

                cMail oMail = new cMail(ref lo_Tools);
                // GetSchema fills ioInDataSet with the empty input tables that SendMail expects.
                // The rows added below must match those table and column names.
                retCode = oMail.GetSchema(Mail.Operations.SendMail, ref ioInDataSet, ref sXmlDocOut);

                // If the schema cannot be read, the method returns -1 without showing any message.
                if (retCode != ReturnCode_Nucleus.SUCCESSFUL) return iRetVal;
                // The main row holds the subject and message. Its PROCESS_ID of 1 is what ties the
                // recipient and attachment rows below to this mail.
                newInputRow = ioInDataSet.Tables["INPUT_MAIN"].NewRow();
                newInputRow["PROCESS_ID"] = 1;
                newInputRow["SUBJECT"] = sSubject;
                newInputRow["MESSAGE"] = sContent;
                newInputRow["OBJECT_ID"] = 0;
                newInputRow["OBJECT_TYPE"] = 0;
                newInputRow["PRIORITY"] = 0;
                newInputRow["OPERATION_ID"] = 3;
                newInputRow["EXT_MAIL_TYPE"] = 1;
                ioInDataSet.Tables["INPUT_MAIN"].Rows.Add(newInputRow);
                // MAIL_MODE is 0 for the one external address, which is the organisation's address
                // passed in by the caller.
                newInputRow = ioInDataSet.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].NewRow();
                newInputRow["PROCESS_ID"] = 1;
                newInputRow["EXTERNAL_MAIL_ID"] = sEMailId;
                newInputRow["MAIL_MODE"] = 0;
                ioInDataSet.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].Rows.Add(newInputRow);
                // IDOC_ID takes the stored document id as text, so the file saved from docPath is
                // attached to the mail.
                newInputRow = ioInDataSet.Tables["INPUT_MAIL_ATTACHMENT"].NewRow();
                newInputRow["PROCESS_ID"] = 1;
                newInputRow["IDOC_ID"] = sFileId;
                newInputRow["DOC_ASSODOC"] = 1;
                ioInDataSet.Tables["INPUT_MAIL_ATTACHMENT"].Rows.Add(newInputRow);
                // The service writes any error text into sXmlDocOut. The checks below treat output
                // text as failure.
                retCode = oMail.MailOperations(Mail.Operations.SendMail, ref ioInDataSet, ref sXmlDocOut);

                // This branch handles the case where the service reports failure and also returns
                // text.
                if (sXmlDocOut.Length != 0)
                    if (retCode != ReturnCode_Nucleus.SUCCESSFUL)
                    {
                        try
                        {
                            // Output containing "File does not exist" is shown as message M_174.
                            // Any other text is shown raw after a fixed prefix.
                            if (sXmlDocOut[0].ToString().Contains("File does not exist"))
                            {
                                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_174"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                System.Windows.Forms.MessageBox.Show("Mail Error Nucleus:" + sXmlDocOut[0].ToString());
                        }
                        catch
                        {
                        }
                        // The empty catch above means a failure while building or showing the
                        // message still ends in -1.
                        return -1;
                    }
                // This check runs even when retCode is SUCCESSFUL, so any output text, on success
                // or failure, is shown and makes the result -1.
                if (sXmlDocOut.Length != 0)
                {
                    try
                    {
                        if (sXmlDocOut[0].ToString().Contains("File does not exist"))
                        {
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_174"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("Mail Error Nucleus:" + sXmlDocOut[0].ToString());
                    }
                    catch
                    {
                    }
                    return -1;
                }
                // Reached only when MailOperations returned an empty output array.
                return 1;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a missing input table name, are shown and reported as -1.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Makes two calls: GenerateOTP for the login name, then GetOTP by registration code. It
        /// returns the OTP column of the first row of the first table, or empty. Server errors and
        /// an exception (e.g. a login with no user row) are returned in sError, so the caller
        /// mails no empty OTP.
        /// </summary>
        private string getOtp(string eMailId, string sUserID, string sRegCode, ref Tools roTools, ref string sError)
        {
            string sOtp = string.Empty; DataSet ds = new DataSet();
            try
            {
                string userID = string.Empty;
                string authID = string.Empty;
                WrenchOTP wrenchOTP = new WrenchOTP();
                

                NotificationResponse objNotificationResponse = new NotificationResponse();
                // This token is built separately from the caller's, through Nucleus_GateWay, with
                // the fixed login name "ADMIN" and the machine IP.
                int sIntServerID = GetNativeServerID();
                Nucleus_GateWay ng = new Nucleus_GateWay(sIntServerID);
                string sCurrToken = ng.GenerateToken(sIntServerID.ToString(), "-1", "ADMIN", ng.GetMachineIp());
                // WebAPIObj is built on the form's oTools, not on roTools. roTools is used here
                // only for the login name.
                cWebAPI WebAPIObj = new cWebAPI(ref oTools);
                
                //generate otp
                if (wrenchOTP != null && wrenchOTP.Token == null)
                {
                    // AUTHENTICATION_ID is the login name, and OBJECT_ID is the user id converted
                    // to an int, so an empty or non-numeric sUserID throws here and lands in the
                    // catch.
                    wrenchOTP = new WrenchOTP
                    {
                        AUTHENTICATION_ID = roTools.LoginName,
                        AUTHENTICATION_TYPE = 2,
                        Token = sCurrToken,
                        OBJECT_TYPE = 20,
                        OBJECT_ID = Convert.ToInt32(sUserID.ToString()),
                        OTP_TYPE = 5,
                        OTP_SOURCE = 1,
                    };
                    // The first call asks the server to create an OTP. The OTP value itself is
                    // read by the second call.
                    objNotificationResponse = WebAPIObj.Post<WrenchOTP, NotificationResponse>("AccessControl/GenerateOTP", wrenchOTP);
                }
                // A ProcessStatus of 1 in the first process detail counts as success. Any other
                // status takes the error path in the outer else.
                if (objNotificationResponse != null && objNotificationResponse.ProcessDetails[0].ProcessStatus == 1) 
                {
                    DataRequest objDataRequest = new DataRequest();
                    Utilities.DataResponse objDataResponse = new ServerConfig.Utilities.DataResponse();
                    ObjectProperty loObjectProperty = new ObjectProperty();
                    if (objDataRequest != null && objDataRequest.Token == null)
                    {
                        //get otp        
                        loObjectProperty.PROPERTY = "REGISTRATION_CODE";
                        // The OTP is looked up by the registration code read from
                        // EXTERNAL_DEVICE_REGISTRATION. An empty code is sent as it is.
                        loObjectProperty.PROPERTY_VALUE = sRegCode;
                        objDataRequest.Token = sCurrToken;
                        objDataRequest.objectProperties.Add(loObjectProperty);
                        objDataResponse = WebAPIObj.Post<DataRequest, Utilities.DataResponse>("AccessControl/GetOTP", objDataRequest);
                    }
                    if (objDataResponse != null && objDataResponse.ProcessDetails[0].ProcessStatus == 1)
                    {
                        // The returned data list is turned into a DataSet, so the OTP can be read
                        // as a column of the first table.
                        ds = WebAPIObj.ConvertDataListToDataSet(objDataResponse.DataList);
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            sOtp = ds.Tables[0].Rows[0]["OTP"].ToString();
                        }                       
                    }
                    else
                    {
                        // to get error message from server
                        if (objDataResponse != null && objDataResponse.ProcessDetails.Count > 0 && objDataResponse.ProcessDetails[0].ErrorDetails.Count > 0)
                        {
                            // Distinct removes repeated error entries, and the loop overwrites
                            // sError each time, so the last distinct message wins. For example,
                            // errors A, A, B leave sError as "B".
                            var distinctItems = objDataResponse.ProcessDetails[0].ErrorDetails.Cast<ErrorDetail>().Distinct();

                            foreach (ErrorDetail loErrorDetail in distinctItems)
                            {
                                sError = loErrorDetail.ErrorMsg.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // to get error message from server
                    if (objNotificationResponse != null && objNotificationResponse.ProcessDetails.Count > 0 && objNotificationResponse.ProcessDetails[0].ErrorDetails.Count > 0)
                    {
                        // This is the same last-message-wins handling, applied to errors from the
                        // GenerateOTP call.
                        var distinctItems = objNotificationResponse.ProcessDetails[0].ErrorDetails.Cast<ErrorDetail>().Distinct();

                        foreach (ErrorDetail loErrorDetail in distinctItems)
                        {
                            sError = loErrorDetail.ErrorMsg.ToString();
                        }
                    }
                }
                // On the error paths sOtp is still empty, and sError is set only when the server
                // supplied error details.
                return sOtp;
            }
            catch (Exception lpException)
            {
                // The exception text goes to sError, which the caller raises again before it sends
                // any mail.
                sError = lpException.Message;
                return sOtp;
            }
        }
        //update otp
        private void btnUpdateOTP_Click(object sender, EventArgs e)
        {
            try
            {

                // The dialog is shown modally, so iAccept is read only after the user closes it.
                frmUpdateOTP objfrmUpdateOTP = new frmUpdateOTP(ref oTools);

                objfrmUpdateOTP.ShowDialog();
                // The dialog's acceptance value is copied into the form field before
                // ShowLicenseDetails runs, so the refreshed display reflects it.
                iLicAccepted = objfrmUpdateOTP.iAccept;
                ShowLicenseDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Index 0 selects the SMTP tab. Any other index selects the OAuth tab, where Test Mail
        /// stays enabled only for app-only authentication.
        /// </summary>
        private void cmbAuthenticationProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(cmbAuthenticationProtocol.SelectedIndex == 0)
                {
                    TabAuthenticationProtocol.SelectedTab = tp_SMTP;
                    TabAuthenticationProtocol.Size = new Size(592, 418);
                    // The settings panel sits 5 pixels below the tab control. For a tab at Y 10
                    // with height 418, the panel goes to Y 433.
                    pnl_settings.Location = new Point(8, TabAuthenticationProtocol.Location.Y + TabAuthenticationProtocol.Height + 5);
                    btnTestMail.Enabled = true;
                }
                else
                {
                    TabAuthenticationProtocol.SelectedTab = tp_OAuth;
                    if (rdbAppOnlyAuth.Checked)
                    {
                        TabAuthenticationProtocol.Size = new Size(592, 418);
                        pnl_settings.Location = new Point(8, TabAuthenticationProtocol.Location.Y + TabAuthenticationProtocol.Height + 5);
                        btnTestMail.Enabled = true;

                    }
                    else
                    {
                        TabAuthenticationProtocol.Size = new Size(592, 418);
                        pnl_settings.Location = new Point(8, TabAuthenticationProtocol.Location.Y + TabAuthenticationProtocol.Height+5);
                        btnTestMail.Enabled = false;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked. The delegated button's handler lays out its
        /// own state.
        /// </summary>
        private void rdbAppOnlyAuth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(rdbAppOnlyAuth.Checked)
                {

                    // In app-only mode the client id, tenant id and secret rows sit higher, at Y
                    // 63, 90 and 118. The mail id row at Y 224 is shown instead of the reply and
                    // login URLs.
                    label15.Location = new Point(10, 66);
                    txtApplicationClientId.Location = new Point(195, 63);
                    txtApplicationClientId.BringToFront();

                    label16.Location = new Point(10, 93);
                    txtDirectoryTenantId.Location = new Point(195, 90);
                    txtDirectoryTenantId.BringToFront();

                    label17.Location = new Point(10, 121);
                    txtClientSecretValue.Location = new Point(195, 118);
                    txtClientSecretValue.BringToFront();

                    label18.Location = new Point(10, 224);
                    txtAuthenticationMailId.Location = new Point(195, 224);

                    label18.Visible = true;
                    txtAuthenticationMailId.Visible = true;
                    label20.Visible = false;     
                    txtReplyUrl.Visible = false;
                    label21.Visible = false;    
                    txtLoginUrl.Visible = false;     

                    TabAuthenticationProtocol.Size = new Size(592, 418);
                    // Uses X 14 here, while the protocol combo handler places the panel at X 8.
                    pnl_settings.Location = new Point(14, TabAuthenticationProtocol.Location.Y + TabAuthenticationProtocol.Height+5);

                    // The default-protocol box is ticked only when the stored
                    // iAuthenticationProtocol equals 2.
                    if (iAuthenticationProtocol == 2)
                        chkAuthSetDefaultProtocol.CheckState = CheckState.Checked;
                    else
                        chkAuthSetDefaultProtocol.CheckState = CheckState.Unchecked;

                    btnTestMail.Enabled = true;

                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked.
        /// </summary>
        private void rdbDelegatedAuth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(rdbDelegatedAuth.Checked)
                {

                    // Delegated mode moves the three credential rows 55 pixels lower than app-only
                    // mode (from Y 63 to Y 118) and shows the reply and login URL rows in place of
                    // the mail id row.
                    label15.Location = new Point(10, 121);
                    txtApplicationClientId.Location = new Point(195, 118);
                    txtApplicationClientId.BringToFront();

                    label16.Location = new Point(10, 148);
                    txtDirectoryTenantId.Location = new Point(195, 145);
                    txtDirectoryTenantId.BringToFront();

                    label17.Location = new Point(10, 175);
                    txtClientSecretValue.Location = new Point(195, 172);
                    txtClientSecretValue.BringToFront();

                    label18.Visible = false;
                    txtAuthenticationMailId.Visible = false;
                    label20.Visible = true;
                    txtReplyUrl.Visible = true;
                    label21.Visible = true;
                    txtLoginUrl.Visible = true;

                    TabAuthenticationProtocol.Size = new Size(592, 418);
                    // The panel is placed at a fixed point here, not relative to the tab's height
                    // as in the other handlers.
                    pnl_settings.Location = new Point(2, 322);
                    // Test Mail is disabled in delegated mode, which matches the protocol combo
                    // handler.
                    btnTestMail.Enabled = false;

                    // The default-protocol box is ticked only when iAuthenticationProtocol equals
                    // 3.
                    if (iAuthenticationProtocol == 3)
                        chkAuthSetDefaultProtocol.CheckState = CheckState.Checked;
                    else
                        chkAuthSetDefaultProtocol.CheckState = CheckState.Unchecked;

                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void chkSMTPDefaultProtocol_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the SMTP default clears the OAuth default only while the SMTP protocol is
            // selected. The cleared box's handler then sees Unchecked and changes nothing, so the
            // two handlers do not loop.
            if (cmbAuthenticationProtocol.SelectedIndex == 0 && chkSMTPDefaultProtocol.CheckState == CheckState.Checked)
                chkAuthSetDefaultProtocol.CheckState = CheckState.Unchecked;
        }

        private void chkAuthSetDefaultProtocol_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the SMTP handler, but acts only while combo index 1 is selected.
            if (cmbAuthenticationProtocol.SelectedIndex == 1 && chkAuthSetDefaultProtocol.CheckState == CheckState.Checked)
                chkSMTPDefaultProtocol.CheckState = CheckState.Unchecked;
        }

        private void rdb_OAth_SendEmailFromCurrentUsersEmail_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void rdb_SMTP_AuthSendUsingCurrentUserEmail_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads SCOPE and EWS_SERVER_URL from CONFIG_MAIL into the form-level oDsConfig, which
        /// GetData receives by ref.
        /// </summary>
        private void GetConfigDet(ref Tools roTools)
        {
            string[] ssSQL = new string[1];
            int lRetVal = -1;
            string lsErrorMsg = string.Empty;

            try
            {
                ssSQL[0] = "*,SELECT SCOPE,EWS_SERVER_URL FROM CONFIG_MAIL";
                lRetVal = roTools.GetData(roTools.Native, ssSQL, ref oDsConfig, ref lsErrorMsg);

            }
            catch (Exception foEx)
            {
                // Exceptions are shown in a plain message box without a title or icon.
                MessageBox.Show(foEx.Message);
            }
            
        }
        #endregion
        /// <summary>  
        /// Clean up any resources being used.  
        /// </summary>  
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer,
            // and only if the designer created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose always runs, whichever way this method is called.
            base.Dispose(disposing);
        }
    }
}
