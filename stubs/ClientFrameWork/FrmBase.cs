// Stand-in for the MES client framework (Core.Mes.ClientFrameWork): the base form that the
// client shell opens and gives its menu key.
using System.Windows.Forms;

namespace Core.Mes.ClientFrameWork
{
    public class FrmBase : Form
    {
        /// <summary>"menu@formType[@36-char id]", set by the shell before the form is shown.</summary>
        public string Key { get; set; } = "";
    }
}
