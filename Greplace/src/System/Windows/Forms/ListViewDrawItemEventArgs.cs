using System;
using System.Drawing;
using System.ComponentModel;

namespace System.Windows.Forms
{
	/// <summary>
	/// Represents the callback funtion used to handle ListView.DrawItem events.
	/// </summary>
	public delegate void ListViewDrawItemEventHandler( object sender, ListViewDrawItemEventArgs e );

	/// <summary>
	/// Represents the arguments used to handle ListView.DrawItem events.
	/// </summary>
	public class ListViewDrawItemEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Event data for drawing one list-view cell; setting Cancel comes from CancelEventArgs.
		/// </summary>
		private Graphics graphics;
		private ListViewItem item;
		private int subItemIndex;

		/// <summary>
		/// Gets the Graphics object used for drawing.
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				return graphics;
			}
		}

		/// <summary>
		/// Gets the item to draw.
		/// </summary>
		public ListViewItem Item
		{
			get
			{
				return item;
			}
		}

		/// <summary>
		/// Gets the index of the item to draw.
		/// </summary>
		public int Index
		{
			get
			{
				// Read through Item, so this throws if the item is null.
				return Item.Index;
			}
		}

		/// <summary>
		/// Gets the subitem to draw.
		/// </summary>
		public ListViewItem.ListViewSubItem SubItem
		{
			get
			{
				// SubItemIndex must be within Item.SubItems; an index of 0 gives the first
				// subitem, which holds the item's own text.
				return Item.SubItems[SubItemIndex];
			}
		}

		/// <summary>
		/// Gets the index of the subitem to draw.
		/// </summary>
		public int SubItemIndex
		{
			get
			{
				return subItemIndex;
			}
		}

		/// <summary>
		/// Initializes a new instance of the ListViewDrawItemEventArgs class.
		/// </summary>
		/// <param name="graphics">Graphics object used for drawing.</param>
		/// <param name="item">ListView item to draw.</param>
		/// <param name="subItemIndex">ListView subitem to draw.</param>
		public ListViewDrawItemEventArgs( Graphics graphics, ListViewItem item, int subItemIndex )
		{
			this.graphics = graphics;
			this.item = item;
			// Values are stored as given, with no range or null checks.
			this.subItemIndex = subItemIndex;
		}
	}
}
