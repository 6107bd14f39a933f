// Stand-in for the check box and radio button glyph infos of the suite's Infragistics.Win namespace, which can't be had
// here; written only from how this project's code calls them. Nothing is drawn. An ImageGlyphInfo hands back the image
// given for each button state and never disposes the images handed in.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
	public enum GlyphType
	{
		CheckBox, RadioButton
	}

	public abstract class GlyphInfoBase : IDisposable
	{
		private static readonly Size defaultGlyphSize = new Size(13, 13);
		private readonly Size glyphSize;

		protected GlyphInfoBase(Size glyphSize)
		{
			this.glyphSize = glyphSize;
		}

		public static Size DefaultGlyphSize
		{
			get { return defaultGlyphSize; }
		}

		public Size GlyphSize
		{
			get { return this.glyphSize; }
		}

		// Nothing to free here; in particular, images handed in belong to whoever handed them in and aren't disposed.
		public virtual void Dispose()
		{
		}
	}

	// Glyphs given as one image per button state (the state's UIElementButtonState bits, check state included).
	public class ImageGlyphInfo : GlyphInfoBase
	{
		private readonly Dictionary<UIElementButtonState, Image> images = new Dictionary<UIElementButtonState, Image>();

		protected ImageGlyphInfo(Size glyphSize) : base(glyphSize)
		{
		}

		// The built-in themed glyphs, which carry no images here (UIElementDrawParams keeps these instances).
		internal ImageGlyphInfo(GlyphType glyphType) : base(GlyphInfoBase.DefaultGlyphSize)
		{
		}

		// The image given for state, or null.
		public Image GetGlyphImage(UIElementButtonState state)
		{
			Image image;
			return this.images.TryGetValue(state, out image) ? image : null;
		}

		protected void SetGlyphImage(UIElementButtonState state, Image image)
		{
			this.images[state] = image;
		}
	}

	// The standard (unthemed) check box and radio button glyphs (UIElementDrawParams keeps the two instances).
	public class StandardGlyphInfo : GlyphInfoBase
	{
		internal StandardGlyphInfo(GlyphType glyphType) : base(GlyphInfoBase.DefaultGlyphSize)
		{
		}
	}
}
