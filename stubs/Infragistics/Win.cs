// Stand-in for the Infragistics control suite on WinForms: shared appearance and value-list types.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum EmbeddableElementDisplayStyle { Default, Standard, Office2003 }
	public enum UIElementBorderStyle { Default, None, Solid, Rounded }
	public enum UIElementButtonStyle { Default, Flat, FlatBorderless, Office2003, VisualStudio2005Button, WindowsVista }

	/// <summary>Colours and image of a control; the controls apply Image and BackColor where their base can show them.</summary>
	public class Appearance
	{
		private Color backColor = Color.Empty;
		private object image;
		internal event EventHandler Changed;

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color BackColor2 { get; set; }
		public object Image { get { return image; } set { image = value; OnChanged(); } }

		internal Image GetImage(ImageList list)
		{
			if (image is Image) return (Image)image;
			if (image is int && list != null && (int)image >= 0 && (int)image < list.Images.Count) return list.Images[(int)image];
			return null;
		}
		private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ValueListItem
	{
		public ValueListItem() { }
		public ValueListItem(object dataValue) { DataValue = dataValue; }
		public object DataValue { get; set; }
		private string displayText;
		public string DisplayText
		{
			get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); }
			set { displayText = value; }
		}
		public override string ToString() { return DisplayText; }
	}

	public class ValueListItemsCollection : CollectionBase
	{
		internal event EventHandler Changed;
		public ValueListItem this[int index] { get { return (ValueListItem)List[index]; } }
		public ValueListItem Add(object dataValue)
		{
			ValueListItem item = dataValue as ValueListItem ?? new ValueListItem(dataValue);
			List.Add(item);
			return item;
		}
		public void AddRange(ValueListItem[] items) { foreach (ValueListItem i in items) List.Add(i); }
		protected override void OnClearComplete() { OnChanged(); }
		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ValueList
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();
		public ValueList(int key) { }
		public int DropDownListMinWidth { get; set; }
		public ValueListItemsCollection ValueListItems { get { return items; } }
	}
}
