using System;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Document store: Add_File stores a file and returns its new id through rFileId (> 0 = ok).
    /// </summary>
    public class DocumentTools
    {
        private Tools oTools;

        public DocumentTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        public int Add_File(ref int rFileId, string vsFilePath, ref string rsErr, NucleusEnumerators.Document.DocumentType veDocType)
        {
            throw new NotImplementedException("Licensing: upload, demo licence, origin allocation, module licence upload, agreement acceptance");
        }
    }
}
