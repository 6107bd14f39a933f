namespace Infragistics.Win.SupportDialogs.Glyphs.Design
{
    /// <summary>
    /// Editor for the CheckBoxGlyphInfo type.
    /// </summary>
    public class CheckBoxGlyphInfoUITypeEditor : GlyphInfoUITypeEditorBase
    {
        /// <summary>
        /// Gets the type of Glyph to be edited.
        /// </summary>
        public override GlyphType GlyphType
        {
            // Passed by the base editor to GlyphInfoEditorForm to select the check box glyph.
            get { return GlyphType.CheckBox; }
        }

    }
}
