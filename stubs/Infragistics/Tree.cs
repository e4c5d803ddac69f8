// Stand-in for the Infragistics control suite on WinForms: tree over TreeView, with its own binary node format.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public enum AllowAutoDragExpand { Default, ExpandOnDragHover }
	public enum SelectType { Default, None, Single, Extended }
	public enum SortType { Default, None, Ascending, Descending }

	public class Override
	{
		public AllowAutoDragExpand AllowAutoDragExpand { get; set; }
		public DefaultableBoolean AllowCopy { get; set; }
		public DefaultableBoolean AllowCut { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowPaste { get; set; }
		public DefaultableBoolean LabelEdit { get; set; }
		public SelectType SelectionType { get; set; }
		public SortType Sort { get; set; }
	}

	public class NodeLevelOverridesCollection : CollectionBase
	{
		public Override this[int level] { get { return (Override)List[level]; } }
		public void Add(Override o) { List.Add(o); }
	}

	public class NodeEventArgs : EventArgs
	{
	}

	public class SelectEventArgs : EventArgs
	{
	}

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>A TreeNode whose Key is its Name.</summary>
	public class UltraTreeNode : TreeNode
	{
		private readonly Override nodeOverride = new Override();
		private TreeNodesCollection nodes;

		public UltraTreeNode() { }
		public UltraTreeNode(string key, string text) : base(text) { Name = key ?? ""; }

		public string Key { get { return Name; } set { Name = value ?? ""; } }
		public Override Override { get { return nodeOverride; } }
		public new TreeNodesCollection Nodes
		{
			get { if (nodes == null) nodes = new TreeNodesCollection(base.Nodes); return nodes; }
		}
		public bool Selected
		{
			get { return TreeView != null && TreeView.SelectedNode == this; }
			set
			{
				if (TreeView == null) return;
				if (value) TreeView.SelectedNode = this;
				else if (TreeView.SelectedNode == this) TreeView.SelectedNode = null;
			}
		}
	}

	public class TreeNodesCollection : IEnumerable
	{
		private readonly TreeNodeCollection nodes;
		internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
		public int Count { get { return nodes.Count; } }
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }
		public UltraTreeNode Add(UltraTreeNode node) { nodes.Add(node); return node; }
		public void AddRange(UltraTreeNode[] range) { nodes.AddRange(range); }
		public void Clear() { nodes.Clear(); }
		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}

	public class SelectedNodesCollection : IEnumerable
	{
		private readonly ArrayList list = new ArrayList();
		internal SelectedNodesCollection(TreeNode node) { if (node != null) list.Add(node); }
		public int Count { get { return list.Count; } }
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)list[index]; } }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>A TreeView of UltraTreeNodes; SaveAsBinary/LoadFromBinary write and read the node tree (keys, texts, expansion, label-edit).</summary>
	public class UltraTree : TreeView, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private const string Magic = "UltraTree.1";
		private TreeNodesCollection nodes;
		private Override treeOverride = new Override();
		private readonly NodeLevelOverridesCollection levelOverrides = new NodeLevelOverridesCollection();

		public new event AfterNodeChangedEventHandler AfterLabelEdit;
		public new event AfterNodeSelectEventHandler AfterSelect;

		public UltraTree() { base.LabelEdit = true; HideSelection = false; }

		public new TreeNodesCollection Nodes
		{
			get { if (nodes == null) nodes = new TreeNodesCollection(base.Nodes); return nodes; }
		}
		public Override Override { get { return treeOverride; } set { treeOverride = value ?? new Override(); } }
		public NodeLevelOverridesCollection NodeLevelOverrides { get { return levelOverrides; } }
		/// <summary>
		/// This stub holds at most the one node TreeView has selected, whatever SelectionType says.
		/// In Infragistics, Extended selection can hold many nodes.
		/// </summary>
		public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(SelectedNode); } }
		public Color ExpansionIndicatorColor { get; set; }

		public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

		/// <summary>
		/// Descending sorts A to Z here, because TreeView.Sort only orders by text ascending;
		/// Infragistics sorts descending. Node-level Sort overrides are never read in this stub.
		/// </summary>
		public void RefreshSort() { if (treeOverride.Sort == SortType.Ascending || treeOverride.Sort == SortType.Descending) Sort(); }

		private bool CanEdit(UltraTreeNode node)
		{
			if (node == null) return false;
			if (node.Override.LabelEdit != DefaultableBoolean.Default) return node.Override.LabelEdit == DefaultableBoolean.True;
			if (node.Level < levelOverrides.Count && levelOverrides[node.Level].LabelEdit != DefaultableBoolean.Default)
				return levelOverrides[node.Level].LabelEdit == DefaultableBoolean.True;
			return treeOverride.LabelEdit == DefaultableBoolean.True;
		}

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			if (!CanEdit(e.Node as UltraTreeNode)) e.CancelEdit = true;
			base.OnBeforeLabelEdit(e);
		}

		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			if (e.CancelEdit || e.Label == null) return;
			// The event is raised after the new text is in the node.
			e.Node.Text = e.Label;
			if (AfterLabelEdit != null) AfterLabelEdit(this, new NodeEventArgs());
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (AfterSelect != null) AfterSelect(this, new SelectEventArgs());
		}

		public void SaveAsBinary(Stream stream)
		{
			BinaryWriter w = new BinaryWriter(stream);
			w.Write(Magic);
			WriteNodes(w, base.Nodes);
			w.Flush();
		}

		private static void WriteNodes(BinaryWriter w, TreeNodeCollection list)
		{
			w.Write(list.Count);
			foreach (TreeNode n in list) {
				UltraTreeNode u = n as UltraTreeNode;
				w.Write(n.Name ?? "");
				w.Write(n.Text ?? "");
				w.Write(n.IsExpanded);
				w.Write((int)(u == null ? DefaultableBoolean.Default : u.Override.LabelEdit));
				WriteNodes(w, n.Nodes);
			}
		}

		public void LoadFromBinary(Stream stream)
		{
			BinaryReader r = new BinaryReader(stream);
			if (r.ReadString() != Magic) throw new InvalidDataException("not a tree layout");
			ArrayList expand = new ArrayList();
			TreeNode[] read = ReadNodes(r, expand);
			BeginUpdate();
			try {
				base.Nodes.Clear();
				base.Nodes.AddRange(read);
				foreach (TreeNode n in expand) n.Expand();
			}
			finally { EndUpdate(); }
		}

		private static UltraTreeNode[] ReadNodes(BinaryReader r, ArrayList expand)
		{
			UltraTreeNode[] list = new UltraTreeNode[r.ReadInt32()];
			for (int i = 0; i < list.Length; i++) {
				UltraTreeNode n = new UltraTreeNode(r.ReadString(), r.ReadString());
				if (r.ReadBoolean()) expand.Add(n);
				n.Override.LabelEdit = (DefaultableBoolean)r.ReadInt32();
				n.Nodes.AddRange(ReadNodes(r, expand));
				list[i] = n;
			}
			return list;
		}
	}
}
