using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// Class that implements the IComparer interface for sorting treenode objects 
	/// based on their text with mnemonics stripped.
	/// </summary>
	internal class NoMnemonicsTreeNodeSortComparer : System.Collections.IComparer
	{
		#region IComparer Members

        public int Compare(object x, object y)
        {
            // Since the sort methods are called very frequently and stripping mnemonics is relatively expensive,
            // cache the mnemonics-stripped text in the tag object so we don't keep stripping mnemonics off of 
            // the same strings over and over again.
            //
            UltraTreeNode node1 = (UltraTreeNode)x;
            // Tag is cast to string, so a node whose Tag holds any other type throws
            // InvalidCastException here.
            string str1 = (string)node1.Tag;
            // An empty Tag counts as "not cached yet", so a node whose stripped text is empty is
            // stripped again on every comparison. The cache is never refreshed, so a change to
            // Text after the first sort is not picked up.
            if ( null == str1 || string.Empty == str1 )
            {
                str1 = Utilities.StripMnemonics( node1.Text );
                node1.Tag = str1;
            }

            UltraTreeNode node2 = (UltraTreeNode)y;
            string str2 = (string)node2.Tag;
            if ( null == str2 || string.Empty == str2 )
            {
                str2 = Utilities.StripMnemonics( node2.Text );
                node2.Tag = str2;
            }

            // string.Compare is culture-sensitive and case-sensitive, and a null sorts before any
            // string.
            return string.Compare( str1, str2 );
        }

		#endregion
	}
}
