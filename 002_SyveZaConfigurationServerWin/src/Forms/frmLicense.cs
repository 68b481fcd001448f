using System.Windows.Forms;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    public class frmLicense : Form
    {
    }
}
