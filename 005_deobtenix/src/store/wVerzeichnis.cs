/*
 * Dialog that loads a stored tree for one object and lets the user pick a node by double-click.
 * The constructor fetches the object's serialized tree bytes and name and restores the tree from
 * those bytes. A double-click stores the node's numeric key and path in iKey and sFullPath and
 * closes, and the caller reads them afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wVerzeichnis.
	/// </summary>
	public class wVerzeichnis : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinTree.UltraTree trNode;
		/// <summary>
		/// -1 means no valid node was picked.
		/// </summary>
		private int _iKey = -1;
		private string _sObjekt = "";
		private string _sFullPath = "";
		public string sObjekt
		{
			get { return this._sObjekt;}
			set { this._sObjekt = value;}
		}
		public string sFullPath
		{
			get { return this._sFullPath;}
			set { this._sFullPath = value;}
		}
		public int iKey
		{
			get { return this._iKey;}
			set { this._iKey = value;}
		}

		private System.ComponentModel.Container components = null;

		public wVerzeichnis(string __sObjekt)
		{
			InitializeComponent();
			//Daten holen
			byte[] oData = de.obtenix.database.tdFunction.get_Objekt_TreeNode(__sObjekt);
			this.Text = de.obtenix.database.tdFunction.get_ObjektName(__sObjekt);

			System.IO.MemoryStream oMs = new System.IO.MemoryStream(oData.Length);
			oMs.Write(oData, 0, System.Convert.ToInt32(oData.Length));
			// Write leaves the position at the end, so rewinding lets LoadFromBinary read from the
			// first byte.
			oMs.Seek(0, System.IO.SeekOrigin.Begin);
			this.trNode.LoadFromBinary(oMs);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wVerzeichnis));
			this.trNode = new Infragistics.Win.UltraWinTree.UltraTree();
			((System.ComponentModel.ISupportInitialize)(this.trNode)).BeginInit();
			this.SuspendLayout();
			// 
			// trNode
			// 
			this.trNode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trNode.Location = new System.Drawing.Point(0, 0);
			this.trNode.Name = "trNode";
			this.trNode.Size = new System.Drawing.Size(336, 278);
			this.trNode.TabIndex = 0;
			this.trNode.DoubleClick += new System.EventHandler(this.trNode_DoubleClick);
			// 
			// wVerzeichnis
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(336, 278);
			this.Controls.Add(this.trNode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wVerzeichnis";
			this.Text = "wVerzeichnis";
			((System.ComponentModel.ISupportInitialize)(this.trNode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void trNode_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// The key must parse as an int. An empty selection or a non-numeric key throws and
				// ends in the catch.
				iKey =  System.Convert.ToInt32(trNode.SelectedNodes[0].Key);
				sFullPath = trNode.SelectedNodes[0].FullPath;

				// Close only hides a modal dialog, so the caller can still read iKey and sFullPath;
				// Hide would leave the other windows disabled on Mono.
				base.Close();
			}
			catch (Exception)
			{
				// The dialog stays open, and sFullPath keeps any earlier value.
				iKey = -1;
			}
		}
	}
}
