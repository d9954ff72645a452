// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.Utils and DevExpress.Data), written
// from the calls in this program: frmSelectOrigin.cs:289-298 (grid appearances), :313 (sort order) and
// :359 (DefaultBoolean). Appearances only keep their values; nothing is drawn from them.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        False
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        Ascending
    }
}
