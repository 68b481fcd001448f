// Stand-in for Infragistics.Win (appearances and the enums the designer code sets), built on
// Windows Forms. Only the members that the console's code uses; looks are kept, not drawn.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum GradientAlignment { Default, Element }
    public enum TextTrimming { Default, None, EllipsisCharacter }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum TextFlowDirection { Horizontal, Vertical }

    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
        {
            Degrees = degrees;
            FlowDirection = flowDirection;
        }

        public int Degrees { get; private set; }
        public TextFlowDirection FlowDirection { get; private set; }
    }

    public class FontData
    {
        public string UnderlineAsString { get; set; }
    }

    public class Appearance
    {
        private Color backColor = Color.Empty;

        /// <summary>Raised when BackColor changes, so an owner that shows it can repaint.</summary>
        internal event System.EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // Only BackColor raises Changed; setting any other property of an appearance
                // notifies nobody, while Infragistics repaints the element for every appearance
                // change.
                if (Changed != null) Changed(this, System.EventArgs.Empty);
            }
        }

        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Image Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }

        private FontData fontData = new FontData();
        public FontData FontData { get { return fontData; } }
    }
}
