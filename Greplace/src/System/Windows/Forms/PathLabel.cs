using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace System.Windows.Forms
{
	/// <summary>
	/// A better version of the Label control for showing a single-line path name.
	/// </summary>
	public class PathLabel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Label that paints its own text on one line and shortens long paths with an ellipsis in
		/// the middle.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PathLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// With UserPaint and AllPaintingInWmPaint, OnPaint draws both background and text, so
			// the background must be filled there.
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		[Category( "Appearance" )]
		[Browsable( true )]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Repaint on each change, since the text is drawn only in OnPaint.
				Invalidate();
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			// background
			using( Brush back = new SolidBrush( BackColor ) )
				e.Graphics.FillRectangle( back, ClientRectangle );

			// text
			using( StringFormat sf = new StringFormat( StringFormatFlags.NoWrap ) )
			using( Brush fore = new SolidBrush( ForeColor ) )
			{
				// EllipsisPath keeps the end of the path, such as the file name, and drops the middle.
				sf.Trimming = StringTrimming.EllipsisPath;

				e.Graphics.DrawString
				(
					Text,
					Font,
					fore,
					ClientRectangle,
					sf
				);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PathLabel
			// 
			this.Name = "PathLabel";
			this.Size = new System.Drawing.Size(200, 16);
		}
		#endregion
	}
}
