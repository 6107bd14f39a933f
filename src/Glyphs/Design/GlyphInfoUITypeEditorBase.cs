using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Infragistics.Win.SupportDialogs.Glyphs.Design 
{
	/// <summary>
	/// Editor base class
	/// </summary>
	public abstract class GlyphInfoUITypeEditorBase : UITypeEditor
	{
		#region Member Vars

		/// <summary>
		/// Records whether we have already tried loading the needed resource file for the design-time style library
		/// </summary>
		private static bool styleLibraryAlreadyLoaded;

		#endregion //Member Vars

		/// <summary>
		/// Gets the type of Glyph to be edited.
		/// </summary>
		public abstract GlyphType GlyphType
		{
			get;
		}

		/// <summary>
		/// Specifies the editor type
		/// </summary>
		/// <param name="context">Type descriptor context</param>
		/// <returns>UI type editor</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Invokes editor form
		/// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a provider or editor service, no dialog is shown and the value is returned
            // as is.
            if (provider != null)
            {
                IWindowsFormsEditorService edSvc =
                    provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (edSvc != null)
                {
                    this.VerifyLoadStyleLibrary(provider);

                    // A value that is not a GlyphInfoBase reaches the form as null.
                    GlyphInfoEditorForm frm = new GlyphInfoEditorForm(this.GlyphType, value as GlyphInfoBase);

                    // On cancel, the original value is returned unchanged.
                    if (edSvc.ShowDialog(frm) == DialogResult.OK)
                        value = frm.GlyphInfo;
                }
            }
            return value;
        }

		#region VerifyLoadStyleLibrary

		private void VerifyLoadStyleLibrary(IServiceProvider provider)
		{
			if ( styleLibraryAlreadyLoaded )
				return;

			// Any load failure is swallowed so the dialog still opens, just without the designer
			// styles.
			try
			{
				bool isDesignMode = this.GetIsDesignMode(provider);
				
				// for runtime we use whatever style manager settings are in effect
				if ( isDesignMode )
				{
					Assembly myAssembly = this.GetType().Assembly;
					myAssembly.GetManifestResourceNames();

					Stream embeddedManifestResource = myAssembly.GetManifestResourceStream(@"Infragistics.Win.SupportDialogs.Style_Libraries.DesignerStyleLibrary.isl");

					Infragistics.Win.AppStyling.StyleManager.Load(embeddedManifestResource, true, @"InfragisticsDesignerStyleLibrary");
				}
			}
			catch
			{
			}
			finally
			{
				// Set in finally, so a failed load is not retried; the flag is static, so one
				// attempt serves every editor type in the process.
				styleLibraryAlreadyLoaded = true;
			}
		}

		private bool GetIsDesignMode(IServiceProvider provider)
		{
			ISite site = provider.GetService(typeof(ISite)) as ISite;

			if ( site != null )
				return site.DesignMode;

			IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;

			// A designer host without a site still counts as design mode.
			if ( host != null )
				return true;
			
			return false;
		}

		#endregion //VerifyLoadStyleLibrary
    }
}
