using System;
using System.Drawing;
using System.Windows.Forms;

namespace PC_Launcher
{
    /// <summary>
    /// A button drawn from images: NormalImage at rest, HoveImage while the mouse is over it, with
    /// its Text drawn centred in its Font and ForeColor.
    /// </summary>
    public class ImgButton : UserControl
    {
        public Image NormalImage { get; set; }
        public Image HoveImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.BackgroundImage = HoveImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackgroundImage = NormalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
