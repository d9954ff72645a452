// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.XtraEditors.Repository and
// DevExpress.XtraEditors.Controls), written from the calls in this program: frmSelectOrigin.cs:213-370
// (check and image-combo editors), frmServerConfig.cs:215-321 and frmServerConfig.StartupAndEvents.cs:733-739 (memo and
// spin editors). The grid stand-in (XtraGrid.cs) reads these items to show and edit its cells.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shown as a check box; a click writes ValueChecked or ValueUnchecked into the row.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    /// <summary>Number cell. With MinValue equal to MaxValue (0 and 0 by default) any number is taken;
    /// otherwise an entry is brought into the range.</summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private decimal dMin, dMax;

        public decimal MinValue
        {
            get { return dMin; }
            set { dMin = value; if (dMax < dMin) dMax = dMin; }
        }

        public decimal MaxValue
        {
            get { return dMax; }
            set { dMax = value; if (dMin > dMax) dMin = dMax; }
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItem
    {
    }

    /// <summary>Shows the Description of the item whose Value equals the cell value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    }

    public class RepositoryItemCollection
    {
        internal readonly List<RepositoryItem> oList = new List<RepositoryItem>();

        public void AddRange(RepositoryItem[] items)
        {
            oList.AddRange(items);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        internal readonly ButtonPredefines eKind;

        public EditorButton(ButtonPredefines kind)
        {
            eKind = kind;
        }
    }

    public class EditorButtonCollection
    {
        internal readonly List<EditorButton> oList = new List<EditorButton>();

        public void AddRange(EditorButton[] buttons)
        {
            oList.AddRange(buttons);
        }
    }

    public class ImageComboBoxItem
    {
        internal readonly string sDescription;
        internal readonly object oValue;
        internal readonly int iImageIndex;

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            sDescription = description;
            oValue = value;
            iImageIndex = imageIndex;
        }
    }

    public class ImageComboBoxItemCollection
    {
        internal readonly List<ImageComboBoxItem> oList = new List<ImageComboBoxItem>();

        public void AddRange(ImageComboBoxItem[] items)
        {
            oList.AddRange(items);
        }
    }
}
