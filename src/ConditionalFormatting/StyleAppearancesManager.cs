/*
 * Manages the colour styles offered by a style drop-down. Default styles and recent styles share
 * one appearance collection, indexed with the default styles first and the recent styles after
 * them. The collection is built on first use: the default styles are filled from the palette
 * arrays, and the recent styles are read back from SOAP files in isolated storage.
 * AddRecentAppearance moves a chosen style to the front of the recent slots. A single lazily built
 * popup and drop-down is attached to a button by HookupDropDown, and selections flow back to that
 * button's SelectedStyle. Disposal saves the recent styles first, then releases the popup, the
 * drop-down, the collection and the cached colorized images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.Serialization;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    /// <summary>
    /// Derives from DisposableObject so that OnDispose, which writes the recent styles back to
    /// storage, runs when the manager is disposed.
    /// </summary>
    internal class StyleAppearancesManager : DisposableObject
    {
        /// <summary>
        /// Each recent style has its own storage file, named by this prefix followed by the
        /// RecentStyle member name.
        /// </summary>
        private const string IsolatedStorageFileNamePrefix = "Infragistics_ConditionalFormatting_";
        /// <summary>
        /// Static, so every manager in the process shares one rotation position; starting at
        /// Style24 makes the first GetNextDefaultStyle call wrap around to Style01.
        /// </summary>
        private static DefaultStyle LastAssignedDefaultStyle = DefaultStyle.Style24;

        #region Constructor

        internal StyleAppearancesManager()
        {
            // The default count is also the offset that ConvertEnumToIndex adds to recent-style
            // values, which places them after every default slot.
            this.NUMBEROFDEFAULTSTYLES = Enum.GetValues(typeof(DefaultStyle)).Length;
            this.NUMBEROFRECENTSTYLES = Enum.GetValues(typeof(RecentStyle)).Length;

            // if you are not coming from full trust, you dont have a lot of privileges (you know its sad too)
            // so you gotta live with one of them not being assembly...
            if (AppDomain.CurrentDomain.Evidence.Count == 0)
            {
                // With an empty evidence collection the store is opened per user and assembly
                // only, replacing the user, domain and assembly scope set in the field
                // initializer.
                this.scope = IsolatedStorageScope.User | IsolatedStorageScope.Assembly;
            }
        }

        /// <summary>
        /// Only this constructor records a grid; the parameterless one leaves Grid null.
        /// </summary>
        internal StyleAppearancesManager(IComponent grid)
            : this()
        { 
            this.grid = grid;
        }
        #endregion //Constructor
        
        #region Properties

        #region AppearancesManager

        /// <summary>
        /// Built on first access and never rebuilt until disposal, so any member that touches this
        /// property triggers the palette fill and the storage read.
        /// </summary>
        private AppearancesManager AppearancesManager
        {
            get
            {
                if (this.appearancesManager == null)
                {
                    System.Enum[] enums = {
                    DefaultStyle.Style01, DefaultStyle.Style02, DefaultStyle.Style03, DefaultStyle.Style04,
                    DefaultStyle.Style05, DefaultStyle.Style06, DefaultStyle.Style07, DefaultStyle.Style08,
                    DefaultStyle.Style09, DefaultStyle.Style10, DefaultStyle.Style11, DefaultStyle.Style12,
                    DefaultStyle.Style13, DefaultStyle.Style14, DefaultStyle.Style15, DefaultStyle.Style16,
                    DefaultStyle.Style17, DefaultStyle.Style18, DefaultStyle.Style19, DefaultStyle.Style20,
                    DefaultStyle.Style21, DefaultStyle.Style22, DefaultStyle.Style23, DefaultStyle.Style24,
                    RecentStyle.RecentStyle1, RecentStyle.RecentStyle2, RecentStyle.RecentStyle3,
                    RecentStyle.RecentStyle4, RecentStyle.RecentStyle5, RecentStyle.RecentStyle6
                    };

                    // Assigned before populating because both Populate methods go back through
                    // this property; filling first would find the field still null and recurse
                    // without end.
                    this.appearancesManager = new AppearancesManager(enums);

                    this.PopulateDefaultStyles();
                    this.PopulateRecentStyles();
                }

                return this.appearancesManager;
            }
        }

        #endregion //AppearancesManager   
    
        #region DropDownControl

        /// <summary>
        /// One drop-down serves every button hooked through HookupDropDown, and its selection
        /// handler is attached only once, at creation.
        /// </summary>
        private StyleSelectorDropDown DropDownControl
        {
            get
            {
                if (this.dropDownControl == null)
                {
                    this.dropDownControl = new StyleSelectorDropDown( this );
                    this.dropDownControl.SelectedStyleChanged += new StyleSelectorDropDown.SelectedStyleChangedEventHandler(OnSelectedStyleChanged);
                }
                return this.dropDownControl;
            }
        }

        /// <summary>
        /// Translates the drop-down selection for the current owner button: null resets the button,
        /// a DefaultStyle value is turned into its stored appearance, an appearance is passed
        /// through as is, and any other type is ignored.
        /// </summary>
        private void OnSelectedStyleChanged(object sender, System.EventArgs e)
        {
            StyleSelectorDropDown styleSelector = (StyleSelectorDropDown)sender;

            if (styleSelector.SelectedStyle == null)
            {
                styleSelector.Owner.ResetSelectedStyle();
            }
            else if (styleSelector.SelectedStyle is DefaultStyle)
            {
                styleSelector.Owner.SelectedStyle = this.GetDefaultAppearance((DefaultStyle)styleSelector.SelectedStyle);
            }
            else if (styleSelector.SelectedStyle is AppearanceBase)
            {
                styleSelector.Owner.SelectedStyle = styleSelector.SelectedStyle as AppearanceBase;
            }
        }

        #endregion //DropDownControl

        #region Formatter

        private System.Runtime.Serialization.IFormatter Formatter
        {
            get
            {
                if (this.formatter == null)
                {
                    // One SoapFormatter with a simple assembly style and a custom binder is
                    // created once and shared by both loading and saving recent styles.
                    this.formatter = new SoapFormatter();
                    (this.formatter as SoapFormatter).AssemblyFormat = FormatterAssemblyStyle.Simple;
                    this.formatter.Binder = new Binder();
                }
                return this.formatter;
            }
        }

        #endregion //Formatter

        #region Popup

        /// <summary>
        /// Created lazily with the shared drop-down as its content, so every hooked button opens
        /// the same popup.
        /// </summary>
        private UltraPopupControlContainer Popup
        {
            get
            {
                if (this.popup == null)
                {
                    this.popup = new UltraPopupControlContainer();
                    this.popup.PopupControl = this.DropDownControl;
                    // Focus moves into the drop-down each time the popup opens.
                    this.popup.Opened += new EventHandler(this.popup_Opened);
                }
                return this.popup;
            }
        }

        #endregion //Popup

        #region DefaultFontName

        internal string DefaultFontName
        {
            get { return this.defaultFontName; }
        }

        #endregion //DefaultFontName

        #region DefaultFontSize

        /// <summary>
        /// Stays null until InitializeDefaultFont is called.
        /// </summary>
        internal float? DefaultFontSize
        {
            get { return this.defaultFontSize; }
        }

        #endregion //DefaultFontSize

        #region Grid

        internal IComponent Grid { get { return this.grid; } }
        #endregion Grid 
        #endregion //Properties
    
        #region Methods

        #region ConvertEnumToIndex

        /// <summary>
        /// Maps a style enum to its slot in the shared collection. DefaultStyle values are used as
        /// they are, and RecentStyle values are shifted past the defaults. For example, with 24
        /// default styles a RecentStyle whose underlying value is 2 maps to 24 + 2 = 26.
        /// </summary>
        private int ConvertEnumToIndex(Enum val)
        {
            if (val is DefaultStyle)
            {
                return System.Convert.ToInt32(val);
            }
            else if (val is RecentStyle)
            {
                return (this.NUMBEROFDEFAULTSTYLES + System.Convert.ToInt32(val));
            }
            
            // Any other enum falls back to its own numeric value, with no offset.
            return System.Convert.ToInt32(val);
        }
        #endregion //ConvertEnumToIndex

        #region GetColorizedImage

        /// <summary>
        /// Caches one image and its colour per image type. A request with the same colour gets a
        /// clone of the cached image; a request with a different colour disposes the cached image
        /// and builds a new one. The cache keeps the original until the colour changes or the
        /// manager is disposed, and the caller owns the clone it receives.
        /// </summary>
        private Image GetColorizedImage(ColorizedImage colorizedImageType, Color foreColor)
        {
            // Initialize our dictionaries
            if ( null == this.colorizedImageColorDictionary )
                this.colorizedImageColorDictionary = new Dictionary<ColorizedImage, Color>();
            if ( null == this.colorizedImageDictionary )
                this.colorizedImageDictionary = new Dictionary<ColorizedImage, Image>();

            // Check the dictionary for the the image type
            Color color;
            // The cached original is never handed out directly, so a caller disposing its copy
            // cannot break the cache.
            if ( this.colorizedImageColorDictionary.TryGetValue( colorizedImageType, out color) )
            {
                // If the color is the same return the stored image
                if ( foreColor.Equals( color ) )
                    return this.colorizedImageDictionary[ colorizedImageType ].Clone() as Image;

                // Otherwise dispose of the stored image, clear the stored color, and create a newly colorized image
                this.colorizedImageColorDictionary[ colorizedImageType ] = Color.Empty;
                // The old image is disposed before its entry is removed, because nothing else
                // holds it once the entry is gone.
                this.colorizedImageDictionary[ colorizedImageType ].Dispose();
                this.colorizedImageDictionary.Remove( colorizedImageType );
            }

            // Create the new colorized image
            Image colorizedImage = Utilities.GetColorizedImage( colorizedImageType, foreColor );

            // If creation succeeded store the colorized image and the color used to create it
            if ( null != colorizedImage )
            {
                this.colorizedImageColorDictionary[ colorizedImageType ] = foreColor;
                this.colorizedImageDictionary[ colorizedImageType ] = colorizedImage;
                // If the utility returns null, nothing is cached and null reaches the caller.
                colorizedImage = colorizedImage.Clone() as Image;
            }

            return colorizedImage;
        }
        #endregion //GetColorizedImage

        #region IsSameStyle

        /// <summary>
        /// Both arguments are cast to Appearance, so any other AppearanceBase subtype makes this
        /// throw.
        /// </summary>
        private static bool IsSameStyle(AppearanceBase appearance1, AppearanceBase appearance2)
        {
            return Appearance.Compare((Appearance)appearance1, (Appearance)appearance2, null, null);
        }
        #endregion //IsSameStyle

        #region PopulateDefaultStyles

        /// <summary>
        /// Each default style gets a fresh Appearance whose back and fore colours come from the
        /// palette entry at the style's own index.
        /// </summary>
        private void PopulateDefaultStyles()
        {
            foreach (DefaultStyle defStyle in Enum.GetValues(typeof(DefaultStyle)))
            {
                int styleIdx = this.ConvertEnumToIndex(defStyle);

                AppearanceBase appearance = new Appearance();

                appearance.BackColor = this.GetDefaultBackColor(styleIdx);
                appearance.ForeColor = this.GetDefaultForeColor(styleIdx);

                this.AppearancesManager.SetAppearance(styleIdx, appearance);
            }
        }
        #endregion //PopulateDefaultStyles

        #region PopulateRecentStyles

        /// <summary>
        /// Loads each recent slot from the file named for it, when that file exists. Only
        /// isolated-storage and security exceptions are swallowed, and stopping at the first one
        /// leaves the later slots unloaded.
        /// </summary>
        private void PopulateRecentStyles()
        {
            try
            {
                IsolatedStorageFile store = IsolatedStorageFile.GetStore(this.scope, null, null);

                foreach (RecentStyle recentStyle in Enum.GetValues(typeof(RecentStyle)))
                {
                    string fileName = IsolatedStorageFileNamePrefix + recentStyle.ToString();
                    // The file name is used as a search pattern, so a non-empty result means the
                    // file for this slot exists.
                    if (store.GetFileNames(fileName).Length > 0)
                    {
                        IsolatedStorageFileStream stream = null;
                        try
                        {
                            stream = new IsolatedStorageFileStream(fileName, FileMode.Open, FileAccess.Read, store);

                            // A stored object that is not an Appearance comes back as null through
                            // the as cast, and that null is what goes into the slot.
                            Appearance appearance = this.Formatter.Deserialize(stream) as Appearance;
                            this.AppearancesManager.SetAppearance(this.ConvertEnumToIndex(recentStyle), appearance);
                        }
                        finally
                        {
                            if (stream != null) { stream.Close(); }
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Storage that cannot be opened or read leaves the recent styles as they are
                // rather than failing the collection build.
                return;
            }
            catch (SecurityException)
            {
                return;
            }
        }
        #endregion //PopulateRecentStyles

        #region SaveRecentStylesToIsolatedStorage

        /// <summary>
        /// Called from OnDispose; each slot that has set properties is written to its own file.
        /// </summary>
        private void SaveRecentStylesToIsolatedStorage()
        {
            // If the collection was never built, nothing was loaded or changed; touching the
            // property here would build it only to save it.
            if(this.appearancesManager == null)
                return;

            try
            {
                IsolatedStorageFile store = IsolatedStorageFile.GetStore(this.scope, null, null);

                foreach (RecentStyle recentStyle in Enum.GetValues(typeof(RecentStyle)))
                {
                    // Produces the same name that PopulateRecentStyles and ClearAllRecentStyles
                    // build, so saved files are found again later.
                    string fileName = string.Format("{0}{1}", IsolatedStorageFileNamePrefix, recentStyle.ToString());
                    AppearanceBase recentAppearance = this.GetRecentAppearance(recentStyle);

                    // Don't write it out if none of the properties have been set.
                    //
                    if (recentAppearance == null || 
                        recentAppearance.HavePropertiesBeenSet(AppearancePropFlags.AllRender) == false)
                        continue;

                        IsolatedStorageFileStream stream = null;
                    try
                    {
                        // FileMode.Create overwrites an earlier file for the same slot.
                        stream = new IsolatedStorageFileStream(fileName, FileMode.Create, FileAccess.Write, store);

                        this.Formatter.Serialize(stream, recentAppearance);
                    }
                    finally
                    {
                        if (stream != null) { stream.Close(); }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                return;
            }
            catch (SecurityException)
            {
                return;
            }
        }

        #endregion //SaveRecentStylesToIsolatedStorage

        #endregion //Methods    
    
        #region Internal Methods 

        #region AddRecentAppearance

        /// <summary>
        /// Inserts the appearance at the front of the recent slots and shifts the earlier entries
        /// down one slot. If the appearance already matches a recent slot, the shift stops at that
        /// slot, so it moves to the front without a duplicate. Example with six full slots
        /// [A,B,C,D,E,F]: adding C gives [C,A,B,D,E,F], while adding a new X gives [X,A,B,C,D,E]
        /// and F is dropped.
        /// </summary>
        internal void AddRecentAppearance( AppearanceBase appearance )
        {
            RecentStyle recentStyle;
            bool isRecentStyle = this.IsRecentStyle( appearance, out recentStyle );

            AppearanceBase appearanceToAdd = appearance;
            AppearanceBase existingAppearanceToSlip;

            foreach (RecentStyle style in Enum.GetValues(typeof(RecentStyle)))
            {
                int index = this.ConvertEnumToIndex(style);

                if (this.AppearancesManager.HasAppearance( index ))
                {
                    // The field can be used directly here because the property access just above
                    // has already built the collection.
                    existingAppearanceToSlip = this.appearancesManager.GetAppearance( index );  
                    this.appearancesManager.SetAppearance( index, appearanceToAdd );
                    appearanceToAdd = existingAppearanceToSlip;
                }

                // Stops after the matching slot has received the entry shifted from above, so the
                // matching copy is the one carried off and discarded.
                if (isRecentStyle && style == recentStyle)
                {
                    break;
                }
            }
        }
        #endregion //AddRecentAppearance

        #region ClearAllRecentStyles
        /// <summary>
        /// Deletes each recent-style file and resets the matching slot. A storage or security
        /// exception stops the loop, which leaves the later slots and files untouched.
        /// </summary>
        internal void ClearAllRecentStyles()
        {
            try
            {
                IsolatedStorageFile store = IsolatedStorageFile.GetStore(this.scope, null, null);

                foreach (RecentStyle recentStyle in Enum.GetValues(typeof(RecentStyle)))
                {                    
                    string fileName = IsolatedStorageFileNamePrefix + recentStyle.ToString();
                    string[] fileNames = store.GetFileNames(fileName);

                    if (fileNames.Length > 0)
                    {
                        // Only the first match is deleted; the pattern is an exact file name, so
                        // there is at most one match.
                        store.DeleteFile(fileNames[0]);
                    }

                    int index = this.ConvertEnumToIndex(recentStyle);
                    if (this.AppearancesManager.HasAppearance(index))
                    {
                        this.AppearancesManager.ResetAppearance(index);
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // A failure here is silent, so callers cannot tell that a partial clear happened.
                return;
            }
            catch (SecurityException)
            {
                return;
            }
        }
        #endregion //ClearAllRecentStyles

        #region GetAppearance

        internal AppearanceBase GetAppearance(int index)
        {
            return this.AppearancesManager.GetAppearance(index);
        }
        #endregion //GetAppearance

        #region GetDefaultAppearance

        internal AppearanceBase GetDefaultAppearance( DefaultStyle defaultStyle )
        {
            return this.GetAppearance( this.ConvertEnumToIndex( defaultStyle ) );
        }
        #endregion //GetDefaultAppearance

        #region GetImage
        
        /// <summary>
        /// Takes the fore colour from an UltraButton or an UltraCheckEditor and colorizes the image
        /// with it; the returned image is a clone the caller must dispose.
        /// </summary>
        internal System.Drawing.Image GetImage(ColorizedImage colorizedImageType, Control control)
        {
            AppearanceData apd = new AppearanceData();
            AppearancePropFlags resolveFlags = AppearancePropFlags.ForeColor;

            Infragistics.Win.Misc.UltraButton ultraButton = control as Infragistics.Win.Misc.UltraButton;
            if (null != ultraButton)
                ultraButton.ResolveAppearance(ref apd, ref resolveFlags);

            Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEd = control as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (null != ultraCheckEd)
                ultraCheckEd.ResolveAppearance(ref apd, ref resolveFlags);

            Color foreColor = apd.ForeColor;
            // Any other control type, or an unresolved colour, falls back to the default control
            // fore colour.
            if ( foreColor.IsEmpty )
                foreColor = Control.DefaultForeColor;

            return this.GetColorizedImage(colorizedImageType, foreColor);
        }
        #endregion //GetImage

        #region GetNextDefaultStyle
        /// <summary>
        /// Hands out the default styles in rotation across all managers, using the shared static
        /// position: Style24 wraps to Style01.
        /// </summary>
        internal AppearanceBase GetNextDefaultStyle()
        {
            StyleAppearancesManager.LastAssignedDefaultStyle = StyleAppearancesManager.LastAssignedDefaultStyle + 1;

            if (StyleAppearancesManager.LastAssignedDefaultStyle > DefaultStyle.Style24)
            {
                StyleAppearancesManager.LastAssignedDefaultStyle = DefaultStyle.Style01;
            }

            return this.GetDefaultAppearance(StyleAppearancesManager.LastAssignedDefaultStyle);
        }
        #endregion //GetNextDefaultStyle

        #region GetRecentAppearance

        internal AppearanceBase GetRecentAppearance(RecentStyle style)
        {
            int appearanceIndex = this.ConvertEnumToIndex(style);
            return this.AppearancesManager.GetAppearance(appearanceIndex);
        }
        #endregion //GetRecentAppearance

        #region GetRecentAppearances
        /// <summary>
        /// Returns one entry per RecentStyle value, in enum order.
        /// </summary>
        internal IList<AppearanceBase> GetRecentAppearances()
        {
            List<AppearanceBase> list = new List<AppearanceBase>(this.NUMBEROFRECENTSTYLES);

            foreach (RecentStyle value in Enum.GetValues(typeof(RecentStyle)))
            {
                list.Add(this.GetRecentAppearance(value));
            }

            return list;
        }

        #endregion //GetRecentAppearances

        #region HookupDropDown

        /// <summary>
        /// Only one owner is held at a time, so selections always go to the button hooked most
        /// recently.
        /// </summary>
        internal void HookupDropDown(StyleSelectorDropDownButton owner)
        {
            this.DropDownControl.Owner = owner;
            owner.PopupItem = this.Popup;
        }
        #endregion //HookupDropDown
             
        #region InitializeDefaultFont

        internal void InitializeDefaultFont(string fontName, float fontSize)
        {
            this.defaultFontName = fontName;
            this.defaultFontSize = fontSize;
        }
        #endregion //InitializeDefaultFont

        #region IsDefaultStyle

        /// <summary>
        /// Returns the first default style whose appearance compares equal; when there is no match
        /// the out value is left at Style01, so callers must check the return value.
        /// </summary>
        internal bool IsDefaultStyle( AppearanceBase appearance, out DefaultStyle defaultStyle )
        {
            defaultStyle = DefaultStyle.Style01;

            if ( null != appearance )
            {
                foreach (DefaultStyle candidateStyle in Enum.GetValues(typeof(DefaultStyle)))
                {
                    if (StyleAppearancesManager.IsSameStyle(appearance, this.GetDefaultAppearance(candidateStyle)))
                    {
                        defaultStyle = candidateStyle;
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion //IsDefaultStyle

        #region IsRecentStyle

        /// <summary>
        /// Same scan over the recent slots; on a miss the out value stays RecentStyle1 and is
        /// meaningless.
        /// </summary>
        internal bool IsRecentStyle( AppearanceBase appearance, out RecentStyle recentStyle )
        {
            recentStyle = RecentStyle.RecentStyle1;

            if ( null != appearance )
            {
                foreach (RecentStyle candidateStyle in Enum.GetValues(typeof(RecentStyle)))
                {
                    if (StyleAppearancesManager.IsSameStyle(appearance, this.GetRecentAppearance(candidateStyle)))
                    {
                        recentStyle = candidateStyle;
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion //IsRecentStyle

        #region UnhookDropDown

        /// <summary>
        /// Detaches only the popup; the drop-down's Owner still points at the last hooked button.
        /// </summary>
        internal void UnhookDropDown(StyleSelectorDropDownButton owner)
        {
            owner.PopupItem = null;
        }
        #endregion //UnhookDropDown    
    
        #endregion //Internal Methods
    
        #region Protected Methods

        #region GetDefaultBackColor

        /// <summary>
        /// Index is a default-style slot, so it must lie within the palette arrays. The
        /// three-argument FromArgb gives a fully opaque colour. Subclasses can override this to
        /// supply other colours.
        /// </summary>
        protected virtual System.Drawing.Color GetDefaultBackColor(int index)
        {
            return System.Drawing.Color.FromArgb( this.BackColorPaletteR[index], this.BackColorPaletteG[index], this.BackColorPaletteB[index] );
        }
        #endregion //GetDefaultBackColor

        #region GetDefaultForeColor

        protected virtual System.Drawing.Color GetDefaultForeColor(int index)
        {
            return System.Drawing.Color.FromArgb( this.ForeColorPaletteR[index], this.ForeColorPaletteG[index], this.ForeColorPaletteB[index] );
        }
        #endregion //GetDefaultForeColor

        #endregion //Protected Methods

        #region Private Methods

        #region OnDispose

        /// <summary>
        /// Saves first, while the appearance collection still exists, because it is released and
        /// nulled further down.
        /// </summary>
        protected override void OnDispose()
        {
            this.SaveRecentStylesToIsolatedStorage();

            if (this.popup != null)
            {
                if (this.popup.IsDisplayed)
                {
                    this.popup.Close();
                }

                // The popup content is detached before the popup is disposed, and the drop-down is
                // disposed separately below.
                this.popup.PopupControl = null;
                this.popup.Dispose();
                this.popup = null;
            }

            if (this.dropDownControl != null)
            {
                // Removing the handler before disposal means the released drop-down holds no
                // reference back to this manager.
                this.dropDownControl.SelectedStyleChanged -= new StyleSelectorDropDown.SelectedStyleChangedEventHandler(OnSelectedStyleChanged);
                this.dropDownControl.Dispose();
                this.dropDownControl = null;
            }

            if (this.appearancesManager != null)
            {
                this.appearancesManager.Dispose();
                this.appearancesManager = null;
            }

            if (this.colorizedImageColorDictionary != null)
            {
                this.colorizedImageColorDictionary.Clear();
                this.colorizedImageColorDictionary = null;
            }

            // Disposes every cached original image; clones already handed to callers are not
            // affected.
            if (this.colorizedImageDictionary != null)
            {
                // Clean up the color images
                foreach ( Image image in this.colorizedImageDictionary.Values )
                    image.Dispose();
                this.colorizedImageDictionary.Clear();
                this.colorizedImageDictionary = null;
            }

            if (this.grid != null)
            {
                this.grid = null;   
            }
        }
        #endregion //OnDispose

        /// <summary>
        /// Handler attached in the Popup getter.
        /// </summary>
        private void popup_Opened(object sender, EventArgs e)
        {
            this.DropDownControl.Focus();
        }

        #endregion //Private Methods
    
        #region Private Variables

        // palette contains a total of 24 colors

        // hard-coded palette codes - stylesheets in dropdown
        private readonly int[] BackColorPaletteR = {	 253, 243, 250, 254, 248, 255,
                                                        211,  72, 121, 247, 158, 255,
                                                        255, 248, 245, 249, 249, 245,
                                                        253, 164,  33, 168,  73,  68	};

        /// <summary>
        /// Entry i of each R, G and B array gives one channel of default style index i, for back
        /// colours and fore colours respectively; each array must hold an entry for every default
        /// index.
        /// </summary>
        private readonly int[] BackColorPaletteG = {	 242, 247, 248, 249, 245, 249,
                                                         64, 137,  59, 144, 115, 106,
                                                        249, 251, 252, 249, 249, 252,
                                                        189, 186, 110, 168,  73, 172	};

        private readonly int[] BackColorPaletteB = {	 243, 242, 252, 243, 250, 250,
                                                         75,  45, 172,  54, 193, 111,
                                                        236, 238, 254, 249, 249, 254,
                                                         72,  41, 153, 168,  73, 214	};

        private readonly int[] ForeColorPaletteR = {	 211,  72, 121, 247, 158, 255,
                                                        253, 243, 250, 254, 248, 255,
                                                        253, 164,  33, 168,  73,  68,
                                                        255, 248, 245, 249, 249, 245	};

        private readonly int[] ForeColorPaletteG = {	  64, 137,  59, 144, 115, 106,
                                                        223, 247, 248, 249, 245, 249,
                                                        189, 186, 110, 168,  73, 172,
                                                        249, 251, 252, 249, 249, 252	};

        private readonly int[] ForeColorPaletteB = {	  75,  45, 172,  54, 193, 111,
                                                        243, 242, 252, 243, 250, 250,
                                                         72,  41, 153, 168,  73, 214,
                                                        236, 238, 254, 249, 249, 254	};

        /// <summary>
        /// Set once in the constructor from the enum member counts.
        /// </summary>
        internal readonly int NUMBEROFDEFAULTSTYLES;
        internal readonly int NUMBEROFRECENTSTYLES;

        private AppearancesManager appearancesManager;
        private StyleSelectorDropDown dropDownControl;
        private System.Runtime.Serialization.IFormatter formatter;
        private Infragistics.Win.Misc.UltraPopupControlContainer popup;

        /// <summary>
        /// The scope used by every store open; the constructor may narrow it.
        /// </summary>
        private IsolatedStorageScope scope = IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly;

        private string defaultFontName;
        /// <summary>
        /// Stays null until InitializeDefaultFont assigns both the font name and the size.
        /// </summary>
        private float? defaultFontSize = null;

        // Colorized image dictionaries
        private Dictionary<ColorizedImage, Color> colorizedImageColorDictionary;
        /// <summary>
        /// Holds the originals that GetColorizedImage clones, keyed the same way as the colour
        /// dictionary above it.
        /// </summary>
        private Dictionary<ColorizedImage, Image> colorizedImageDictionary;
        /// <summary>
        /// Set only by the constructor that takes a grid, and cleared on disposal.
        /// </summary>
        private IComponent grid;

        #endregion //Private Variables

    }
}
