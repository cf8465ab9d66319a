using System;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
	/// <summary>
	/// Combo box of history entries whose edit area is a text box of one or more lines. Picking an
	/// entry copies it into the text box; Text is the text box's text. Callers set DropDownList and
	/// OwnerDrawFixed, so the list draws each entry over ItemHeight, the height of LineCount lines.
	/// </summary>
	public class EditComboBox : ComboBox
	{
		private TextBox textBox;
		private int lineCount = 1;
		private bool deselectOnChange = false;
		/// <summary>
		/// Set while the box itself writes the text box, so that is not taken for typing.
		/// </summary>
		private bool settingText = false;

		public EditComboBox()
		{
			textBox = new TextBox();
			textBox.BorderStyle = BorderStyle.None;
			textBox.WordWrap = false;
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
			textBox.Validating += new CancelEventHandler(textBox_Validating);
			Controls.Add(textBox);
		}

		/// <summary>
		/// The editable text box over the combo box's edit area.
		/// </summary>
		[Browsable(false)]
		public TextBox TextBox
		{
			get { return textBox; }
		}

		/// <summary>
		/// Whether typing clears the selected entry, so SelectedIndex is -1 while the text is the
		/// user's own.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool DeselectOnChange
		{
			get { return deselectOnChange; }
			set { deselectOnChange = value; }
		}

		/// <summary>
		/// Number of text lines in the edit area and in each list entry. ItemHeight follows: the
		/// height of one line, taken from the current ItemHeight, times the count.
		/// </summary>
		[Category("Appearance"), DefaultValue(1)]
		public int LineCount
		{
			get { return lineCount; }
			set
			{
				int lineHeight = ItemHeight / lineCount;
				lineCount = value;
				textBox.Multiline = textBox.AcceptsReturn = value > 1;
				ItemHeight = lineHeight * value;
				Height = ItemHeight + 6;
				PlaceTextBox();
			}
		}

		/// <summary>
		/// The text box's text. Setting it also selects the entry with the same text, if any.
		/// </summary>
		public override string Text
		{
			get { return textBox == null ? base.Text : textBox.Text; }
			set
			{
				if (textBox == null)
				{
					base.Text = value;
					return;
				}
				settingText = true;
				textBox.Text = value;
				settingText = false;
				SelectedIndex = FindStringExact(textBox.Text);
			}
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (deselectOnChange && !settingText)
				SelectedIndex = -1;
			OnTextChanged(e);
		}

		private void textBox_Validating(object sender, CancelEventArgs e)
		{
			OnValidating(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndex >= 0 && textBox.Text != GetItemText(SelectedItem))
			{
				settingText = true;
				textBox.Text = GetItemText(SelectedItem);
				settingText = false;
			}
			base.OnSelectedIndexChanged(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.NoPrefix);
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		/// <summary>
		/// The box is always as tall as one entry plus its border, whatever height is asked for.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, ItemHeight + 6, specified & ~BoundsSpecified.Height);
		}

		/// <summary>
		/// Frames the whole box, which is taller than the one-line frame a drawn combo box gets.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			PlaceTextBox();
		}

		/// <summary>
		/// Covers the edit area, leaving the drop-down button free; a one-line box is centred.
		/// </summary>
		private void PlaceTextBox()
		{
			int height = textBox.Multiline ? ClientSize.Height - 6 : textBox.PreferredHeight;
			textBox.SetBounds(3, (ClientSize.Height - height) / 2, ClientSize.Width - 6 - SystemInformation.VerticalScrollBarWidth, height);
		}
	}
}
