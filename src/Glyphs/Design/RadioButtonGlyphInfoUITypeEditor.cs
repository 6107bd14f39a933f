namespace Infragistics.Win.SupportDialogs.Glyphs.Design
{
    /// <summary>
    /// Editor for the RadioButtonGlyphInfo type.
    /// </summary>
    public class RadioButtonGlyphInfoUITypeEditor : GlyphInfoUITypeEditorBase
    {
        /// <summary>
        /// Gets the type of Glyph to be edited.
        /// </summary>
        public override GlyphType GlyphType
        {
            // Passed by the base editor to GlyphInfoEditorForm to select the radio button glyph.
            get { return GlyphType.RadioButton; }
        }

    }
}
