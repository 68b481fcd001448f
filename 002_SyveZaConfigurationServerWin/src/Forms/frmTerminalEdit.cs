using System.Windows.Forms;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    public class frmTerminalEdit : Form
    {
        public bool Updated = false;

        public frmTerminalEdit(Terminal terminal, string mode)
        {
        }
    }
}
