/*
 * Mouse, Enabled and Visible changes set the hover and pressed flags and then call ShowState,
 * which picks the picture and puts it in PictureBox.Image. The three picture setters call
 * ShowState too, so a picture assigned at design time or later shows at once in the current state.
 * IButtonControl lets a form use the control as its AcceptButton or CancelButton: the form calls
 * PerformClick, and OnClick hands DialogResult on to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormetecTheme
{
    /// <summary>
    /// Picture button: shows ImageNormal, ImageHover while the mouse is over it and ImageClick
    /// while pressed, stretched to its size.
    /// </summary>
    public class ImageButton_Lormetec : PictureBox, IButtonControl
    {
        private Image imageNormal;
        private Image imageHover;
        private Image imageClick;
        private bool hover;
        private bool pressed;

        public ImageButton_Lormetec()
        {
            // Each state picture fills the control whatever its own size.
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public Image ImageNormal { get { return imageNormal; } set { imageNormal = value; ShowState(); } }

        public Image ImageHover { get { return imageHover; } set { imageHover = value; ShowState(); } }

        public Image ImageClick { get { return imageClick; } set { imageClick = value; ShowState(); } }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        /// <summary>
        /// Enter or Escape on a form that uses this control as AcceptButton or CancelButton arrives
        /// here. A disabled or hidden button ignores it.
        /// </summary>
        public void PerformClick()
        {
            if (Enabled && Visible)
                OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            // DialogResult.None leaves the form's result alone. Any other value set on a modal
            // form closes it, as a standard Button would.
            if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                ShowState();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            ShowState();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A button hidden or disabled under the mouse gets no MouseLeave, so it comes back normal.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            hover = pressed = false;
            ShowState();
            base.OnEnabledChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            hover = pressed = false;
            ShowState();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Same choice as a pressed, hover, then normal chain: pressed uses the click picture if
        /// there is one, otherwise hover or pressed uses the hover picture, otherwise the normal
        /// picture.
        /// </summary>
        private void ShowState()
        {
            Image image = imageNormal;
            if (pressed && imageClick != null)
                image = imageClick;
            else if ((hover || pressed) && imageHover != null)
                image = imageHover;
            // Assigning only on a real change skips resetting the image when an event leaves the
            // picture the same, for example entering a button that has no hover picture.
            if (Image != image)
                Image = image;
        }
    }
}
