// Stand-in for the splitter of the suite's Infragistics.Win.Misc namespace, which can't be had here;
// written only from how this project's code calls it. It is a Windows Forms splitter that reports its drags.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>A splitter. A drag raises <see cref="SplitterDragStart"/> (cancelable), then
	/// <see cref="SplitterDragCompleted"/> when it moved the splitter or <see cref="SplitterDragCancelled"/> when not.</summary>
	public class UltraSplitter : Splitter
	{
		private int restoreExtent;
		private bool dragging;

		public event SplitterDragStartEventHandler SplitterDragStart;
		public event SplitterDragCompletedEventHandler SplitterDragCompleted;
		public event SplitterDragCancelledEventHandler SplitterDragCancelled;
		public event EventHandler CollapsedChanging;
		public event EventHandler CollapsedChanged;

		public int RestoreExtent
		{
			get { return this.restoreExtent; }
			set { this.restoreExtent = value; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SplitterDragStartEventArgs args = new SplitterDragStartEventArgs();
				this.OnSplitterDragStart(args);
				if (args.Cancel)
					return;
				this.dragging = true;
			}
			base.OnMouseDown(e);
		}

		protected override void OnSplitterMoved(SplitterEventArgs e)
		{
			base.OnSplitterMoved(e);
			if (this.dragging)
			{
				this.dragging = false;
				this.OnSplitterDragCompleted(new SplitterDragCompletedEventArgs());
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.dragging)
			{
				this.dragging = false;
				this.OnSplitterDragCancelled(new SplitterDragCancelledEventArgs());
			}
		}

		protected virtual void OnSplitterDragStart(SplitterDragStartEventArgs e)
		{
			SplitterDragStartEventHandler handler = this.SplitterDragStart;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnSplitterDragCompleted(SplitterDragCompletedEventArgs e)
		{
			SplitterDragCompletedEventHandler handler = this.SplitterDragCompleted;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnSplitterDragCancelled(SplitterDragCancelledEventArgs e)
		{
			SplitterDragCancelledEventHandler handler = this.SplitterDragCancelled;
			if (handler != null)
				handler(this, e);
		}
	}

	public class SplitterDragStartEventArgs : CancelEventArgs
	{
	}

	public delegate void SplitterDragStartEventHandler(object sender, SplitterDragStartEventArgs e);

	public class SplitterDragCompletedEventArgs : EventArgs
	{
	}

	public delegate void SplitterDragCompletedEventHandler(object sender, SplitterDragCompletedEventArgs e);

	public class SplitterDragCancelledEventArgs : EventArgs
	{
	}

	public delegate void SplitterDragCancelledEventHandler(object sender, SplitterDragCancelledEventArgs e);
}
