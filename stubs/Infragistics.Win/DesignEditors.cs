// Stand-in for Infragistics.Win's design-time type editors (value list items, images from an image list), written from this repository's callers (fragment Infragistics.Win.Design's designers).
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.Design
{
	/// <summary>Collection editor of a value list's items.</summary>
	internal class ItemsUITypeEditor : CollectionEditor
	{
		public ItemsUITypeEditor() : base(typeof(ValueListItemsCollection)) { }

		protected override Type CreateCollectionItemType() { return typeof(ValueListItem); }
	}

	/// <summary>Image editor that offers the images of an image list (their index is the value) besides an image file.</summary>
	internal class ImageEditorWithImageList : UITypeEditor
	{
		public ImageEditorWithImageList(ImageList imageList) { this.ImageList = imageList; }

		public ImageList ImageList { get; }

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.Modal; }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (Form form = new Form { Text = "Image", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 260) })
			{
				ListView list = new ListView { Dock = DockStyle.Fill, LargeImageList = this.ImageList, MultiSelect = false };
				if (this.ImageList != null)
					for (int i = 0; i < this.ImageList.Images.Count; i++) list.Items.Add(new ListViewItem(i.ToString(), i) { Tag = i });
				Button file = new Button { Text = "File...", Dock = DockStyle.Bottom };
				Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				object result = value;
				file.Click += (s, e) =>
				{
					using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico" })
						if (dialog.ShowDialog(form) == DialogResult.OK) { result = Image.FromFile(dialog.FileName); form.DialogResult = DialogResult.OK; }
				};
				ok.Click += (s, e) => { if (list.SelectedItems.Count > 0) result = list.SelectedItems[0].Tag; };
				form.Controls.AddRange(new Control[] { list, file, ok });
				form.AcceptButton = ok;
				IWindowsFormsEditorService service = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				DialogResult answer = service != null ? service.ShowDialog(form) : form.ShowDialog();
				return answer == DialogResult.OK ? result : value;
			}
		}
	}
}
