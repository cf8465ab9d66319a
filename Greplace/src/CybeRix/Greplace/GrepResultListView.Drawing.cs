using System;
using System.Drawing;
using System.Windows.Forms;
using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace
{
	public partial class GrepResultListView
	{
		/// <summary>
		/// Draws a match's old and new text columns as context, match, context, leaving out the
		/// context before or after the match when ShowBehindText or ShowAheadText is off. The match
		/// is red, as in the balloon. Other cells keep the native drawing.
		/// </summary>
		protected override void OnDrawItem(ListViewDrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			GreppedText data = e.Item.Tag as GreppedText;
			if (data == null || e.SubItemIndex == 0 || e.Cancel)
				return;

			string[] parts = new string[] {
				ShowBehindText ? data.BehindText : "",
				e.SubItemIndex == 1 ? data.BeforeReplace : data.AfterReplace,
				ShowAheadText ? data.AheadText : "" };
			Rectangle bounds = GetSubItemRect(e.Index, e.SubItemIndex);
			bool selected = e.Item.Selected;
			using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : e.Item.BackColor))
				e.Graphics.FillRectangle(back, bounds);

			e.Graphics.SetClip(bounds);
			TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
			Point point = new Point(bounds.X + 2, bounds.Y + 1);
			for (int i = 0; i < parts.Length && point.X < bounds.Right; i++)
			{
				// Line breaks inside a match are shown as spaces, so each row stays one line.
				string text = parts[i].Replace('\r', ' ').Replace('\n', ' ');
				Color color = selected ? SystemColors.HighlightText : (i == 1 ? Color.Red : ForeColor);
				TextRenderer.DrawText(e.Graphics, text, Font, point, color, flags);
				point.X += TextRenderer.MeasureText(e.Graphics, text, Font, Size.Empty, flags).Width;
			}
			e.Cancel = true;
		}
	}
}
