using System;
using System.ComponentModel;
using System.IO;

namespace System.Windows.Forms
{
	/// <summary>
	/// Tree of this machine's folders, starting at the file system root. Each node's Tag holds its
	/// full path; a node's subfolders are read when it is first expanded.
	/// </summary>
	public class DirectoryTreeView : TreeView
	{
		private static readonly string RootPath = Path.GetPathRoot(Path.GetFullPath(Path.DirectorySeparatorChar.ToString()));

		private bool onlyFileSystem = true;

		public DirectoryTreeView()
		{
			Nodes.Add(CreateNode(RootPath, RootPath));
		}

		/// <summary>
		/// Occurs when another folder is selected, by the user or through SelectedPath.
		/// </summary>
		[Category("Action")]
		public event EventHandler SelectedPathChanged;

		/// <summary>
		/// Whether only file system folders are listed. Every folder under the root here is a file
		/// system folder, so the tree is the same either way.
		/// </summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool OnlyFileSystem
		{
			get { return onlyFileSystem; }
			set { onlyFileSystem = value; }
		}

		/// <summary>
		/// Gets the selected folder, or an empty string. Setting a folder expands the tree down to
		/// it and selects it; an empty string clears the selection, and a missing folder throws
		/// DirectoryNotFoundException.
		/// </summary>
		[Category("Behavior"), DefaultValue("")]
		public string SelectedPath
		{
			get { return SelectedNode == null ? string.Empty : (string)SelectedNode.Tag; }
			set
			{
				if (value == null || value == string.Empty)
				{
					SelectedNode = null;
					return;
				}
				if (!Directory.Exists(value))
					throw new DirectoryNotFoundException(value);

				TreeNode node = Nodes[0];
				string full = Path.GetFullPath(value);
				foreach (string name in full.Substring(RootPath.Length).Split(Path.DirectorySeparatorChar))
				{
					if (name == string.Empty)
						continue;
					Fill(node);
					node.Expand();
					TreeNode child = null;
					foreach (TreeNode candidate in node.Nodes)
						if (candidate.Text == name)
							child = candidate;
					// A folder that could not be listed (no access) gets its node here.
					if (child == null)
						node.Nodes.Add(child = CreateNode(name, Path.Combine((string)node.Tag, name)));
					node = child;
				}
				// Setting the same node again raises no AfterSelect, but callers still expect to
				// hear the path.
				if (SelectedNode == node)
					OnSelectedPathChanged(EventArgs.Empty);
				SelectedNode = node;
				// Scrolling works only once the tree is on screen, so it waits for the messages
				// of the showing to be handled.
				if (IsHandleCreated)
					BeginInvoke(new MethodInvoker(node.EnsureVisible));
			}
		}

		private static TreeNode CreateNode(string text, string path)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = path;
			// A placeholder child gives the node a plus sign until its folders are read.
			node.Nodes.Add(string.Empty);
			return node;
		}

		/// <summary>
		/// Replaces a node's placeholder with its subfolders, sorted by name.
		/// </summary>
		private static void Fill(TreeNode node)
		{
			if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
				return;
			node.Nodes.Clear();
			try
			{
				string[] directories = Directory.GetDirectories((string)node.Tag);
				Array.Sort(directories, StringComparer.CurrentCultureIgnoreCase);
				foreach (string directory in directories)
					node.Nodes.Add(CreateNode(Path.GetFileName(directory), directory));
			}
			catch (Exception)
			{
				// Folders that cannot be read show no children.
			}
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			Fill(e.Node);
			base.OnBeforeExpand(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			OnSelectedPathChanged(EventArgs.Empty);
		}

		/// <summary>
		/// A label edit renames the folder; a failed rename keeps the old label.
		/// </summary>
		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			if (e.CancelEdit || e.Label == null)
				return;
			if (e.Node.Parent == null)
			{
				e.CancelEdit = true;
				return;
			}
			string path = Path.Combine((string)e.Node.Parent.Tag, e.Label);
			try
			{
				Directory.Move((string)e.Node.Tag, path);
			}
			catch (Exception ex)
			{
				e.CancelEdit = true;
				MessageBox.Show(ex.Message);
				return;
			}
			// The subfolders are read again under the new path.
			e.Node.Tag = path;
			e.Node.Collapse();
			e.Node.Nodes.Clear();
			e.Node.Nodes.Add(string.Empty);
			if (e.Node == SelectedNode)
				OnSelectedPathChanged(EventArgs.Empty);
		}

		protected virtual void OnSelectedPathChanged(EventArgs e)
		{
			if (SelectedPathChanged != null)
				SelectedPathChanged(this, e);
		}
	}
}
