/*
 * Mouse events set the hover and pressed flags and invalidate the button, and OnPaint alone turns
 * those two flags into a picture, so the flags are the only state the handlers share. A missing
 * pressed picture falls back to the hover picture, and a missing hover picture falls back to
 * BackgroundImage, so a button with only BackgroundImage looks the same in every state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormetecTheme
{
    /// <summary>
    /// Flat button drawn only with BackgroundImage, BackgroundHoverImage while the mouse is over
    /// it and BackgroundPressedImage while pressed, stretched to its size.
    /// </summary>
    public class ButtonPictures_Lormetec : Button
    {
        private bool hover;
        private bool pressed;

        public Image BackgroundHoverImage { get; set; }

        public Image BackgroundPressedImage { get; set; }

        public string valueDialpad { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // A button hidden under the mouse or while held down may get no MouseLeave or MouseUp,
            // so both flags reset here and it reappears in its normal look.
            hover = pressed = false;
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Button's own painting is skipped entirely, so no text or border is drawn. Clearing to
        /// BackColor first keeps transparent parts of the picture from showing stale pixels. For
        /// example, pressed with only a hover picture set shows the hover picture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = BackgroundImage;
            if (pressed && BackgroundPressedImage != null)
                image = BackgroundPressedImage;
            else if ((hover || pressed) && BackgroundHoverImage != null)
                image = BackgroundHoverImage;
            e.Graphics.Clear(BackColor);
            if (image != null)
                e.Graphics.DrawImage(image, ClientRectangle);
        }
    }
}
