/*
 * Shows a small dialog that lists the cFile entries from tdFunction.get_Formulare in a combo box
 * and shows each selected entry's sBeschreibung in the read-only-looking text box below it. The
 * string passed to the constructor is kept in sObjekt. When the button is clicked, that string and
 * the selected cFile go to a new taWord instance, which then runs Init_WordApplication,
 * Init_Dokument and Print in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using de.obtenix.tools;
using de.obtenix.database;
using de.obtenix.store;


namespace de.obtenix.store
	{
	public class wFormularBox : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ComboBox cb_formular;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.RichTextBox rt_desc;
		
		/// <summary>
		/// Set only by the constructor and then passed to taWord twice: once as a property and once
		/// as Print's first argument.
		/// </summary>
		private string _sObjekt="";
		public string sObjekt{get{return _sObjekt;}}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public wFormularBox(string __sObjekt)
		{
			_sObjekt=__sObjekt;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			cb_formular.Items.Clear();
			ArrayList Liste=tdFunction.get_Formulare();
			// Casts each element to cFile, so an element of another type throws out of the
			// constructor.
			foreach (cFile o in Liste)
				{
				cb_formular.Items.Add(o);
				}
			if (cb_formular.Items.Count>0)
				{
				// This selection fires cb_formular_SelectedIndexChanged, because the handler is
				// already attached in InitializeComponent.
				cb_formular.SelectedItem=cb_formular.Items[0];
				rt_desc.Text=((cFile)cb_formular.Items[0]).sBeschreibung;
				}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				{
				if(components != null)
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
				Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
				System.Resources.ResourceManager __resources = new System.Resources.ResourceManager(typeof(wFormularBox));
				this.cb_formular = new System.Windows.Forms.ComboBox();
				this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
				this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
				this.rt_desc = new System.Windows.Forms.RichTextBox();
				this.SuspendLayout();
				// 
				// cb_formular
				// 
				this.cb_formular.ItemHeight = 13;
				this.cb_formular.Location = new System.Drawing.Point(8, 24);
				this.cb_formular.Name = "cb_formular";
				this.cb_formular.Size = new System.Drawing.Size(264, 21);
				this.cb_formular.TabIndex = 97;
				this.cb_formular.SelectedIndexChanged += new System.EventHandler(this.cb_formular_SelectedIndexChanged);
				// 
				// ultraLabel5
				// 
				this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
				this.ultraLabel5.Location = new System.Drawing.Point(8, 8);
				this.ultraLabel5.Name = "ultraLabel5";
				this.ultraLabel5.Size = new System.Drawing.Size(72, 16);
				this.ultraLabel5.TabIndex = 98;
				this.ultraLabel5.Text = "Formular";
				// 
				// ultraButton1
				// 
				appearance1.Image = ((object)(__resources.GetObject("appearance1.Image")));
				this.ultraButton1.Appearance = appearance1;
				this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
				this.ultraButton1.ImageSize = new System.Drawing.Size(24, 24);
				this.ultraButton1.Location = new System.Drawing.Point(280, 24);
				this.ultraButton1.Name = "ultraButton1";
				this.ultraButton1.Size = new System.Drawing.Size(88, 40);
				this.ultraButton1.TabIndex = 99;
				this.ultraButton1.Text = "drucken";
				this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
				// 
				// rt_desc
				// 
				this.rt_desc.BackColor = System.Drawing.SystemColors.Info;
				this.rt_desc.Location = new System.Drawing.Point(8, 56);
				this.rt_desc.Name = "rt_desc";
				this.rt_desc.Size = new System.Drawing.Size(264, 104);
				this.rt_desc.TabIndex = 100;
				this.rt_desc.Text = "";
				// 
				// wFormularBox
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(378, 168);
				this.Controls.Add(this.rt_desc);
				this.Controls.Add(this.cb_formular);
				this.Controls.Add(this.ultraLabel5);
				this.Controls.Add(this.ultraButton1);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Name = "wFormularBox";
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "Formularbox";
				this.ResumeLayout(false);

			}
		#endregion

		private void cb_formular_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			rt_desc.Text=((cFile)cb_formular.SelectedItem).sBeschreibung;
			}

		private void ultraButton1_Click(object sender, System.EventArgs e)
			{
				try
				{
				// If nothing is selected, this is null, and the resulting exception ends in the
				// empty catch.
				cFile oFile=(cFile)cb_formular.SelectedItem;
				taWord taword=new taWord();
				// The form reference and sObjekt are set before the Init calls run.
				taword.oFormularBox=this;
				taword.sObjekt=sObjekt;
			
				taword.Init_WordApplication();

				taword.Init_Dokument(oFile);
				taword.Print(sObjekt,oFile.sObjekt);
				}
				catch (Exception)
				{
				}
			}
		}
	}
