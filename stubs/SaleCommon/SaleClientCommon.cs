// Stand-in for the sale common library's client helpers (Core.Weldatia.SaleCommon.SaleClientCommon):
// the save dialog of the Excel exports and the grid's filter row switch.
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Core.Weldatia.SaleCommon
{
    public class SaleClientCommon
    {
        /// <summary>
        /// Asks where to save an .xls, offering the file name of path; true, with path set to the
        /// chosen file, when the user confirms.
        /// </summary>
        public bool CommonExportExcel(ref string path)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel文件|*.xls";
                dialog.FileName = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                path = dialog.FileName;
                return true;
            }
        }

        /// <summary>Shows or hides the grid's filter row.</summary>
        public void SetFilterUIType(UltraGrid grid, bool on)
        {
            grid.DisplayLayout.Override.AllowRowFiltering = on ? DefaultableBoolean.True : DefaultableBoolean.False;
        }
    }
}
