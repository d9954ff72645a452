// Stand-in for the Shell32 COM object ("Microsoft Shell Controls and Automation", Interop.Shell32), which
// exists only on Windows. Written from its one caller, frmSatellite.ClientFilesAndMemberServer.cs:67-80: new Shell(), NameSpace(dir)
// and NameSpace(zip), foreach FolderItem in zipFolder.Items(), dirFolder.CopyHere(item, 20).
// Zip archives are read with System.IO.Compression. CopyHere works synchronously, never prompts and
// overwrites existing files (what options 20 = 4 "no progress dialog" + 16 "Yes to All" asks for).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Shell32
{
    public class Shell
    {
        // A zip file gives its entries, a directory gives the directory; anything else gives null.
        public Folder NameSpace(object dir)
        {
            string sPath = Convert.ToString(dir);
            if (File.Exists(sPath) && Path.GetExtension(sPath).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                return new Folder(sPath, true);
            if (Directory.Exists(sPath))
                return new Folder(sPath, false);
            return null;
        }
    }

    public class Folder
    {
        private string sPath;
        private bool bIsZip;

        internal Folder(string path, bool isZip)
        {
            sPath = path;
            bIsZip = isZip;
        }

        // The zip's top-level files and folders (a folder also when only implied by an entry's path).
        public FolderItems Items()
        {
            if (!bIsZip)
                throw new NotSupportedException("Items() is only available on a zip folder");
            List<FolderItem> lstItems = new List<FolderItem>();
            List<string> lstNames = new List<string>();
            using (ZipArchive oZip = ZipFile.OpenRead(sPath))
            {
                foreach (ZipArchiveEntry oEntry in oZip.Entries)
                {
                    string sName = oEntry.FullName.Replace('\\', '/');
                    int iSlash = sName.IndexOf('/');
                    string sTop = iSlash < 0 ? sName : sName.Substring(0, iSlash);
                    if (sTop.Length == 0 || lstNames.Contains(sTop))
                        continue;
                    lstNames.Add(sTop);
                    lstItems.Add(new FolderItem(sPath, sTop, iSlash >= 0));
                }
            }
            return new FolderItems(lstItems);
        }

        // Extracts a zip item (a file, or a folder with everything under it) into this directory.
        public void CopyHere(object item, object options)
        {
            FolderItem oItem = (FolderItem)item;
            if (bIsZip)
                throw new NotSupportedException("CopyHere into a zip folder");
            using (ZipArchive oZip = ZipFile.OpenRead(oItem.sZipPath))
            {
                foreach (ZipArchiveEntry oEntry in oZip.Entries)
                {
                    string sName = oEntry.FullName.Replace('\\', '/');
                    if (oItem.bIsFolder ? !sName.StartsWith(oItem.sName + "/") : sName != oItem.sName)
                        continue;
                    string sDest = Path.Combine(sPath, sName.Replace('/', Path.DirectorySeparatorChar));
                    if (sName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(sDest);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(sDest));
                    oEntry.ExtractToFile(sDest, true);
                }
            }
        }
    }

    public class FolderItem
    {
        internal string sZipPath;
        internal string sName;
        internal bool bIsFolder;

        internal FolderItem(string zipPath, string name, bool isFolder)
        {
            sZipPath = zipPath;
            sName = name;
            bIsFolder = isFolder;
        }
    }

    public class FolderItems : IEnumerable
    {
        private List<FolderItem> lstItems;

        internal FolderItems(List<FolderItem> items)
        {
            lstItems = items;
        }

        public IEnumerator GetEnumerator()
        {
            return lstItems.GetEnumerator();
        }
    }
}
