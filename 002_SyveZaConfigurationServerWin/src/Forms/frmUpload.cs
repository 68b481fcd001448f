using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveZa.ConfigurationServer.Win.Forms
{
    public class frmUpload : Form
    {
        public frmUpload(List<string> ips)
        {
        }
    }
}
