/*
 * Extends LinkLabel so that clicking it opens the Url property with xdg-open, and so that
 * right-button presses skip the link's own mouse handling. The redeclared MouseUp and MouseDown
 * events keep each handler in the base event and in a private copy, so right-button events still
 * reach subscribers.
 */
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace System.Windows.Forms
{
	public class LinkLabelEx : System.Windows.Forms.LinkLabel
	{
		private System.ComponentModel.IContainer components;
		
		private string url = string.Empty;

		[Browsable( true )]
		[Category( "Behavior" )]
		public string Url
		{
			get
			{
				return url;
			}
			set
			{
				// Null is stored as empty, so Url is never null and the empty check in
				// OnLinkClicked covers both cases.
				url = value == null ? string.Empty : value;
			}
		}

		public LinkLabelEx() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		public event MouseEventHandler MouseUp
		{
			add
			{
				// base.OnMouseUp raises the base event for other buttons; the private copy is
				// raised directly for right clicks.
				base.MouseUp += value;
				mouseUp += value;
			}
			remove
			{
				base.MouseUp -= value;
				mouseUp -= value;
			}
		}

		private event MouseEventHandler mouseUp;

		public event MouseEventHandler MouseDown
		{
			add
			{
				base.MouseDown += value;
				mouseDown += value;
			}
			remove
			{
				base.MouseDown -= value;
				mouseDown -= value;
			}
		}

		private event MouseEventHandler mouseDown;

		protected override void OnMouseUp( MouseEventArgs e )
		{
			// Any press that includes the right button, such as Right plus Left, bypasses base
			// handling and raises only mouseUp.
			if( ( e.Button & MouseButtons.Right ) == 0 )
			{
				base.OnMouseUp( e );
			}
			else if( mouseUp != null )
			{
				mouseUp( this, e );
			}
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if( ( e.Button & MouseButtons.Right ) == 0 )
			{
				base.OnMouseDown( e );
			}
			else if( mouseDown != null )
			{
				mouseDown( this, e );
			}
		}

		protected override void OnLinkClicked( LinkLabelLinkClickedEventArgs e )
		{
			base.OnLinkClicked( e );

			if( Url != string.Empty )
			{
				// The quotes keep a Url that contains spaces as a single xdg-open argument.
				ProcessStartInfo psi = new ProcessStartInfo( "xdg-open", "\"" + Url + "\"" );

				Process.Start( psi );
			}
		}
	}
}
