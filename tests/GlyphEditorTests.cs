using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.Glyphs;
using Infragistics.Win.SupportDialogs.Glyphs.Design;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	public class GlyphEditorTests : IDisposable
	{
		/// <summary>
		/// The state of the mouse being over a checked glyph.
		/// </summary>
		private const UIElementButtonState HotChecked = UIElementButtonState.MouseOver | UIElementButtonState.StateButtonDown;
		// Mono's file dialog hangs when accepted while it makes thumbnails of image files: the test's image goes in a
		// folder of its own, under a name that isn't an image file's.
		private readonly string file = Path.Combine(Path.GetTempPath(), "glyph-test-" + Guid.NewGuid().ToString("N"), "glyph.bin");

		public GlyphEditorTests()
		{
			// The folder is created per test and removed with its contents in Dispose.
			Directory.CreateDirectory(Path.GetDirectoryName(this.file));
			Licensing.BeginBehindCheck();
		}

		public void Dispose()
		{
			// ShowHandler is static, so it is reset for the next test.
			UltraMessageBoxManager.ShowHandler = null;
			Directory.Delete(Path.GetDirectoryName(this.file), true);
		}

		[Fact]
		public void CheckBoxEditorReturnsTheChosenOfficeStyle()
		{
			UITypeEditor editor = new CheckBoxGlyphInfoUITypeEditor();
			// The editor is modal, so EditValue shows the form through the editor service.
			Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));
			object result = Edit(editor, null, form =>
			{
				Ui.Field<UltraOptionSet>(form, "optOffice2013").CheckedIndex = 0;
				Ui.Field<UltraButton>(form, "btnFinish").PerformClick();
			});
			Assert.Same(UIElementDrawParams.Office2013CheckBoxGlyphInfo, result);
		}

		[Fact]
		public void RadioButtonEditorAsksBeforeDroppingCustomImages()
		{
			// A custom glyph with every image null. Choosing a standard style over it asks first.
			GlyphInfoBase custom = new RadioButtonImageGlyphInfo(GlyphInfoBase.DefaultGlyphSize, null, null, null, null, null, null, null, null, null, null);
			object result = Edit(new RadioButtonGlyphInfoUITypeEditor(), custom, form =>
			{
				Assert.Equal("Option 1", Ui.Field<UltraOptionSet>(form, "optPreview").Items[0].DisplayText);
				Ui.Field<UltraOptionSet>(form, "optStandard").CheckedIndex = 0;
				// Cancel keeps the form open. OK then finishes.
				UltraMessageBoxManager.ShowHandler = info => DialogResult.Cancel;
				Ui.Field<UltraButton>(form, "btnFinish").PerformClick();
				Assert.True(form.Visible);
				UltraMessageBoxManager.ShowHandler = info => DialogResult.OK;
				Ui.Field<UltraButton>(form, "btnFinish").PerformClick();
			});
			Assert.Same(UIElementDrawParams.StandardRadioButtonGlyphInfo, result);
		}

		[Fact]
		public void CustomStepReturnsTheImagesLoadedCopiedAndEdited()
		{
			// 13 by 13 is the glyph size the resize warning names, so this image loads without a
			// prompt. Pixel (6, 6) is its centre.
			SaveImage(13, 13, Color.Red);
			ImageGlyphInfo result = (ImageGlyphInfo)Edit(new CheckBoxGlyphInfoUITypeEditor(), null, form =>
			{
				Ui.Field<UltraOptionSet>(form, "optCustom").CheckedIndex = 0;
				Ui.Field<UltraButton>(form, "btnNext").PerformClick();
				Assert.Equal("CheckBox", Ui.Field<UltraTabControl>(form, "tabPreviews").SelectedTab.Key);
				Control hotChecked = ImageEditor(form, HotChecked);
				this.LoadFromFile(hotChecked);

				// copying from a state without an image leaves the image as it is
				Click(hotChecked, "Copy From", "Disabled");
				Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Ui.Field<UltraPictureBox>(hotChecked, "pbImage").Image).GetPixel(6, 6).ToArgb());

				// "Edit..." edits the image the state has now, not the one it had when first edited
				Control pressedChecked = ImageEditor(form, UIElementButtonState.MouseDownAndOver | UIElementButtonState.StateButtonDown);
				Color[] edited = new Color[2];
				// WhenShown runs the lambda before the iteration ends, so i is still the current
				// index.
				for (int i = 0; i < 2; i++)
				{
					Ui.WhenShown<CustomizeDialogImageEditor, object>(() => Click(pressedChecked, "Select Image", "Edit..."), dialog =>
					{
						edited[i] = ((Bitmap)dialog.Image).GetPixel(6, 6);
						dialog.Close();
					});
					Click(pressedChecked, "Copy From", "MouseOver");
				}
				// The second edit sees the image copied after the first.
				Assert.Equal(Color.Red.ToArgb(), edited[1].ToArgb());
				Ui.Field<UltraButton>(form, "btnFinish").PerformClick();
			});

			Assert.IsType<CheckBoxImageGlyphInfo>(result);
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)result.GetGlyphImage(HotChecked)).GetPixel(6, 6).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)result.GetGlyphImage(UIElementButtonState.MouseDownAndOver | UIElementButtonState.StateButtonDown)).GetPixel(6, 6).ToArgb());
			// A state that was never given an image stays without one.
			Assert.Null(result.GetGlyphImage(UIElementButtonState.StateButtonDown));
		}

		[Fact]
		public void AnImageOfAnotherSizeIsResizedOnlyWhenTheUserAgrees()
		{
			// 20 by 16 differs from the 13 by 13 glyph size, so loading asks whether to resize.
			SaveImage(20, 16, Color.Blue);
			Edit(new RadioButtonGlyphInfoUITypeEditor(), null, form =>
			{
				Ui.Field<UltraOptionSet>(form, "optCustom").CheckedIndex = 0;
				Ui.Field<UltraButton>(form, "btnNext").PerformClick();
				Control normal = ImageEditor(form, 0);
				string warning = null;
				UltraMessageBoxManager.ShowHandler = info =>
				{
					warning = info.Text;
					return DialogResult.No;
				};
				this.LoadFromFile(normal);
				Assert.Contains("20, 16", warning);
				Assert.Contains("13, 13", warning);
				// Answering No leaves the state without an image.
				Assert.Null(Ui.Field<UltraPictureBox>(normal, "pbImage").Image);

				UltraMessageBoxManager.ShowHandler = info => DialogResult.Yes;
				this.LoadFromFile(normal);
				// Answering Yes resizes the image to the glyph size.
				Assert.Equal(new Size(13, 13), ((Image)Ui.Field<UltraPictureBox>(normal, "pbImage").Image).Size);
				form.Close();
			});
		}

		[Fact]
		public void ANewGlyphSizeReachesTheLoadedImages()
		{
			SaveImage(13, 13, Color.Green);
			ImageGlyphInfo result = (ImageGlyphInfo)Edit(new RadioButtonGlyphInfoUITypeEditor(), null, form =>
			{
				Ui.Field<UltraOptionSet>(form, "optCustom").CheckedIndex = 0;
				Ui.Field<UltraButton>(form, "btnNext").PerformClick();
				this.LoadFromFile(ImageEditor(form, UIElementButtonState.StateButtonDown));
				Ui.Field<UltraTextEditor>(form, "txtWidth").Text = "0";
				Ui.Field<UltraTextEditor>(form, "txtWidth").Text = "16";
				Ui.Field<UltraTextEditor>(form, "txtHeight").Text = "16";
				Ui.Field<UltraButton>(form, "btnFinish").PerformClick();
			});

			Assert.Equal(new Size(16, 16), result.GlyphSize);
			// The new 16 by 16 size is applied to the 13 by 13 image already loaded.
			Assert.Equal(new Size(16, 16), result.GetGlyphImage(UIElementButtonState.StateButtonDown).Size);
		}

		private static object Edit(UITypeEditor editor, object value, Action<GlyphInfoEditorForm> act)
		{
			// There is no type descriptor context. The provider serves itself as the editor
			// service.
			return Ui.WhenShown<GlyphInfoEditorForm, object>(() => editor.EditValue(null, new EditorService(), value), act);
		}

		private void SaveImage(int width, int height, Color color)
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.Clear(color);
				bitmap.Save(this.file, System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		// The GlyphImageEditor of that state on the Custom step.
		private static Control ImageEditor(GlyphInfoEditorForm form, UIElementButtonState state)
		{
			// Editors are matched by their ButtonState property, read by reflection. A state with
			// no editor throws.
			foreach (Control editor in Ui.Field<IList>(form, "glyphImageEditors"))
				if ((UIElementButtonState)editor.GetType().GetProperty("ButtonState").GetValue(editor, null) == state)
					return editor;
			throw new ArgumentException("no editor for " + state);
		}

		// The user's click on the "..." button of that state's editor, then on the tool in that menu.
		private static object Click(Control imageEditor, string menu, string tool)
		{
			Ui.Field<UltraButton>(imageEditor, "btnSelectImage").PerformClick();
			((PopupMenuTool)Ui.Field<UltraToolbarsManager>(imageEditor, "ultraToolbarsManager1").Tools[menu]).Tools[tool].PerformClick();
			// Returns null so the method fits the Func<object> that WhenShown takes.
			return null;
		}

		// "Load From File...": the test's file is chosen in the open file dialog, which is then accepted.
		private void LoadFromFile(Control imageEditor)
		{
			OpenFileDialog fileDialog = Ui.Field<OpenFileDialog>(imageEditor, "openFileDialog1");
			fileDialog.InitialDirectory = Path.GetDirectoryName(this.file);
			fileDialog.FileName = this.file;
			// The dialog's form type is known only at run time, so the generic WhenShown is built
			// by reflection.
			Form dialogForm = Ui.Field<Form>(fileDialog, "form");
			Func<object> show = () => Click(imageEditor, "Select Image", "Load From File...");
			Action<Form> accept = shown => Ui.Field<Button>(fileDialog, "openSaveButton").PerformClick();
			MethodInfo whenShown = typeof(Ui).GetMethod("WhenShown", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(dialogForm.GetType(), typeof(object));
			whenShown.Invoke(null, new object[] { show, accept });
		}

		private sealed class EditorService : IWindowsFormsEditorService, IServiceProvider
		{
			public object GetService(Type serviceType)
			{
				// Every other service is null.
				return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
			}

			public DialogResult ShowDialog(Form dialog)
			{
				// The forms are modal, so the drop-down members do nothing.
				return dialog.ShowDialog();
			}

			public void DropDownControl(Control control)
			{
			}

			public void CloseDropDown()
			{
			}
		}
	}
}
