// Stand-in for the grid-bag layout of the suite's Infragistics.Win.Misc namespace, which can't be had here;
// written only from how this project's code calls it. Constraints and preferred sizes are kept; no grid-bag
// layout is done (the manager leaves the controls where they are, the panel flows them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
	/// <summary>Keeps a grid-bag constraint and a preferred size per control of its <see cref="ContainerControl"/>.</summary>
	public class UltraGridBagLayoutManager : Component, ISupportInitialize
	{
		private readonly Dictionary<Control, GridBagConstraint> constraints = new Dictionary<Control, GridBagConstraint>();
		private readonly Dictionary<Control, Size> preferredSizes = new Dictionary<Control, Size>();
		private readonly LayoutMargins margins = new LayoutMargins();
		private Control containerControl;
		private bool expandToFitWidth;
		private bool expandToFitHeight;

		internal UltraGridBagLayoutManager()
		{
		}

		public UltraGridBagLayoutManager(IContainer container)
		{
			container.Add(this);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public Control ContainerControl
		{
			get { return this.containerControl; }
			set { this.containerControl = value; }
		}

		public bool ExpandToFitWidth
		{
			get { return this.expandToFitWidth; }
			set { this.expandToFitWidth = value; }
		}

		public bool ExpandToFitHeight
		{
			get { return this.expandToFitHeight; }
			set { this.expandToFitHeight = value; }
		}

		public LayoutMargins Margins
		{
			get { return this.margins; }
		}

		/// <summary>The size the container has now (the layout is not computed).</summary>
		[Browsable(false)]
		public Size PreferredSize
		{
			get { return this.containerControl != null ? this.containerControl.ClientSize : Size.Empty; }
		}

		public void SetGridBagConstraint(Control control, GridBagConstraint constraint)
		{
			this.constraints[control] = constraint;
		}

		internal GridBagConstraint GetGridBagConstraint(Control control)
		{
			GridBagConstraint constraint;
			if (!this.constraints.TryGetValue(control, out constraint))
			{
				constraint = new GridBagConstraint();
				this.constraints.Add(control, constraint);
			}
			return constraint;
		}

		public void SetPreferredSize(Control control, Size size)
		{
			this.preferredSizes[control] = size;
		}

		internal void ResetPreferredSize(Control control)
		{
			this.preferredSizes.Remove(control);
		}

		public void PerformLayout(bool forceLayout)
		{
			if (this.containerControl != null)
				this.containerControl.PerformLayout();
		}
	}

	/// <summary>A panel that keeps a grid-bag constraint per child and flows its children in rows.</summary>
	public class UltraGridBagLayoutPanel : FlowLayoutPanel
	{
		private readonly UltraGridBagLayoutManager manager = new UltraGridBagLayoutManager();

		public UltraGridBagLayoutPanel()
		{
			this.manager.ContainerControl = this;
		}

		public bool ExpandToFitWidth
		{
			get { return this.manager.ExpandToFitWidth; }
			set { this.manager.ExpandToFitWidth = value; }
		}

		public GridBagConstraint GetGridBagConstraint(Control control)
		{
			return this.manager.GetGridBagConstraint(control);
		}

		public void ResetPreferredSize(Control control)
		{
			this.manager.ResetPreferredSize(control);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.manager.Dispose();
			base.Dispose(disposing);
		}
	}
}
