using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ServerConfig
{
    public class IconReader
    {
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        /// <summary>
        /// The icon associated with a local file; the generic application icon when the file is
        /// not on this machine (the remote dialogs list another machine's files) or has none.
        /// </summary>
        public static Icon GetFileIcon(string vsFilePath, IconSize veSize)
        {
            Icon oIcon = null;
            try
            {
                if (File.Exists(vsFilePath))
                    oIcon = Icon.ExtractAssociatedIcon(vsFilePath);
            }
            catch
            {
            }
            oIcon = oIcon ?? SystemIcons.Application;
            int iSide = veSize == IconSize.Small ? 16 : 32;
            return new Icon(oIcon, iSide, iSide);
        }
    }

    /// <summary>
    /// Adds file icons to an ImageList, one image per file extension.
    /// </summary>
    public class IconListManager
    {
        private ImageList oImageList;
        private IconReader.IconSize eIconSize;
        private Hashtable oExtensionIndex = new Hashtable();

        public IconListManager(ImageList voImageList, IconReader.IconSize veIconSize)
        {
            oImageList = voImageList;
            eIconSize = veIconSize;
        }

        /// <summary>
        /// Returns the ImageList index of the file's icon, adding the icon on first use of its
        /// extension.
        /// </summary>
        public int AddFileIcon(string vsFilePath)
        {
            string sExtension = Path.GetExtension(vsFilePath).ToUpperInvariant();
            if (!oExtensionIndex.ContainsKey(sExtension))
            {
                oImageList.Images.Add(IconReader.GetFileIcon(vsFilePath, eIconSize));
                oExtensionIndex[sExtension] = oImageList.Images.Count - 1;
            }
            return (int)oExtensionIndex[sExtension];
        }
    }
}
