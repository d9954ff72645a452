using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// OpenFileDialog class for reading from distributed network.
    /// </summary>
    public class frmOpenFileDialog : Form
    {
        #region Inner Enum

        /// <summary>
        /// Enum type for folder type.
        /// </summary>
        private enum FolderType
        {
            /// <summary>
            /// Server root/networkhood.
            /// </summary>
            Auxiliary = 0,
            /// <summary>
            /// Network drive.
            /// </summary>
            NetworkFolder = 1,
            /// <summary>
            /// ClosedFolder.
            /// </summary>
            ClosedFolder = 2,
            /// <summary>
            /// OpenFolder.
            /// </summary>
            OpenFolder = 3,
        }

        #endregion

        #region Private Members Declaration

        /// <summary>
        /// Display Message
        /// </summary>
        private string sDisplayMessage = string.Empty;

        /// <summary>
        /// Selected Directory.
        /// </summary>
        private string sDirectoryName = string.Empty;

        /// <summary>
        /// Satellite Server URL.
        /// </summary>
        private string sSatelliteServerURL = string.Empty;

        /// <summary>
        /// Application Name.
        /// </summary>
        private string ApplicationName = "Wrench EPC .NET";
        /// <summary>
        /// Images 0 to 3 are the FolderType icons. The code treats any node ImageIndex above
        /// OpenFolder as a file node.
        /// </summary>
        private ImageList imlOFD;
        private IconListManager IconList;
        /// <summary>
        /// A blank or whitespace value keeps the root text "Auxiliary Server".
        /// </summary>
        private string sRootNodeName = string.Empty;
        private ImageList ImgDirectories = new ImageList();
        private TreeNode RootNode = null;
        private Panel panel1;
        private Label lblDisplayMessage;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnOk;
        private Button btnCancel;
        private Panel panel2;
        private TreeView tvSystem;
        private Button btnMakeNewFolder;

        /// <summary>
        /// Proxy URL.
        /// </summary>
        public string ProxyURL = string.Empty;

        /// <summary>
        /// Profixy User Name.
        /// </summary>
        public string ProxyUserName = string.Empty;

        /// <summary>
        /// Proxy Password.
        /// </summary>
        public string ProxyPassword = string.Empty;

        /// <summary>
        /// Select Files also for backup.
        /// </summary>
        public int SelectFilesAlso = 0;
        /// <summary>
        /// Shown only when SelectFilesAlso is 1.
        /// </summary>
        private Button btnNewFile;

        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// Defauly Constructor
        /// </summary>
        public frmOpenFileDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selected Directory Name.
        /// </summary>
        public string DirectoryName
        {
            get { 
                return sDirectoryName; 
            }
            set { 
                sDirectoryName = value; 
            }
        }

        /// <summary>
        /// Property to Get/Set Auxiliary Server URL.
        /// </summary>
        public string AuxiliaryServerURL
        {
            get 
            {
                return sSatelliteServerURL;
            }
            set 
            { 
                sSatelliteServerURL = value; 
            }
        }

        /// <summary>
        /// Display Message
        /// </summary>
        public string DisplayMessage
        {
            set 
            { 
                sDisplayMessage = value; 
            }
        }

        /// <summary>
        /// Root Node Name of the Dialog.
        /// </summary>
        public string RootNodeName 
        {
            get 
            {
                return sRootNodeName; 
            }
            set 
            { 
                sRootNodeName = value;
            }
        }

        #endregion
        /// <summary>
        /// Activate the Dialog.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void frmOpenFileDialog_Activated(object sender, EventArgs e)
        {
            // HandleFormLoad leaves the server error text in Tag, so a failed load closes the
            // dialog on activation. An empty Tag keeps it open.
            if(Tag != null)
            {
                if(! Tag.ToString().Equals(string.Empty))
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Load the Dialog and hilight the controls..
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void frmOpenFileDialog_Load(object sender, EventArgs e)
        {
            HandleFormLoad();
        }

        /// <summary>
        /// Hide the form before closing.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void frmOpenFileDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shown with ShowDialog it closes, which gives back the windows ShowDialog disabled
            // (a hidden modal dialog leaves them disabled under Mono); shown modeless it only hides,
            // unless the application or Windows is closing.
            if (Modal || e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Fill Sub Nodes of the tree.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void tvSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            HandleTreeNodeSelection(sender, e);
        }

        /// <summary>
        /// Event Handling of Ok button click.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectDirectory();
        }

        /// <summary>
        /// Event Handling of New Folder button click.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void btnMakeNewFolder_Click(object sender, EventArgs e)
        {
            MakeNewFolder();
        }

        /// <summary>
        /// Cancel and Close the dialog.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handle Tree Node selection event.
        /// This will complete by scaning sub folders and files of the selected directory.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void HandleTreeNodeSelection(object sender, TreeViewEventArgs e)
        {
            string sError = "";
            string[] arrDirectory = new string[1];
            TreeNode oTreeNode = null;
            SatelliteServer.WrenchServer oSatelliteServer = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The root's children are filled at load, so selecting it does nothing.
                if (e.Node == RootNode)
                    return;

                // A node with children was filled before, so it is only expanded, not fetched
                // again. A folder that came back empty is fetched again each time it is selected.
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.Expand();
                    return;
                }

                // File nodes have nothing under them to fetch.
                if (e.Node.ImageIndex > (int)FolderType.OpenFolder)
                    return;

                // Each selection uses its own server object, disposed in finally.
                oSatelliteServer = new SatelliteServer.WrenchServer();
                oSatelliteServer.Url = sSatelliteServerURL;
                SetProxyForAuxiliaryServer(ref oSatelliteServer, ProxyURL, ProxyUserName, ProxyPassword);
                CommonFunctions oCommonFunctions = new CommonFunctions();
                System.Collections.ArrayList aDrives = new System.Collections.ArrayList();

                //collect directories and add nodes
                if (oSatelliteServer.GetDirectories(oCommonFunctions.CreateToken(), e.Node.Tag.ToString(),
                    ref arrDirectory, ref sError) < 0)
                    throw new Exception(sError);
                // ArrayList.Sort uses the default comparer, a culture-aware string order. Sorting
                // puts the nodes in alphabetical order.
                foreach (string sFolder in arrDirectory)
                    aDrives.Add(sFolder);
                aDrives.Sort();
                arrDirectory = new string[aDrives.Count];
                aDrives.CopyTo(arrDirectory);
                foreach (string sFolder in arrDirectory)
                {
                    oTreeNode = null;
                    oTreeNode = new TreeNode();
                    // The text is the part after the last backslash, and a path without one stays
                    // whole (-1 + 1 = 0). Example: "D:\Data\Logs" shows "Logs".
                    oTreeNode.Text = sFolder.Substring(sFolder.LastIndexOf(@"\") + 1);
                    // Tag keeps the full server path. Later server calls use it, and
                    // SelectDirectory returns it.
                    oTreeNode.Tag = sFolder;
                    oTreeNode.ImageIndex = (int)FolderType.ClosedFolder;
                    oTreeNode.SelectedImageIndex = (int)FolderType.OpenFolder;
                    e.Node.Nodes.Add(oTreeNode);
                }

                //collect files and add nodes
                aDrives = new System.Collections.ArrayList();
                // Folders are always listed. Files are listed only when SelectFilesAlso is 1.
                if (SelectFilesAlso == 1)
                {
                    arrDirectory = new string[1];
                    if (oSatelliteServer.GetFiles(oCommonFunctions.CreateToken(), e.Node.Tag.ToString(),
                        ref arrDirectory, ref sError) < 0)
                        throw new Exception(sError);
                    oSatelliteServer.Dispose();
                    foreach (string sFile in arrDirectory)
                        aDrives.Add(sFile);
                    aDrives.Sort();
                    arrDirectory = new string[aDrives.Count];
                    aDrives.CopyTo(arrDirectory);
                    foreach (string sFile in arrDirectory)
                    {
                        oTreeNode = null;
                        oTreeNode = new TreeNode();
                        oTreeNode.Text = sFile.Substring(sFile.LastIndexOf(@"\") + 1);
                        oTreeNode.Tag = sFile;
                        // SelectDirectory, MakeNewFile and this handler tell files from folders
                        // only by this index being above OpenFolder.
                        oTreeNode.ImageIndex = IconList.AddFileIcon(sFile);
                        oTreeNode.SelectedImageIndex = oTreeNode.ImageIndex;
                        e.Node.Nodes.Add(oTreeNode);
                    }
                }

                // Expands even when nothing was added.
                e.Node.Expand();
            }
            catch (Exception ex)
            {
                // A failed fetch adds no children, so selecting the node again retries it.
                MessageBox.Show(ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                try
                {
                    if (oSatelliteServer != null)
                    {
                        oSatelliteServer.Dispose();
                    }
                }
                catch
                {
                }

                // Runs on every path, including the early returns above.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handle Form Load event of this dialog.
        /// This will highlight the controls and display Devices and top level directories.
        /// </summary>
        private void HandleFormLoad()
        {
            string sError = "";
            string[] arrDrives = new string[1];
            TreeNode oTreeNode = null;
            SatelliteServer.WrenchServer oSatelliteServer = null;
            try
            {
                // DisplayMessage has to be set before the form loads to appear here.
                lblDisplayMessage.Text = sDisplayMessage;

                if (SelectFilesAlso == 1)
                {
                    btnNewFile.Visible = true;
                }

                // The designer list replaces the empty initial ImageList. The FolderType values
                // index its first four images, and file icons are added to it through IconList.
                ImgDirectories = imlOFD;
                ImgDirectories.ImageSize = new Size(16, 16);
                IconList = new IconListManager(ImgDirectories, IconReader.IconSize.Small);

                tvSystem.ImageList = ImgDirectories;

                RootNode = new TreeNode();
                RootNode.Text = "Auxiliary Server";
                // A non-blank name is used as given, untrimmed.
                RootNode.Text = sRootNodeName.Trim().Equals(string.Empty) ? RootNode.Text : sRootNodeName;
                // The root's empty Tag never reaches the server, because every handler returns
                // early on RootNode.
                RootNode.Tag = string.Empty;
                RootNode.ImageIndex = (int)FolderType.Auxiliary;
                RootNode.SelectedImageIndex = (int)FolderType.Auxiliary;
                tvSystem.Nodes.Add(RootNode);

                // Clears the error marker before contacting the server. Activated closes the
                // dialog only when it is non-empty.
                this.Tag = string.Empty;
                oSatelliteServer = new SatelliteServer.WrenchServer();
                oSatelliteServer.Url = sSatelliteServerURL;
                SetProxyForAuxiliaryServer(ref oSatelliteServer, ProxyURL, ProxyUserName, ProxyPassword);
                CommonFunctions oCommonFunctions = new CommonFunctions();
                // A negative result means failure, with the reason in sError.
                if (oSatelliteServer.GetDrives(oCommonFunctions.CreateToken(), ref arrDrives, ref sError) < 0)
                    throw new Exception(sError);
                System.Collections.ArrayList aDrives = new System.Collections.ArrayList();
                foreach (string sDrive in arrDrives)
                    aDrives.Add(sDrive);
                aDrives.Sort();
                // The list has as many items as arrDrives, so the sorted values copy back into the
                // same array.
                aDrives.CopyTo(arrDrives);
                foreach (string sDrive in arrDrives)
                {
                    oTreeNode = new TreeNode();
                    oTreeNode.Text = sDrive;
                    oTreeNode.Tag = sDrive;
                    // Drives get no children here. They are filled when first selected.
                    oTreeNode.ImageIndex = (int)FolderType.NetworkFolder;
                    oTreeNode.SelectedImageIndex = (int)FolderType.NetworkFolder;
                    RootNode.Nodes.Add(oTreeNode);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // An exception raised before the server fills sError leaves Tag empty. The dialog
                // then stays open with only the root node.
                this.Tag = sError;
            }
            finally
            {
                try
                {
                    if (oSatelliteServer != null)
                    {
                        oSatelliteServer.Dispose();
                    }
                }
                catch
                {
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Select Directory
        /// </summary>
        private void SelectDirectory()
        {
            try
            {
                // With nothing or the root selected, OK does nothing and the dialog stays open.
                if (tvSystem.Nodes.Count == 0 || tvSystem.SelectedNode == null)
                    return;
                if (tvSystem.SelectedNode == RootNode)
                    return;

                // With SelectFilesAlso 1, only a file node is accepted. With 0, any non-root node
                // is accepted, drives included.
                if (tvSystem.SelectedNode.ImageIndex <= (int)FolderType.OpenFolder &&
                    SelectFilesAlso == 1)
                    return;

                 // Only this path sets DirectoryName, so Cancel leaves its earlier value.
                 sDirectoryName = tvSystem.SelectedNode.Tag.ToString();
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Create a new folder in remote machine.
        /// </summary>
        private void MakeNewFolder()
        {
            string sError = string.Empty;
            System.Collections.ArrayList arrExistingFolders = new System.Collections.ArrayList();
            TreeNode oTreeNode;
            SatelliteServer.WrenchServer oSatelliteServer = null;
            try
            {
                if (tvSystem.Nodes.Count == 0 || tvSystem.SelectedNode == null)
                    return;
                if (tvSystem.SelectedNode == RootNode)
                    return;

                // Holds all child names, files included, trimmed and upper-cased. It is passed on
                // only when the node has children.
                if (tvSystem.SelectedNode.Nodes.Count != 0)
                {
                    foreach (TreeNode oNode in tvSystem.SelectedNode.Nodes)
                    {
                        arrExistingFolders.Add(oNode.Text.Trim().ToUpper());
                    }
                }

                frmGetNewFolderName oNewFolderNameForm = new frmGetNewFolderName();
                oNewFolderNameForm.IsForFolder = 1;
                oNewFolderNameForm.Text = "Create New Folder";
                if (tvSystem.SelectedNode.Nodes.Count != 0)
                    oNewFolderNameForm.ExistingFolderList = arrExistingFolders;
                oNewFolderNameForm.ShowDialog();

                // A blank name ends here without contacting the server.
                if (oNewFolderNameForm.sFileOrFolderName.Trim().Equals(string.Empty))
                {
                    oNewFolderNameForm.Dispose();
                    return;
                }
                string sFolder = oNewFolderNameForm.sFileOrFolderName.Trim();
                oNewFolderNameForm.Dispose();

                oSatelliteServer = new SatelliteServer.WrenchServer();
                oSatelliteServer.Url = sSatelliteServerURL;
                SetProxyForAuxiliaryServer(ref oSatelliteServer, ProxyURL, ProxyUserName, ProxyPassword);
                string sParentPath = tvSystem.SelectedNode.Tag.ToString();
                // Adds a separator only when missing, so a drive root such as "C:\" is not
                // doubled. Example: "D:\Data" + "New" gives "D:\Data\New".
                if (sParentPath[sParentPath.Length - 1] != '\\')
                    sParentPath += @"\";
                CommonFunctions oCommonFunctions = new CommonFunctions();
                if (oSatelliteServer.CreateDirectory(oCommonFunctions.CreateToken(), sParentPath + sFolder, ref sError) < 0)
                    throw new Exception(sError);
                oSatelliteServer.Dispose();

                // Added locally without reading back from the server. It has no children, so
                // selecting it fetches its contents.
                oTreeNode = new TreeNode();
                oTreeNode.Text = sFolder;
                oTreeNode.Tag = sParentPath + sFolder;
                oTreeNode.ImageIndex = (int)FolderType.ClosedFolder;
                oTreeNode.SelectedImageIndex = (int)FolderType.OpenFolder;
                tvSystem.SelectedNode.Nodes.Add(oTreeNode);
                // EnsureVisible also expands the parent so the new node shows.
                oTreeNode.EnsureVisible();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                try
                {
                    if (oSatelliteServer != null)
                    {
                        oSatelliteServer.Dispose();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Create a new file in remote machine.
        /// </summary>
        private void MakeNewFile()
        {
            string sError = string.Empty;
            System.Collections.ArrayList arrExistingFolders = new System.Collections.ArrayList();
            TreeNode oTreeNode;
            FileStream oFileStream = null;
            byte[] arrFileContent = null;
            SatelliteServer.WrenchServer oSatelliteServer = null;
            // The file name is appended straight onto this folder, so it has to end with a
            // separator.
            string sTmpFolder = CommonFunctions.sTempFolder;
            try
            {
                if (tvSystem.Nodes.Count == 0 || tvSystem.SelectedNode == null)
                    return;
                if (tvSystem.SelectedNode == RootNode)
                    return;

                // New files go only under drive or folder nodes.
                if (tvSystem.SelectedNode.ImageIndex > (int)FolderType.OpenFolder)
                    return;

                if (tvSystem.SelectedNode.Nodes.Count != 0)
                {
                    foreach (TreeNode oNode in tvSystem.SelectedNode.Nodes)
                    {
                        arrExistingFolders.Add(oNode.Text.Trim().ToUpper());
                    }
                }

                frmGetNewFolderName oNewFolderNameForm = new frmGetNewFolderName();
                oNewFolderNameForm.IsForFolder = 0;
                oNewFolderNameForm.Text = "Create New File";
                if (tvSystem.SelectedNode.Nodes.Count != 0)
                    oNewFolderNameForm.ExistingFolderList = arrExistingFolders;
                oNewFolderNameForm.ShowDialog();

                if (oNewFolderNameForm.sFileOrFolderName.Trim().Equals(string.Empty))
                {
                    oNewFolderNameForm.Dispose();
                    return;
                }
                string sFile = oNewFolderNameForm.sFileOrFolderName.Trim();
                oNewFolderNameForm.Dispose();

                oSatelliteServer = new SatelliteServer.WrenchServer();
                oSatelliteServer.Url = sSatelliteServerURL;
                SetProxyForAuxiliaryServer(ref oSatelliteServer, ProxyURL, ProxyUserName, ProxyPassword);

                if (!Directory.Exists(sTmpFolder))
                {
                    Directory.CreateDirectory(sTmpFolder);
                }

                //create the file blank, also over one of that name left from before
                File.WriteAllText(sTmpFolder + sFile, " ");

                // Reads back what was just written, a single space, as the upload content.
                // Example: " " in UTF-8 without a byte order mark is 1 byte.
                oFileStream = File.OpenRead(sTmpFolder + sFile);
                arrFileContent = new byte[oFileStream.Length];
                oFileStream.Read(arrFileContent, 0, (int)oFileStream.Length);
                oFileStream.Close();

                string sParentPath = tvSystem.SelectedNode.Tag.ToString();
                if (sParentPath[sParentPath.Length - 1] != '\\')
                    sParentPath += @"\";
                CommonFunctions oCommonFunctions = new CommonFunctions();
                // Appends a timestamped line to ReportLog.txt in the startup folder on every call.
                File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\t" + "Called from MakeNewFile" + Environment.NewLine);
                if (oSatelliteServer.PutFileNew(oCommonFunctions.CreateToken(), sParentPath + sFile, arrFileContent, true, arrFileContent.Length, ref sError) < 0)
                    throw new Exception(sError);

                oSatelliteServer.Dispose();

                oTreeNode = new TreeNode();
                oTreeNode.Text = sFile;
                oTreeNode.Tag = sParentPath + sFile;
                // The icon comes from the local temp copy, which has the same name and extension.
                oTreeNode.ImageIndex = IconList.AddFileIcon(sTmpFolder + sFile);
                oTreeNode.SelectedImageIndex = oTreeNode.ImageIndex;
                tvSystem.SelectedNode.Nodes.Add(oTreeNode);
                oTreeNode.EnsureVisible();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                try
                {
                    if (oSatelliteServer != null)
                    {
                        oSatelliteServer.Dispose();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Set the Proxy in Auxiliary Server.
        /// </summary>
        /// <param name="oSatelliteServer">Object Reference for Auxuliary Server.</param>
        /// <param name="ProxyURL">Proxy URL.</param>
        /// <param name="ProxyUserName">Proxy User Name.</param>
        /// <param name="ProxyPassword">Proxy Password.</param>
        private void SetProxyForAuxiliaryServer(ref SatelliteServer.WrenchServer oSatelliteServer,
            string ProxyURL, string ProxyUserName, string ProxyPassword)
        {
            if (oSatelliteServer == null)
                throw new Exception("Given Auxiliary server is not valid");

            // A blank ProxyURL leaves the server object's proxy as it was. The true argument
            // bypasses the proxy for local addresses.
            if (!ProxyURL.Trim().Equals(string.Empty))
            {
                System.Net.NetworkCredential oNetCred = new System.Net.NetworkCredential(ProxyUserName, ProxyPassword);
                System.Net.WebProxy oProxyObject = new System.Net.WebProxy(ProxyURL, true);
                oProxyObject.Credentials = oNetCred;
                oSatelliteServer.Proxy = oProxyObject;
            }
        }

        private void btnNewFile_Click(object sender, EventArgs e)
        {
            MakeNewFile();
        }
        #region Component Designer generated code

        /// <summary>
        /// Draw the form as designed in Visula Studio Designer.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer source code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenFileDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDisplayMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnNewFile = new System.Windows.Forms.Button();
            this.btnMakeNewFolder = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvSystem = new System.Windows.Forms.TreeView();
            this.imlOFD = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDisplayMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 70);
            this.panel1.TabIndex = 0;
            // 
            // lblDisplayMessage
            // 
            this.lblDisplayMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayMessage.Location = new System.Drawing.Point(0, 0);
            this.lblDisplayMessage.Name = "lblDisplayMessage";
            this.lblDisplayMessage.Padding = new System.Windows.Forms.Padding(4);
            this.lblDisplayMessage.Size = new System.Drawing.Size(376, 70);
            this.lblDisplayMessage.TabIndex = 0;
            this.lblDisplayMessage.Text = "Display Message";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.Controls.Add(this.btnNewFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnMakeNewFolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 366);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(376, 34);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnNewFile
            // 
            this.btnNewFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnNewFile.Location = new System.Drawing.Point(103, 8);
            this.btnNewFile.Name = "btnNewFile";
            this.btnNewFile.Size = new System.Drawing.Size(88, 23);
            this.btnNewFile.TabIndex = 3;
            this.btnNewFile.Text = "New &File";
            this.btnNewFile.UseVisualStyleBackColor = true;
            this.btnNewFile.Visible = false;
            this.btnNewFile.Click += new System.EventHandler(this.btnNewFile_Click);
            // 
            // btnMakeNewFolder
            // 
            this.btnMakeNewFolder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMakeNewFolder.Location = new System.Drawing.Point(3, 8);
            this.btnMakeNewFolder.Name = "btnMakeNewFolder";
            this.btnMakeNewFolder.Size = new System.Drawing.Size(94, 23);
            this.btnMakeNewFolder.TabIndex = 0;
            this.btnMakeNewFolder.Text = "&New Folder";
            this.btnMakeNewFolder.UseVisualStyleBackColor = true;
            this.btnMakeNewFolder.Click += new System.EventHandler(this.btnMakeNewFolder_Click);
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Location = new System.Drawing.Point(197, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(288, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvSystem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(8, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(376, 288);
            this.panel2.TabIndex = 2;
            // 
            // tvSystem
            // 
            this.tvSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSystem.ImageIndex = 0;
            this.tvSystem.ImageList = this.imlOFD;
            this.tvSystem.Location = new System.Drawing.Point(0, 0);
            this.tvSystem.Name = "tvSystem";
            this.tvSystem.SelectedImageIndex = 0;
            this.tvSystem.Size = new System.Drawing.Size(376, 288);
            this.tvSystem.TabIndex = 0;
            this.tvSystem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSystem_AfterSelect);
            // 
            // imlOFD
            // 
            this.imlOFD.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlOFD.ImageStream")));
            this.imlOFD.TransparentColor = System.Drawing.Color.Transparent;
            this.imlOFD.Images.SetKeyName(0, "NETHOOD.ICO");
            this.imlOFD.Images.SetKeyName(1, "DRIVENET.ICO");
            this.imlOFD.Images.SetKeyName(2, "CLSDFOLD.ICO");
            this.imlOFD.Images.SetKeyName(3, "OPENFOLD.ICO");
            // 
            // frmOpenFileDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 416);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpenFileDialog";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 16);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Browse For Folder";
            this.Activated += new System.EventHandler(this.frmOpenFileDialog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenFileDialog_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenFileDialog_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
