/*
 * Static helpers for the ribbon customization tree and toolbar settings. The tree helpers walk
 * UltraTreeNode hierarchies: upward through parents to find a node of a given ribbon item type,
 * across a node list to find an item key, down through expanded branches to the last displayed
 * node, and recursively to gather tool nodes. The other helpers convert a bool to
 * DefaultableBoolean, hit-test the top part of a rectangle, pick the file menu style from a
 * toolbars manager's settings, and remove mnemonic markers from text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;


namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    internal class Utilities
    {
        #region ConvertBoolToDefaultableBoolean

        internal static DefaultableBoolean ConvertBoolToDefaultableBoolean(bool val)
        {
            return (val) ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        #endregion // ConvertBoolToDefaultableBoolean

        #region FindNodeOfType

        /// <summary>
        /// Checks startNode itself first, then walks up through Parent; returns null if the root is
        /// passed without a match or a parent is not a RibbonItemTreeNodeBase, because the 'as'
        /// cast then yields null.
        /// </summary>
        internal static RibbonItemTreeNodeBase FindNodeOfType(RibbonItemTreeNodeBase startNode, RibbonItemTreeNodeType ribbonItemType)
        {
            RibbonItemTreeNodeBase node = startNode;
            while (node != null && node.RibbonItemNodeType != ribbonItemType)
                node = node.Parent as RibbonItemTreeNodeBase;

            return node;
        }

        #endregion // FindNodeOfType

        #region FindNodeWithItemKey

        internal static RibbonItemTreeNodeBase FindNodeWithItemKey(IEnumerable nodeList, string key)
        {
            // Every element must be an UltraTreeNode or the foreach cast throws; with duplicate
            // keys the first node in enumeration order wins.
            foreach (UltraTreeNode node in nodeList)
            {
                RibbonItemTreeNodeBase ribbonItemNode = node as RibbonItemTreeNodeBase;
                if (ribbonItemNode != null && ribbonItemNode.ItemKey == key)
                    return ribbonItemNode;
            }

            return null;
        }

        #endregion // FindNodeWithItemKey

        #region GetLastVisibleNode

        /// <summary>
        /// startNode must not be null; descends while the current node is expanded, taking its last
        /// child, and stops at a collapsed node or an expanded one with no visible children.
        /// </summary>
        internal static UltraTreeNode GetLastVisibleNode(UltraTreeNode startNode)
        {
            UltraTreeNode tn = startNode;

            while (tn.Expanded)
            {
                if (!tn.HasVisibleNodes)
                    return tn;

                tn = tn.Nodes[tn.Nodes.Count - 1];
                if (!tn.Visible)
                {
                    // A hidden last child is replaced by the previous visible node so the descent
                    // continues from a displayed node.
                    tn = tn.PrevVisibleNode;
                }
            }

            return tn;
        }

        #endregion // GetLastVisibleNode

        #region GetToolNodes

        /// <summary>
        /// Depth-first, pre-order: a ToolNode is added before the tool nodes below it, so the list
        /// follows tree order.
        /// </summary>
        internal static List<ToolNode> GetToolNodes(UltraTreeNode startingNode)
        {
            List<ToolNode> nodes = new List<ToolNode>();

            ToolNode node = startingNode as ToolNode;
            if (node != null)
                nodes.Add(node);

            foreach (UltraTreeNode childNode in startingNode.Nodes)
                nodes.AddRange(GetToolNodes(childNode));

            return nodes;
        }

        #endregion // GetToolNodes

        #region IsPointWithinTopOfRectangle

        internal static bool IsPointWithinTopOfRectangle(Point location, Rectangle rect, double percent)
        {
            // A fraction outside 0 to 1 never matches.
            if (percent < 0.0 || percent > 1.0)
                return false;

            Rectangle rectToCheck = rect;
            // Convert.ToInt32 rounds halves to even, so a height of 5 at 0.5 gives 2.5, which
            // becomes 2; the hit area then covers Y from rect.Top up to but not including rect.Top
            // + 2.
            rectToCheck.Height = Convert.ToInt32( rectToCheck.Height * percent );

            return rectToCheck.Contains(location);
        }

        #endregion // IsPointWithinTopOfRectangle

        #region ItemKeyExists

        internal static bool ItemKeyExists(IEnumerable nodeList, string key)
        {
            return FindNodeWithItemKey(nodeList, key) != null;
        }
         
        #endregion // ItemKeyExists

        #region ResolveFileMenuStyle

        internal static FileMenuStyle ResolveFileMenuStyle(UltraToolbarsManager manager)
        {
            FileMenuStyle fileMenuStyle = (manager != null) ? manager.Ribbon.FileMenuStyle : FileMenuStyle.Default;

            // In Office 2007 compatibility mode, Office2010 and Office2013 styles keep an
            // explicitly set style; every other case falls back to ApplicationMenu.
            if (manager != null && manager.Office2007UICompatibility)
            {
                if (manager.StyleResolved == ToolbarStyle.Office2013 ||
                    manager.StyleResolved == ToolbarStyle.Office2010)
                {
                    if (fileMenuStyle != FileMenuStyle.Default)
                        return fileMenuStyle;
                }

                return FileMenuStyle.ApplicationMenu;
            }			
            
            return fileMenuStyle;
        }

        #endregion // ResolveFileMenuStyle

        #region StripMnemonics

        /// <summary>
        /// Returns the text without its '&amp;' mnemonic markers; a doubled '&amp;&amp;' stands for one '&amp;'.
        /// </summary>
        internal static string StripMnemonics(string text)
        {
            // Null, empty or ampersand-free text is returned as the same instance.
            if (string.IsNullOrEmpty(text) || text.IndexOf('&') < 0)
                return text;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '&')
                {
                    // Skips the '&' and appends the character after it, so "Sa&ve && Exit" becomes
                    // "Save & Exit"; a trailing lone '&' is dropped.
                    i++;
                    if (i == text.Length)
                        break;
                }

                sb.Append(text[i]);
            }

            return sb.ToString();
        }

        #endregion // StripMnemonics
    }
}
