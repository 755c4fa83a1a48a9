using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace CustomListView
{
	/// <summary>
	/// A details ListView whose cells can be edited with a drop-down list: a click on a combo cell
	/// opens the list over it and the choice becomes the cell's text.
	/// </summary>
	public class ListViewEx : ListView
	{
		private readonly Dictionary<int, StringCollection> columnItems = new Dictionary<int, StringCollection>();
		private readonly HashSet<(int row, int col)> comboCells = new HashSet<(int, int)>();
		private readonly ComboBox editor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
		private ListViewItem.ListViewSubItem editing;

		public ListViewEx()
		{
			View = View.Details;
			Controls.Add(editor);
			editor.SelectionChangeCommitted += (s, e) => EndEdit(true);
			editor.Leave += (s, e) => EndEdit(false);
		}

		/// <summary>Makes the cell (row, col) a drop-down of items; row -1 only changes the items of the column.</summary>
		public void AddComboBoxCell(int row, int col, StringCollection items)
		{
			columnItems[col] = items;
			if (row >= 0)
				comboCells.Add((row, col));
		}

		/// <summary>Opens the drop-down of a combo cell; false if the cell has none.</summary>
		public bool StartEdit(int row, int col)
		{
			if (!comboCells.Contains((row, col)) || row >= Items.Count)
				return false;
			editing = Items[row].SubItems[col];
			editor.Items.Clear();
			editor.Items.AddRange(columnItems[col].Cast<object>().ToArray());
			editor.Bounds = editing.Bounds;
			editor.SelectedItem = editing.Text;
			editor.Visible = true;
			editor.Focus();
			return true;
		}

		public void EndEdit(bool accept)
		{
			if (editing != null && accept && editor.SelectedItem != null)
				editing.Text = editor.SelectedItem.ToString();
			editing = null;
			editor.Visible = false;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			ListViewItem item = GetItemAt(e.X, e.Y);
			if (item != null)
				StartEdit(item.Index, item.SubItems.IndexOf(item.GetSubItemAt(e.X, e.Y)));
		}
	}
}
