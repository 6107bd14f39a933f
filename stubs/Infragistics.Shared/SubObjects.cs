// Stand-in for a part of the suite's Infragistics.Shared assembly, which can't be had here;
// written only from how this project's code calls it.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>Describes a property change: the property's id, the object it came from and the change that caused it.</summary>
	public class PropChangeInfo
	{
		private readonly object source;
		private readonly object propId;
		private readonly PropChangeInfo trigger;

		public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		public object Source { get { return this.source; } }
		public object PropId { get { return this.propId; } }
		public PropChangeInfo Trigger { get { return this.trigger; } }

		/// <summary>Returns the change in this chain that came from <paramref name="source"/>, or null.</summary>
		public PropChangeInfo FindTrigger(object source)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (info.source == source)
					return info;
			}
			return null;
		}

		public PropChangeInfo FindPropId(object propId)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (object.Equals(info.propId, propId))
					return info;
			}
			return null;
		}
	}

	public delegate void PropChangeEventHandler(PropChangeInfo propChange);
	public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

	/// <summary>Event arguments carrying a <see cref="PropChangeInfo"/>.</summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		private readonly PropChangeInfo changeInfo;
		public PropertyChangedEventArgs(PropChangeInfo changeInfo) { this.changeInfo = changeInfo; }
		public PropChangeInfo ChangeInfo { get { return this.changeInfo; } }
	}

	/// <summary>Base for objects that tell their owner about property changes.</summary>
	[Serializable]
	public abstract class SubObjectBase : IDisposable
	{
		[NonSerialized] private SubObjectPropChangeEventHandler subObjectPropChanged;
		[NonSerialized] private bool disposed;
		private object tag;

		protected SubObjectBase() { }

		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		[Browsable(false)]
		public object Tag { get { return this.tag; } set { this.tag = value; } }

		[Browsable(false)]
		public bool Disposed { get { return this.disposed; } }

		[Browsable(false)]
		protected bool HasListeners { get { return this.subObjectPropChanged != null; } }

		protected virtual void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		protected virtual void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropChange(new PropChangeInfo(this, propId, trigger));
		}

		private void OnPropChange(PropChangeInfo info)
		{
			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if (handler != null)
				handler(info);
		}

		/// <summary>Hooked to sub-objects' <see cref="SubObjectPropChanged"/>; calls <see cref="OnSubObjectPropChanged"/>.</summary>
		protected void SubObjectPropChangeHandler(PropChangeInfo propChange)
		{
			this.OnSubObjectPropChanged(propChange);
		}

		/// <summary>A sub-object changed. The base passes the change on only with this object's own ids,
		/// never another type's id: owners cast the id they get.</summary>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
		}

		public virtual void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			this.OnDispose();
		}

		protected virtual void OnDispose()
		{
			this.subObjectPropChanged = null;
		}

		public virtual void Reset() { }

		public virtual bool ShouldSerialize() { return true; }

		protected bool ShouldSerializeTag()
		{
			return this.tag != null;
		}

		protected void ResetTag()
		{
			this.tag = null;
		}
	}

	/// <summary>A <see cref="SubObjectBase"/> with a key, held in keyed collections.</summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase
	{
		private string key;

		protected KeyedSubObjectBase() { }
		protected KeyedSubObjectBase(string key) { this.key = key; }

		public virtual string Key
		{
			get { return this.key ?? string.Empty; }
			set { this.key = value; }
		}

		public override string ToString() { return this.Key; }
	}

	/// <summary>Base for objects whose <see cref="Dispose"/> runs <see cref="OnDispose"/> once.</summary>
	public abstract class DisposableObject : IDisposable
	{
		private bool disposed;

		public bool Disposed { get { return this.disposed; } }

		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			this.OnDispose();
			GC.SuppressFinalize(this);
		}

		protected virtual void OnDispose() { }
	}
}
