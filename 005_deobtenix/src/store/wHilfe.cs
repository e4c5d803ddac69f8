using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace de.obtenix.store
{
	/// <summary>
	/// Summary description for wHilfe.
	/// </summary>
	public class wHilfe : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox rt_Hilfe;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public wHilfe(int _iHilfe)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Only 0 selects the tab hint; every other value, including negative or unknown
			// numbers, shows the combobox hint.
			if (_iHilfe == 0)
				this.rt_Hilfe.Text = "Tab1";
			else
				this.rt_Hilfe.Text = "Combobox";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, never from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.rt_Hilfe = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rt_Hilfe
            // 
            this.rt_Hilfe.BackColor = System.Drawing.SystemColors.Info;
            this.rt_Hilfe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_Hilfe.Location = new System.Drawing.Point(0, 0);
            this.rt_Hilfe.Name = "rt_Hilfe";
            this.rt_Hilfe.Size = new System.Drawing.Size(264, 214);
            this.rt_Hilfe.TabIndex = 0;
            this.rt_Hilfe.Text = "";
            // 
            // wHilfe
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(264, 214);
            this.Controls.Add(this.rt_Hilfe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "wHilfe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hilfe";
            this.ResumeLayout(false);

		}
		#endregion


	}
}
