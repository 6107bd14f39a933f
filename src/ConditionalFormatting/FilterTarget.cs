/*
 * Lays out and paints a nested, indented look for a grid of conditions. A creation filter adds
 * fixed-width filler elements to the left of each nested row and summary footer, one for each
 * ancestor level that has a parent of its own. A draw filter then paints those fillers, the group
 * and footer borders, and a highlighted background under the active row, using the appearance
 * passed at construction. The two interfaces are called separately by the grid: element creation
 * happens first and painting comes later. Any element the filter does not handle has its focus
 * rectangle suppressed.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    #region GridUIFilter Class
    
    // This class is responsible for overriding the grid az well as modifying
    // the UI so that extra space at the row edge is not removed and then we draw the conditional
    // indicator in that area.
    internal class GridUIFilter : IUIElementDrawFilter, IUIElementCreationFilter
    {
        /// <summary>
        /// Merged with all render properties into a fresh AppearanceData each time a pre-row area
        /// or summary footer under the active row is painted.
        /// </summary>
        private AppearanceBase activeAppearance;

        internal GridUIFilter(AppearanceBase activeAppearance)
        {
            this.activeAppearance = activeAppearance;
        }

        #region IUIElementDrawFilter Members

        /// <summary>
        /// Called only for the phases GetPhasesToFilter returned for the element; returning true
        /// means this filter drew that phase and the grid skips its own drawing, while false leaves
        /// the default drawing in place.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Every element other than the three handled types requests only this phase, so
            // answering true here stops the grid drawing focus rectangles on them.
            if (drawPhase == DrawPhase.BeforeDrawFocus)
                return true;

            Infragistics.Win.UltraWinGrid.PreRowAreaUIElement preRowElement = drawParams.Element as Infragistics.Win.UltraWinGrid.PreRowAreaUIElement;

            if (preRowElement != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = preRowElement.Row;

                // Top-level rows have no parent row, so their pre-row area never gets the active
                // background.
                bool isParentActiveRow = row.ParentRow != null && row.ParentRow.IsActiveRow;

                if (drawPhase == DrawPhase.BeforeDrawImageBackground)
                {
                    if (isParentActiveRow)
                    {
                        AppearanceData appData = new AppearanceData();
                        AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;
                        this.activeAppearance.MergeData(ref appData, ref requestedProps);
                        // Fills the element rectangle, limited to the invalid area, with the
                        // merged active appearance; returning true keeps the grid from painting
                        // its own background over it.
                        drawParams.DrawBackColor(ref appData, drawParams.Element.Rect, drawParams.InvalidRect, true);
                        return true;
                    }
                }
                else if (drawPhase == DrawPhase.BeforeDrawBorders)
                {
                    // The bottom edge is closed only on a summary row or on a filler flagged as
                    // last, which AfterCreateChildElements sets on the first filler beside a
                    // summary footer.
                    bool isLast = row is Infragistics.Win.UltraWinGrid.UltraGridSummaryRow;
                    RowFillerUIElement rowFiller = preRowElement as RowFillerUIElement;
                    if(rowFiller != null)
                        isLast = isLast || rowFiller.IsLastRow;

                    AppearanceData appData = new AppearanceData();
                    AppearancePropFlags flags = AppearancePropFlags.BorderColor;
                    // Only the border color is resolved from the row, so the indent lines match
                    // the row's own border color.
                    row.ResolveAppearance(ref appData, flags);

                    Color borderColor = appData.BorderColor;

                    Border3DSide side = isLast ? Border3DSide.Left | Border3DSide.Bottom : Border3DSide.Left;
                    drawParams.DrawBorders(UIElementBorderStyle.Solid, side, borderColor, drawParams.Element.Rect, drawParams.Element.ClipRect);

                    return true;
                }

                // Reached for the background phase when the parent row is not active, so the grid
                // paints its normal background.
                return false;
            }

            Infragistics.Win.UltraWinGrid.RowCellAreaUIElement rowCellAreaElement = drawParams.Element as Infragistics.Win.UltraWinGrid.RowCellAreaUIElement;

            if (rowCellAreaElement != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = rowCellAreaElement.Row;

                // Assumes the bound list object is a SuperCondition, and the cast throws for
                // anything else; an expanded condition group with child rows is boxed on the left,
                // top and right with no bottom, and every other row keeps the default border.
                if (((SuperCondition)row.ListObject).ConditionType == ConditionType.ConditionGroup && row.Expanded && (row.HasChild()))
                {
                    Border3DSide side = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right;
                    drawParams.DrawBorders(UIElementBorderStyle.Solid, side);
                    return true;
                }

                return false;
            }

            Infragistics.Win.UltraWinGrid.SummaryFooterUIElement summaryElement = drawParams.Element as Infragistics.Win.UltraWinGrid.SummaryFooterUIElement;

            if (summaryElement != null)
            {
                // Activity is judged by the row that owns the footer's rows collection; a
                // root-level footer has no such row and keeps its normal background.
                bool isParentActiveRow = summaryElement.Rows.ParentRow != null && summaryElement.Rows.ParentRow.IsActiveRow;

                if (drawPhase == DrawPhase.BeforeDrawImageBackground)
                {
                    if (isParentActiveRow)
                    {
                        AppearanceData appData = new AppearanceData();
                        AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;
                        this.activeAppearance.MergeData(ref appData, ref requestedProps);
                        drawParams.DrawBackColor(ref appData, drawParams.Element.Rect, drawParams.InvalidRect, true);
                        return true;
                    }
                }
                else if (drawPhase == DrawPhase.BeforeDrawBorders)
                {
                    // No left edge is drawn here: the filler elements placed to the footer's left
                    // draw their own left lines.
                    Border3DSide side = Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;
                    drawParams.DrawBorders(UIElementBorderStyle.Solid, side);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Must list every phase DrawElement handles for each element type, or those branches never
        /// run.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is Infragistics.Win.UltraWinGrid.PreRowAreaUIElement)
                return DrawPhase.BeforeDrawImageBackground | DrawPhase.BeforeDrawBorders;

            if (drawParams.Element is Infragistics.Win.UltraWinGrid.RowCellAreaUIElement)
                return DrawPhase.BeforeDrawBorders;

            if (drawParams.Element is Infragistics.Win.UltraWinGrid.SummaryFooterUIElement)
                return DrawPhase.BeforeDrawImageBackground | DrawPhase.BeforeDrawBorders;

            return DrawPhase.BeforeDrawFocus;
        } 

        #endregion
 
        #region IUIElementCreationFilter Members

        /// <summary>
        /// For each row or footer inside a row/column region, walks up the ancestor chain and adds
        /// one filler per ancestor that has a parent. Example: a row element at X = 54 whose parent
        /// P has a top-level parent G gets one filler from X 36 to 54 for P, and none for G.
        /// </summary>
        public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            if (parent is Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement)
            {
                foreach (UIElement element in parent.ChildElements)
                {
                    UIElement rowElement = null;
                    UltraGridRow rowToProcess = null;
                    bool isFooter = false;

                    if (element is Infragistics.Win.UltraWinGrid.RowUIElement)
                    {
                        rowElement = element as Infragistics.Win.UltraWinGrid.RowUIElement;
                        // A row at the top level has no parent, so the loop below never runs for
                        // it.
                        rowToProcess = (rowElement as Infragistics.Win.UltraWinGrid.RowUIElement).Row.ParentRow;
                    }
                    else if (element is Infragistics.Win.UltraWinGrid.SummaryFooterUIElement)
                    {
                        rowElement = element as Infragistics.Win.UltraWinGrid.SummaryFooterUIElement;
                        // A footer starts from a row in its own collection rather than from that
                        // row's parent, so it gets one more filler than a data row at the same
                        // level.
                        rowToProcess = (rowElement as Infragistics.Win.UltraWinGrid.SummaryFooterUIElement).Rows[0];
                        isFooter = true;
                    }

                    if (rowElement != null)
                    {
                        Rectangle rect = rowElement.Rect;
                        // This strip runs from the left edge of the region up to where the row
                        // element starts, and fillers are cut from its right end.
                        Rectangle tempRect = new Rectangle(0, rect.Y, rect.X, rect.Height);

                        while (rowToProcess != null)
                        {
                            if (rowToProcess.HasParent())
                            {
                                RowFillerUIElement filler = new RowFillerUIElement(parent, isFooter);
                                filler.Initialize(rowToProcess);
                                Rectangle newRect = tempRect;
                                // With rect.X = 54 the first filler spans 36 to 54 and the strip
                                // shrinks to width 36, so the next filler spans 18 to 36.
                                newRect.X = newRect.Right - RowFillerUIElement.DefaultWidth;
                                newRect.Width = RowFillerUIElement.DefaultWidth;
                                filler.Rect = newRect;

                                parent.ChildElements.Add(filler);
                                tempRect.Width -= RowFillerUIElement.DefaultWidth;
                                // Only the filler nearest the footer carries the last-row flag
                                // that adds a bottom border.
                                isFooter = false;
                            }

                            rowToProcess = rowToProcess.ParentRow;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Returning true for a summary footer tells the grid its children are handled here, so the
        /// footer gets no default child elements; all other elements are built normally.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            if(parent is Infragistics.Win.UltraWinGrid.SummaryFooterUIElement)
                return true;

            return false;
        } 
        #endregion
    }
    #endregion

    #region RowFillerUIElement Class

    // This is the class that is responsible for drawing the conditional indicator
    // for the grid rows and summary rows.
    internal class RowFillerUIElement : Infragistics.Win.UltraWinGrid.PreRowAreaUIElement
    {
        /// <summary>
        /// Horizontal step per nesting level: each filler is this wide, and the remaining strip
        /// shrinks by the same amount.
        /// </summary>
        internal const int DefaultWidth = 18;
        /// <summary>
        /// Fixed at creation and read by DrawElement to decide whether the bottom border is drawn.
        /// </summary>
        private bool isLastRow = false;

        internal RowFillerUIElement(Infragistics.Win.UIElement parent, bool isLastRow)
            : base(parent)
        {
            this.isLastRow = isLastRow;
        }

        internal bool IsLastRow
        {
            get { return this.isLastRow; }
        }
    }
    #endregion

}
