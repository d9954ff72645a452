namespace Shared
{
    /// <summary>
    /// Codes of the document-store and mail providers (cMail, Utilities.DocumentTools).
    /// </summary>
    public class NucleusEnumerators
    {
        public enum ReturnCode_Nucleus
        {
            ERROR = -1,
            SUCCESSFUL = 1
        }

        public class Document
        {
            public enum DocumentType
            {
                DocContentType_Excel = 1
            }
        }

        public class Mail
        {
            public enum Operations
            {
                SendMail = 1
            }
        }
    }
}
