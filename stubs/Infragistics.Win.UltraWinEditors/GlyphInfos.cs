// Stand-in for a part of the suite's Infragistics.Win.UltraWinEditors namespace, which can't be had here;
// written only from how this project's code calls it. The glyph infos keep one image per state (15 for a check box,
// 10 for a radio button) and hand them back through GetGlyphImage; nothing is drawn.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinEditors
{
	public class CheckBoxImageGlyphInfo : ImageGlyphInfo
	{
		// Glyphs from one bitmap (null for none); no per-state images are taken from it here.
		public CheckBoxImageGlyphInfo(Bitmap images, string name) : base(GlyphInfoBase.DefaultGlyphSize)
		{
		}

		public CheckBoxImageGlyphInfo(Size glyphSize,
			Image disabledUnchecked, Image disabledChecked, Image disabledIndeterminate,
			Image normalUnchecked, Image normalChecked, Image normalIndeterminate,
			Image hotUnchecked, Image hotChecked, Image hotIndeterminate,
			Image pressedUnchecked, Image pressedChecked, Image pressedIndeterminate,
			Image hotPressedUnchecked, Image hotPressedChecked, Image hotPressedIndeterminate)
			: base(glyphSize)
		{
			this.SetStates(UIElementButtonState.Disabled, disabledUnchecked, disabledChecked, disabledIndeterminate);
			this.SetStates(0, normalUnchecked, normalChecked, normalIndeterminate);
			this.SetStates(UIElementButtonState.MouseOver, hotUnchecked, hotChecked, hotIndeterminate);
			this.SetStates(UIElementButtonState.MouseDown, pressedUnchecked, pressedChecked, pressedIndeterminate);
			this.SetStates(UIElementButtonState.MouseDownAndOver, hotPressedUnchecked, hotPressedChecked, hotPressedIndeterminate);
		}

		private void SetStates(UIElementButtonState visualState, Image uncheckedImage, Image checkedImage, Image indeterminate)
		{
			this.SetGlyphImage(visualState, uncheckedImage);
			this.SetGlyphImage(visualState | UIElementButtonState.StateButtonDown, checkedImage);
			this.SetGlyphImage(visualState | UIElementButtonState.Indeterminate, indeterminate);
		}
	}

	public class RadioButtonImageGlyphInfo : ImageGlyphInfo
	{
		public RadioButtonImageGlyphInfo(Size glyphSize,
			Image disabledUnchecked, Image disabledChecked,
			Image normalUnchecked, Image normalChecked,
			Image hotUnchecked, Image hotChecked,
			Image pressedUnchecked, Image pressedChecked,
			Image hotPressedUnchecked, Image hotPressedChecked)
			: base(glyphSize)
		{
			this.SetStates(UIElementButtonState.Disabled, disabledUnchecked, disabledChecked);
			this.SetStates(0, normalUnchecked, normalChecked);
			this.SetStates(UIElementButtonState.MouseOver, hotUnchecked, hotChecked);
			this.SetStates(UIElementButtonState.MouseDown, pressedUnchecked, pressedChecked);
			this.SetStates(UIElementButtonState.MouseDownAndOver, hotPressedUnchecked, hotPressedChecked);
		}

		private void SetStates(UIElementButtonState visualState, Image uncheckedImage, Image checkedImage)
		{
			this.SetGlyphImage(visualState, uncheckedImage);
			this.SetGlyphImage(visualState | UIElementButtonState.StateButtonDown, checkedImage);
		}
	}
}
