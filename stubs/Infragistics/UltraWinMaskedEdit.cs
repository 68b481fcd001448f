// Stand-in for Infragistics.Win.UltraWinMaskedEdit: a text box that keeps its input mask.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { UseSpecifiedMask, String }

    public class UltraMaskedEdit : TextBox
    {
        public EditAsType EditAs { get; set; }
        public string InputMask { get; set; }
    }
}
