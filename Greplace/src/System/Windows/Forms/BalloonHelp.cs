using System;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
	/// <summary>
	/// Balloon with a bold caption over a wrapped message, shown under a control. It closes on a
	/// click, a key press or when another window is activated.
	/// </summary>
	public class BalloonHelp : BalloonWindow
	{
		private const int Gap = 8;
		private const int MaxTextWidth = 320;
		private const TextFormatFlags Flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;

		private string caption = string.Empty;
		private string content = string.Empty;
		private Font captionFont;

		public BalloonHelp()
		{
			captionFont = new Font(Font, FontStyle.Bold);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				captionFont.Dispose();
			base.Dispose(disposing);
		}

		[Category("Appearance"), DefaultValue("")]
		public string Caption
		{
			get { return caption; }
			set { caption = value == null ? string.Empty : value; }
		}

		[Category("Appearance"), DefaultValue("")]
		public string Content
		{
			get { return content; }
			set { content = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// Sizes the balloon to its texts and shows it pointing at the middle of the control's
		/// bottom edge.
		/// </summary>
		public void ShowBalloon(Control control)
		{
			Size captionSize = TextRenderer.MeasureText(Caption, captionFont, new Size(MaxTextWidth, 0), Flags);
			Size contentSize = TextRenderer.MeasureText(Content, Font, new Size(MaxTextWidth, 0), Flags);
			ClientSize = new Size(Math.Max(captionSize.Width, contentSize.Width) + Gap * 2,
				captionSize.Height + contentSize.Height + Gap * 3);
			AnchorPoint = control.PointToScreen(new Point(control.Width / 2, control.Height));
			Owner = control.FindForm();
			Show();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bounds = new Rectangle(Gap, Gap, ClientSize.Width - Gap * 2, ClientSize.Height - Gap * 2);
			TextRenderer.DrawText(e.Graphics, Caption, captionFont, bounds, ForeColor, Flags);
			bounds.Y += TextRenderer.MeasureText(Caption, captionFont, new Size(bounds.Width, 0), Flags).Height + Gap;
			TextRenderer.DrawText(e.Graphics, Content, Font, bounds, ForeColor, Flags);
		}
	}
}
