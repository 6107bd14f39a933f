/*
 * Static helpers for the conditional formatting dialogs. They cover the trust check, pass-through
 * wrappers for Windows Forms message filters, timers and drawing a control to a bitmap, loading
 * and recolouring button images from embedded resources, placing grid columns in a row layout, and
 * mapping tab keys to condition types.
 */
using System;
using System.Drawing;
using System.IO;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    internal class Utilities
    {
        /// <summary>
        /// True when the assembly runs with full trust, so that a permission it holds may be asserted.
        /// </summary>
        internal static bool CanAssert
        {
            get { return AppDomain.CurrentDomain.IsFullyTrusted; }
        }

        internal static void AddMessageFilter(System.Windows.Forms.IMessageFilter filter)
        {
            System.Windows.Forms.Application.AddMessageFilter(filter);
        }

        internal static void RemoveMessageFilter(System.Windows.Forms.IMessageFilter filter)
        {
            System.Windows.Forms.Application.RemoveMessageFilter(filter);
        }

        internal static System.Windows.Forms.Timer CreateTimer()
        {
            return new System.Windows.Forms.Timer();
        }

        internal static void DrawControlToBitmap(System.Windows.Forms.Control control, Bitmap bitmap, Rectangle targetBounds)
        {
            control.DrawToBitmap(bitmap, targetBounds);
        }

        /// <summary>
        /// Returns null for an enum value with no mapped resource, or when the resource is not
        /// embedded in the assembly that defines ConditionManager.
        /// </summary>
        internal static Image GetColorizedImage(ColorizedImage colorizedImageType, Color foreColor)
        {
            string resourceName;

            switch (colorizedImageType)
            {
                case ColorizedImage.Bold:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.CustomStyleDialog_Bold.png";
                    break;
                case ColorizedImage.Delete:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.ConditionRowControlButtonRemove.png";
                    break;
                case ColorizedImage.DecreaseFont:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.CustomStyleDialog_FontDecrease.png";
                    break;
                case ColorizedImage.DownArrow:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.Arrow_down.png";
                    break;
                case ColorizedImage.IncreaseFont:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.CustomStyleDialog_FontIncrease.png";
                    break;
                case ColorizedImage.Italics:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.CustomStyleDialog_Italics.png";
                    break;
                case ColorizedImage.Strikeout:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.CustomStyleDialog_StrikeOut.png";
                    break;
                case ColorizedImage.UpArrow:
                    resourceName = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.Arrow_up.png";
                    break;
                default:
                    return null;
            }

            Type type = typeof(ConditionManager);
            using (Stream stream = type.Module.Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                // Copying into a new Bitmap detaches the pixels from the stream, which the using
                // block closes on return; an image loaded by Image.FromStream otherwise needs its
                // stream kept open.
                Bitmap bitmap = new Bitmap(Image.FromStream(stream));
                // An empty fore colour leaves the image uncoloured; any other colour goes through
                // ColorizeBitmap.
                Image image = foreColor.IsEmpty ? bitmap : DesignerUtilities.ColorizeBitmap(bitmap, foreColor);
                // The caller receives a clone that is separate from the bitmap built here.
                return image.Clone() as Image;
            }
        }

        /// <summary>
        /// Origin is the top-left layout cell and span the number of cells covered. For example,
        /// (0, 1, 2, 1) puts the column in the second row across the first two columns.
        /// </summary>
        internal static void SetRowLayoutInfo(UltraGridColumn column, int originX, int originY, int spanX, int spanY)
        {
            column.RowLayoutColumnInfo.OriginX = originX;
            column.RowLayoutColumnInfo.OriginY = originY;
            column.RowLayoutColumnInfo.SpanX = spanX;
            column.RowLayoutColumnInfo.SpanY = spanY;
        }

        /// <summary>
        /// Matching is exact and case-sensitive; null or any other key yields
        /// ConditionType.Default.
        /// </summary>
        internal static ConditionType GetConditionTypeFromTabKey(string tabKey)
        {
            switch (tabKey)
            {
                case "ConditionGroup":
                    return ConditionType.ConditionGroup;
                case "Operator":
                    return ConditionType.Operator;
                case "Formula":
                    return ConditionType.Formula;
                case "True":
                    return ConditionType.True;
            }

            return ConditionType.Default;
        }
    }
}
