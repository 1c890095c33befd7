/*
 * A RadioButton used as the button of an open stay. It swaps its background image as Checked
 * changes and paints a centred subtitle under its text. While the timer runs, it also paints the
 * time elapsed since Entrada. Two mouse presses inside the system double-click time raise
 * MyMouseDoubleClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParkControl
{
    /// <summary>
    /// Plate button of an open stay: background swapped as Checked changes, a subtitle under the
    /// plate, the time parked since Entrada and a double-click event.
    /// </summary>
    public class MyRadioButton : RadioButton
    {
        /// <summary>
        /// Each tick only repaints the control. Since the time is shown in minutes, the drawn value
        /// lags the real one by at most 30 seconds.
        /// </summary>
        private readonly Timer timerTempo = new Timer { Interval = 30000 };
        /// <summary>
        /// Starting at MinValue means the first press can never count as the second press of a
        /// pair.
        /// </summary>
        private DateTime ultimoClique = DateTime.MinValue;
        private string subTitle = "";

        public Image BackGroundImagePadrao { get; set; }
        public Image BackGroundImageChecked { get; set; }
        public Font SubTitleFont { get; set; }
        public Color SubTitleForeColor { get; set; }
        public DateTime Entrada { get; set; }

        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value; Invalidate(); }
        }

        public bool MostrarTempo
        {
            get { return timerTempo.Enabled; }
            // Turning the timer on or off also decides, through OnPaint, whether the elapsed time
            // is drawn.
            set { timerTempo.Enabled = value; Invalidate(); }
        }

        /// <summary>
        /// A RadioButton raises no double-click of its own.
        /// </summary>
        public event EventHandler MyMouseDoubleClick;

        public MyRadioButton()
        {
            // These defaults are copied once, so a later change to Font or ForeColor does not
            // update the subtitle.
            SubTitleFont = Font;
            SubTitleForeColor = ForeColor;
            timerTempo.Tick += (s, e) => Invalidate();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // If the matching image was never set, the background image becomes null.
            BackgroundImage = Checked ? BackGroundImageChecked : BackGroundImagePadrao;
            base.OnCheckedChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var agora = DateTime.Now;
            // With a 500 ms double-click time, presses at 0 and 300 ms raise the event. The reset
            // then makes a third press at 450 ms start a new pair instead of raising it again.
            if ((agora - ultimoClique).TotalMilliseconds <= SystemInformation.DoubleClickTime)
            {
                ultimoClique = DateTime.MinValue;
                if (MyMouseDoubleClick != null)
                    MyMouseDoubleClick(this, e);
            }
            else
                ultimoClique = agora;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The subtitle area begins below one line of the control's font plus the top padding.
            // Its height is the full control height, so anything past the bottom is clipped.
            var area = new Rectangle(0, (int)(Font.GetHeight() + Padding.Top), Width, Height);
            using (var formato = new StringFormat { Alignment = StringAlignment.Center })
            using (var pincel = new SolidBrush(SubTitleForeColor))
            {
                pevent.Graphics.DrawString(SubTitle, SubTitleFont, pincel, area, formato);
                if (MostrarTempo)
                {
                    // the time parked goes in the top right corner
                    var tempo = DateTime.Now - Entrada;
                    formato.Alignment = StringAlignment.Far;
                    // Total hours are not wrapped at a day, so 26 hours 5 minutes shows as
                    // "26:05".
                    pevent.Graphics.DrawString(String.Format("{0:00}:{1:00}", (int)tempo.TotalHours, tempo.Minutes),
                        SubTitleFont, pincel, new Rectangle(0, 2, Width - 2, Height), formato);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is owned by this control and is released together with it.
            if (disposing)
                timerTempo.Dispose();
            base.Dispose(disposing);
        }
    }
}
