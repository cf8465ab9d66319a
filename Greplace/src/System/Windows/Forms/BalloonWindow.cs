using System;
using System.ComponentModel;
using System.Drawing;
using MouseMessages = Win32.User.MouseMessages;

namespace System.Windows.Forms
{
	/// <summary>
	/// Borderless tip window placed beside an anchor point, on the side with more screen room. It
	/// closes itself on what its CloseOn flags name; mouse and key presses anywhere in the program
	/// are watched through a message filter while it is shown.
	/// </summary>
	public class BalloonWindow : Form, IMessageFilter
	{
		/// <summary>
		/// Where the window lies as seen from its anchor point.
		/// </summary>
		public enum BalloonQuadrant { TopLeft, TopRight, BottomLeft, BottomRight }

		private Point anchorPoint;
		private BalloonQuadrant quadrant = BalloonQuadrant.BottomRight;
		private Point shownAt;
		private bool closeOnDeactivate = true;
		private bool closeOnKeyPress = true;
		private bool closeOnMouseClick = true;
		private bool closeOnMouseMove = false;

		public BalloonWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = SystemColors.Info;
			ForeColor = SystemColors.InfoText;
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool CloseOnDeactivate
		{
			get { return closeOnDeactivate; }
			set { closeOnDeactivate = value; }
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool CloseOnKeyPress
		{
			get { return closeOnKeyPress; }
			set { closeOnKeyPress = value; }
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool CloseOnMouseClick
		{
			get { return closeOnMouseClick; }
			set { closeOnMouseClick = value; }
		}

		[Category("Behavior"), DefaultValue(false)]
		public bool CloseOnMouseMove
		{
			get { return closeOnMouseMove; }
			set { closeOnMouseMove = value; }
		}

		/// <summary>
		/// The screen point the window points at. Setting it picks the quadrant facing the centre
		/// of the screen and moves the window's corner there, so set the size first.
		/// </summary>
		[Browsable(false)]
		public Point AnchorPoint
		{
			get { return anchorPoint; }
			set
			{
				anchorPoint = value;
				Rectangle screen = Screen.FromPoint(value).WorkingArea;
				bool below = value.Y < screen.Top + screen.Height / 2;
				bool right = value.X < screen.Left + screen.Width / 2;
				quadrant = below ? (right ? BalloonQuadrant.BottomRight : BalloonQuadrant.BottomLeft)
					: (right ? BalloonQuadrant.TopRight : BalloonQuadrant.TopLeft);
				StartPosition = FormStartPosition.Manual;
				Location = new Point(right ? value.X : value.X - Width, below ? value.Y : value.Y - Height);
			}
		}

		[Browsable(false)]
		public BalloonQuadrant Quadrant
		{
			get { return quadrant; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// A move to where the pointer already is, as sent when a window appears under it, is
			// not a move.
			shownAt = MousePosition;
			System.Windows.Forms.Application.AddMessageFilter(this);
		}

		protected override void OnClosed(EventArgs e)
		{
			System.Windows.Forms.Application.RemoveMessageFilter(this);
			base.OnClosed(e);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (CloseOnDeactivate)
				Close();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.InfoText, 0, 0, Width - 1, Height - 1);
		}

		/// <summary>
		/// Sees every mouse and key message of this thread; it only closes the window, never eats
		/// the message.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			switch ((MouseMessages)m.Msg)
			{
				case MouseMessages.MouseMove:
					if (CloseOnMouseMove && MousePosition != shownAt)
						Close();
					break;
				case MouseMessages.LButtonDown:
				case MouseMessages.RButtonDown:
				case MouseMessages.MButtonDown:
					if (CloseOnMouseClick)
						Close();
					break;
				case (MouseMessages)0x0100:	// WM_KEYDOWN
				case (MouseMessages)0x0104:	// WM_SYSKEYDOWN
					if (CloseOnKeyPress)
						Close();
					break;
			}
			return false;
		}
	}
}
