// Stand-in for the CSkin skin library (CCWin): a plain Form and ProgressBar that keep
// the properties the project's designers set; nothing is skinned.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public enum RoundStyle { None, All }
}

namespace CCWin
{
    public class Skin_Color : Form
    {
        public Color CaptionBackColorBottom { get; set; }
        public Color CaptionBackColorTop { get; set; }
        public Font CaptionFont { get; set; }
        public int CaptionHeight { get; set; }
        public Color TitleColor { get; set; }
    }
}

namespace CCWin.SkinControl
{
    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }
        public Image BarBack { get; set; }
        public SkinClass.RoundStyle BarRadiusStyle { get; set; }
        public SkinClass.RoundStyle RadiusStyle { get; set; }
        public Color TrackBack { get; set; }
    }
}
