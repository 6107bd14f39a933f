// Stand-in for a part of the suite's Infragistics.Win.Layout namespace, which can't be had here;
// written only from how this project's code calls it.
using System;

namespace Infragistics.Win.Layout
{
	// The place of one control in a grid-bag layout: its cell, span, weights, fill and insets.
	public class GridBagConstraint
	{
		// An origin of -1 places the control relative to the previous one.
		private const int Relative = -1;

		private readonly Insets insets = new Insets();
		private int originX = Relative;
		private int originY = Relative;
		private int spanX = 1;
		private int spanY = 1;
		private float weightX;
		private float weightY;
		private FillType fill = FillType.None;

		public int OriginX
		{
			get { return this.originX; }
			set { this.originX = value; }
		}

		public int OriginY
		{
			get { return this.originY; }
			set { this.originY = value; }
		}

		public int SpanX
		{
			get { return this.spanX; }
			set { this.spanX = value; }
		}

		public int SpanY
		{
			get { return this.spanY; }
			set { this.spanY = value; }
		}

		public float WeightX
		{
			get { return this.weightX; }
			set { this.weightX = value; }
		}

		public float WeightY
		{
			get { return this.weightY; }
			set { this.weightY = value; }
		}

		public FillType Fill
		{
			get { return this.fill; }
			set { this.fill = value; }
		}

		public Insets Insets
		{
			get { return this.insets; }
		}
	}

	// Space kept around a control inside its cell.
	public class Insets
	{
		private int left;
		private int top;
		private int right;
		private int bottom;

		public int Left
		{
			get { return this.left; }
			set { this.left = value; }
		}

		public int Top
		{
			get { return this.top; }
			set { this.top = value; }
		}

		public int Right
		{
			get { return this.right; }
			set { this.right = value; }
		}

		public int Bottom
		{
			get { return this.bottom; }
			set { this.bottom = value; }
		}
	}

	public enum FillType
	{
		None, Horizontal, Both
	}
}
