/*
 * Show builds a MsgBoxForm, runs it modally and disposes it when it returns, which also disposes
 * the fade timer. Each of the three enums has a single member and Show does not read them, so
 * every box has the information icon, one OK button and a fade-in. The constructor measures the
 * text first and derives the label, button and window sizes from that measurement. OnLoad then
 * starts the timer that raises the opacity.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormetecTheme
{
    /// <summary>
    /// Modal message box in the dark theme; needs no owner, so it also works before any form runs.
    /// </summary>
    public static class MsgBoxLormetec
    {
        public enum Buttons { OK }

        public enum Icon { Info }

        public enum AnimateStyle { FadeIn }

        public static DialogResult Show(string text, string caption, Buttons buttons, Icon icon, AnimateStyle style)
        {
            using (MsgBoxForm form = new MsgBoxForm(text, caption))
            {
                return form.ShowDialog();
            }
        }

        private sealed class MsgBoxForm : Form
        {
            private readonly Timer fadeTimer = new Timer();

            public MsgBoxForm(string text, string caption)
            {
                Font textFont = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                // A width of 440 with height 0 makes the text wrap at 440 pixels and returns the
                // height it needs. The label uses the same font, so the measurement matches what
                // it draws.
                Size textSize = TextRenderer.MeasureText(text, textFont, new Size(440, 0), TextFormatFlags.WordBreak);

                Label lblCaption = new Label();
                lblCaption.AutoSize = true;
                lblCaption.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
                lblCaption.ForeColor = Color.White;
                lblCaption.Location = new Point(12, 10);
                lblCaption.Name = "lblCaption";
                lblCaption.Text = caption;

                PictureBox pbxIcon = new PictureBox();
                pbxIcon.Image = SystemIcons.Information.ToBitmap();
                pbxIcon.Location = new Point(16, 48);
                pbxIcon.Name = "pbxIcon";
                pbxIcon.Size = new Size(32, 32);
                pbxIcon.SizeMode = PictureBoxSizeMode.StretchImage;

                Label lblText = new Label();
                lblText.Font = textFont;
                lblText.ForeColor = Color.White;
                lblText.Location = new Point(62, 48);
                lblText.Name = "lblText";
                // The label is at least 200 pixels wide, plus 4 of slack, and at least 32 high to
                // match the icon. A short text measured at 80 by 19 gives a 204 by 32 label.
                lblText.Size = new Size(Math.Max(textSize.Width, 200) + 4, Math.Max(textSize.Height, 32));
                lblText.Text = text;
                // Text that fits in the icon's 32 pixels is centred beside it. Taller text starts
                // at the top, level with the icon.
                lblText.TextAlign = textSize.Height <= 32 ? ContentAlignment.MiddleLeft : ContentAlignment.TopLeft;

                Button btnOK = new Button();
                btnOK.BackColor = Color.FromArgb(90, 90, 90);
                btnOK.DialogResult = DialogResult.OK;
                btnOK.FlatStyle = FlatStyle.Flat;
                btnOK.FlatAppearance.BorderColor = Color.FromArgb(120, 120, 120);
                btnOK.Font = textFont;
                btnOK.ForeColor = Color.White;
                btnOK.Name = "btnOK";
                btnOK.Size = new Size(90, 30);
                btnOK.Text = "OK";

                // The window is as wide as the further right of the text and the caption, plus a
                // 16-pixel margin. The OK button sits 12 pixels from the right and 16 below the
                // text. For a 204 by 32 label at (62, 48), assuming the caption ends left of 266,
                // the width is 282, OK is at (180, 96) and the client height is 126 + 12 = 138.
                int width = Math.Max(lblText.Right, lblCaption.Right) + 16;
                btnOK.Location = new Point(width - btnOK.Width - 12, lblText.Bottom + 16);

                // The form has no border and so no close box. With OK as both accept and cancel
                // button, Enter and Escape both close the box with DialogResult.OK.
                this.AcceptButton = btnOK;
                this.BackColor = Color.FromArgb(65, 65, 65);
                this.CancelButton = btnOK;
                this.ClientSize = new Size(width, btnOK.Bottom + 12);
                this.Controls.Add(lblCaption);
                this.Controls.Add(pbxIcon);
                this.Controls.Add(lblText);
                this.Controls.Add(btnOK);
                this.FormBorderStyle = FormBorderStyle.None;
                this.Name = "MsgBoxLormetec";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = caption;

                fadeTimer.Interval = 20;
                fadeTimer.Tick += new EventHandler(fadeTimer_Tick);
            }

            protected override void OnLoad(EventArgs e)
            {
                // Opacity starts at 0 before the first display. Each 20 ms tick adds 0.1, so the
                // box is fully opaque after about ten ticks, roughly 200 ms. Math.Min caps
                // floating-point sums at 1, and the tick after that stops the timer.
                this.Opacity = 0;
                fadeTimer.Start();
                base.OnLoad(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (Pen pen = new Pen(Color.FromArgb(100, 100, 100)))
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }

            protected override void Dispose(bool disposing)
            {
                // The timer belongs to no components container, so it is disposed here.
                if (disposing)
                    fadeTimer.Dispose();
                base.Dispose(disposing);
            }

            private void fadeTimer_Tick(object sender, EventArgs e)
            {
                if (this.Opacity >= 1)
                    fadeTimer.Stop();
                else
                    this.Opacity = Math.Min(1, this.Opacity + 0.1);
            }
        }
    }
}
