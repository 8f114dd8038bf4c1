// Stand-in for the maker's runtime collections: list wrappers that convert their items, and the mediators that keep two lists in step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Infragistics.Collections
{
    /// <summary>A list seen through item conversions; changes of the inner list are raised again, converted.</summary>
    public class AdapterNotifyCollection<TOuter, TInner> : IList<TOuter>, IList, INotifyCollectionChanged
    {
        readonly IList<TInner> inner;
        readonly Func<TInner, TOuter> toOuter;
        readonly Func<TOuter, TInner> toInner;

        public AdapterNotifyCollection(IList<TInner> inner, Func<TInner, TOuter> toOuter, Func<TOuter, TInner> toInner)
        {
            this.inner = inner;
            this.toOuter = toOuter;
            this.toInner = toInner;
            if (inner is INotifyCollectionChanged notify)
                notify.CollectionChanged += OnInnerChanged;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public TOuter this[int index]
        {
            get { return toOuter(inner[index]); }
            set { inner[index] = toInner(value); }
        }

        public int Count => inner.Count;
        public bool IsReadOnly => inner.IsReadOnly;
        public void Add(TOuter item) => inner.Add(toInner(item));
        public void Clear() => inner.Clear();
        public bool Contains(TOuter item) => inner.Contains(toInner(item));
        public int IndexOf(TOuter item) => inner.IndexOf(toInner(item));
        public void Insert(int index, TOuter item) => inner.Insert(index, toInner(item));
        public bool Remove(TOuter item) => inner.Remove(toInner(item));
        public void RemoveAt(int index) => inner.RemoveAt(index);

        public void CopyTo(TOuter[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<TOuter> GetEnumerator() => inner.Select(toOuter).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        object IList.this[int index] { get { return this[index]; } set { this[index] = (TOuter)value; } }
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        int IList.Add(object value) { Add((TOuter)value); return Count - 1; }
        bool IList.Contains(object value) => value is TOuter item && Contains(item);
        int IList.IndexOf(object value) => value is TOuter item ? IndexOf(item) : -1;
        void IList.Insert(int index, object value) => Insert(index, (TOuter)value);
        void IList.Remove(object value) => Remove((TOuter)value);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)this.ToList()).CopyTo(array, index);

        void OnInnerChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, Convert(e));
        }

        NotifyCollectionChangedEventArgs Convert(NotifyCollectionChangedEventArgs e)
        {
            IList Items(IList items) => items?.Cast<TInner>().Select(toOuter).ToList();
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    return new NotifyCollectionChangedEventArgs(e.Action, Items(e.NewItems), e.NewStartingIndex);
                case NotifyCollectionChangedAction.Remove:
                    return new NotifyCollectionChangedEventArgs(e.Action, Items(e.OldItems), e.OldStartingIndex);
                case NotifyCollectionChangedAction.Replace:
                    return new NotifyCollectionChangedEventArgs(e.Action, Items(e.NewItems), Items(e.OldItems), e.NewStartingIndex);
                case NotifyCollectionChangedAction.Move:
                    return new NotifyCollectionChangedEventArgs(e.Action, Items(e.NewItems), e.NewStartingIndex, e.OldStartingIndex);
                default:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            }
        }
    }

    /// <summary>A list that forwards to an inner observable list.</summary>
    public class ObservableCollectionWrapper<T> : AdapterNotifyCollection<T, T>
    {
        public ObservableCollectionWrapper(IList<T> inner)
            : base(inner, item => item, item => item)
        {
        }
    }

    public interface ICollectionMediator : IDisposable
    {
        bool HasSourceItems { get; }

        /// <summary>Makes the target hold what the source holds.</summary>
        void UpdateFromSource();

        /// <summary>Makes the source hold what the target holds.</summary>
        void UpdateFromTarget();
    }

    /// <summary>
    /// Keeps a target list in step with a source list, converting each item; when two-way, the
    /// target's own changes are copied back. A change copied to one side is not copied back.
    /// </summary>
    public class CollectionMediator<TSource, TTarget> : ICollectionMediator
    {
        readonly IList<TSource> source;
        readonly IList<TTarget> target;
        readonly Func<TSource, TTarget> toTarget;
        readonly Func<TTarget, TSource> toSource;
        bool updating;

        public CollectionMediator(IList<TSource> source, IList<TTarget> target, bool isTwoWay, Func<TSource, TTarget> toTarget, Func<TTarget, TSource> toSource)
        {
            this.source = source;
            this.target = target;
            this.toTarget = toTarget;
            this.toSource = toSource;
            if (source is INotifyCollectionChanged s)
                s.CollectionChanged += OnSourceChanged;
            if (isTwoWay && target is INotifyCollectionChanged t)
                t.CollectionChanged += OnTargetChanged;
        }

        /// <summary>Called when a source item gets its target item.</summary>
        protected virtual TSource OnAttached(TSource item, TTarget targetItem) => item;

        /// <summary>Called when a source item leaves the lists.</summary>
        protected virtual void OnDetached(TSource item)
        {
        }

        public void UpdateFromSource()
        {
            Guarded(() =>
            {
                target.Clear();
                foreach (var item in source.ToList())
                    target.Add(Attach(item));
            });
        }

        public bool HasSourceItems => source.Count > 0;

        public void UpdateFromTarget()
        {
            Guarded(() =>
            {
                source.Clear();
                foreach (var item in target.ToList())
                    source.Add(AttachFromTarget(item));
            });
        }

        public void Dispose()
        {
            if (source is INotifyCollectionChanged s)
                s.CollectionChanged -= OnSourceChanged;
            if (target is INotifyCollectionChanged t)
                t.CollectionChanged -= OnTargetChanged;
        }

        TTarget Attach(TSource item)
        {
            var targetItem = toTarget(item);
            OnAttached(item, targetItem);
            return targetItem;
        }

        TSource AttachFromTarget(TTarget targetItem) => OnAttached(toSource(targetItem), targetItem);

        void Guarded(Action action)
        {
            updating = true;
            try { action(); }
            finally { updating = false; }
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (updating)
                return;
            Guarded(() =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (var old in target.Select(toSource).ToList())
                        if (!source.Contains(old))
                            OnDetached(old);
                    target.Clear();
                    foreach (var item in source)
                        target.Add(Attach(item));
                    return;
                }
                Apply(e, target, Attach, (TSource old) => OnDetached(old));
            });
        }

        void OnTargetChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (updating)
                return;
            Guarded(() =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (var old in source.ToList())
                        OnDetached(old);
                    source.Clear();
                    foreach (var item in target)
                        source.Add(AttachFromTarget(item));
                    return;
                }
                Apply(e, source, AttachFromTarget, (TTarget old) => OnDetached(toSource(old)));
            });
        }

        static void Apply<TFrom, TTo>(NotifyCollectionChangedEventArgs e, IList<TTo> to, Func<TFrom, TTo> convert, Action<TFrom> detach)
        {
            if (e.OldItems != null && e.Action != NotifyCollectionChangedAction.Move)
            {
                foreach (TFrom old in e.OldItems)
                {
                    to.RemoveAt(e.OldStartingIndex);
                    detach(old);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Move)
            {
                var moved = to[e.OldStartingIndex];
                to.RemoveAt(e.OldStartingIndex);
                to.Insert(e.NewStartingIndex, moved);
            }
            else if (e.NewItems != null)
            {
                var index = e.NewStartingIndex;
                foreach (TFrom item in e.NewItems)
                    to.Insert(index++, convert(item));
            }
        }
    }

    /// <summary>A collection mediator whose source items are told when they join or leave.</summary>
    public class CollectionMediator<TSource, TTarget, TItem> : CollectionMediator<TSource, TTarget> where TItem : TSource
    {
        readonly Func<TItem, TTarget, TItem> attached;
        readonly Action<TItem> detached;

        public CollectionMediator(IList<TSource> source, IList<TTarget> target, bool isTwoWay, Func<TItem, TTarget, TItem> attached, Action<TItem> detached, Func<TSource, TTarget> toTarget, Func<TTarget, TSource> toSource)
            : base(source, target, isTwoWay, toTarget, toSource)
        {
            this.attached = attached;
            this.detached = detached;
        }

        protected override TSource OnAttached(TSource item, TTarget targetItem) => item is TItem i ? attached(i, targetItem) : item;

        protected override void OnDetached(TSource item)
        {
            if (item is TItem i)
                detached(i);
        }
    }

    /// <summary>A collection mediator for lists of the same item type on both sides.</summary>
    public class CollectionSynchronizer<T> : CollectionMediator<T, T>
    {
        public CollectionSynchronizer(IList<T> source, IList<T> target, bool isTwoWay)
            : base(source, target, isTwoWay, item => item, item => item)
        {
        }
    }
}
