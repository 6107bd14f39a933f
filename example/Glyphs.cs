using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs.Glyphs.Design;
using Infragistics.Win.UltraWinEditors;

namespace Example
{
	/// <summary>A property grid's part: it edits a glyph property through the glyph UI type editors.</summary>
	internal static class Glyphs
	{
		private static readonly string[] VisualStates = { "Normal", "MouseOver", "MouseDown", "MouseDownAndOver", "Disabled" };
		private static readonly UIElementButtonState[] VisualStateBits = { 0, UIElementButtonState.MouseOver, UIElementButtonState.MouseDown, UIElementButtonState.MouseDownAndOver, UIElementButtonState.Disabled };

		internal static void CheckGlyph(IWin32Window owner)
		{
			// a custom check box glyph with images for the normal unchecked and checked states only
			Size size = GlyphInfoBase.DefaultGlyphSize;
			GlyphInfoBase start = new CheckBoxImageGlyphInfo(size, null, null, null, Box(size, false), Box(size, true), null,
				null, null, null, null, null, null, null, null, null);
			Edit(new CheckBoxGlyphInfoUITypeEditor(), start, owner);
		}

		internal static void RadioGlyph(IWin32Window owner)
		{
			Edit(new RadioButtonGlyphInfoUITypeEditor(), UIElementDrawParams.Office2010RadioButtonGlyphInfo, owner);
		}

		private static void Edit(UITypeEditor editor, GlyphInfoBase start, IWin32Window owner)
		{
			Console.WriteLine("Edit style: " + editor.GetEditStyle(null));
			Console.WriteLine("Starting glyph: " + Describe(start));
			object value = editor.EditValue(null, new EditorService(owner), start);
			Console.WriteLine("Returned glyph: " + (value == start ? "unchanged, " : string.Empty) + Describe(value as GlyphInfoBase));
		}

		private static string Describe(GlyphInfoBase glyph)
		{
			if (glyph == null)
				return "none (Default)";
			if (glyph == UIElementDrawParams.StandardCheckBoxGlyphInfo || glyph == UIElementDrawParams.StandardRadioButtonGlyphInfo)
				return "Standard";
			if (glyph == UIElementDrawParams.Office2007CheckBoxGlyphInfo || glyph == UIElementDrawParams.Office2007RadioButtonGlyphInfo)
				return "Office 2007";
			if (glyph == UIElementDrawParams.Office2010CheckBoxGlyphInfo || glyph == UIElementDrawParams.Office2010RadioButtonGlyphInfo)
				return "Office 2010";
			if (glyph == UIElementDrawParams.Office2013CheckBoxGlyphInfo || glyph == UIElementDrawParams.Office2013RadioButtonGlyphInfo)
				return "Office 2013";

			ImageGlyphInfo images = glyph as ImageGlyphInfo;
			if (images == null)
				return glyph.GetType().Name;
			List<string> states = new List<string>();
			for (int i = 0; i < VisualStates.Length; i++)
			{
				AddState(states, images, VisualStates[i] + "/Unchecked", VisualStateBits[i]);
				AddState(states, images, VisualStates[i] + "/Checked", VisualStateBits[i] | UIElementButtonState.StateButtonDown);
				AddState(states, images, VisualStates[i] + "/Indeterminate", VisualStateBits[i] | UIElementButtonState.Indeterminate);
			}
			return string.Format("{0}, {1}x{2}, images for: {3}", glyph.GetType().Name, glyph.GlyphSize.Width, glyph.GlyphSize.Height,
				states.Count == 0 ? "no state" : string.Join(", ", states.ToArray()));
		}

		private static void AddState(List<string> states, ImageGlyphInfo glyph, string name, UIElementButtonState state)
		{
			Image image = glyph.GetGlyphImage(state);
			if (image != null)
				states.Add(string.Format("{0} ({1}x{2})", name, image.Width, image.Height));
		}

		private static Bitmap Box(Size size, bool check)
		{
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				g.DrawRectangle(Pens.DarkBlue, 0, 0, size.Width - 1, size.Height - 1);
				if (check)
					g.DrawLines(Pens.DarkBlue, new[] { new Point(3, 6), new Point(5, 9), new Point(9, 3) });
			}
			return bitmap;
		}

		/// <summary>What the property grid hands the editor: shows its form modally.</summary>
		private sealed class EditorService : IWindowsFormsEditorService, IServiceProvider
		{
			private readonly IWin32Window owner;

			internal EditorService(IWin32Window owner)
			{
				this.owner = owner;
			}

			public object GetService(Type serviceType)
			{
				return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
			}

			public DialogResult ShowDialog(Form dialog)
			{
				return dialog.ShowDialog(this.owner);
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
