// Stand-in for the maker's runtime: the tables that pair each grid object with its counterparts, the conversions between them, and the attributes the grid's classes carry.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.Portable.Runtime
{
    /// <summary>A Xamarin.Forms wrapper over an engine object.</summary>
    public interface IXFWidgetExternalObject
    {
        object XFInternalObject { get; }
    }

    /// <summary>A native (Android) wrapper over an engine object.</summary>
    public interface INativeExternalObject
    {
        object NativeInternalObject { get; }
    }

    /// <summary>An engine object: it knows the wrappers that stand for it on each side.</summary>
    public interface IExternalObjectOwner
    {
        object XfExternalObject { get; set; }
        object NativeExternalObject { get; set; }
    }

    public abstract class ExternalObjectOwner : IExternalObjectOwner
    {
        public object XfExternalObject { get; set; }
        public object NativeExternalObject { get; set; }
    }

    public interface IMediator
    {
        object Source { get; }
        object Target { get; }
    }

    public interface IXFMediator
    {
        void SetSource(object newSource);
    }

    /// <summary>
    /// The registries: which Xamarin.Forms type stands for which native type (and back), which
    /// mediator pairs them, and which wrapper stands for an engine object on each side.
    /// </summary>
    public static class ExternalObjectFactory
    {
        public static readonly IDictionary<Type, Func<object, object>> NativeToXfTable = new ConcurrentDictionary<Type, Func<object, object>>();
        public static readonly IDictionary<Type, Func<object, object>> XFToNativeTable = new ConcurrentDictionary<Type, Func<object, object>>();
        public static readonly IDictionary<Type, Func<object, IXFMediator>> XfMediatorTable = new ConcurrentDictionary<Type, Func<object, IXFMediator>>();
        public static readonly IDictionary<Type, Func<object, object>> InternalToXfTable = new ConcurrentDictionary<Type, Func<object, object>>();
        public static readonly IDictionary<Type, Func<object, object>> InternalToNativeTable = NativeTable();

        static IDictionary<Type, Func<object, object>> NativeTable()
        {
            var table = new ConcurrentDictionary<Type, Func<object, object>>();
            Infragistics.Controls.Grids.NativeExternalObjects.Register(table);
            return table;
        }

        /// <summary>The entry for the type or, failing that, for its nearest base type.</summary>
        public static T Find<T>(IDictionary<Type, T> table, Type type) where T : class
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                T found;
                if (table.TryGetValue(t, out found))
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The Xamarin.Forms object paired with a native one: the one already paired, or a new
        /// one joined to the native object by its registered mediator.
        /// </summary>
        public static object GetOrCreateXf(object native, object context)
        {
            var owner = (native as INativeExternalObject)?.NativeInternalObject as IExternalObjectOwner;
            if (owner == null)
                return native;
            if (owner.XfExternalObject != null)
                return owner.XfExternalObject;
            var create = Find(NativeToXfTable, native.GetType());
            if (create == null)
                return WidgetUtilities.ToXFExternalObject(owner);
            var xf = create(context);
            Pair(xf, native);
            return xf;
        }

        /// <summary>The native object paired with a Xamarin.Forms one, created and joined if none is.</summary>
        public static object GetOrCreateNative(object xf, object context)
        {
            var concrete = ConcreteObjectOf(xf);
            if (concrete != null)
                return concrete;
            var create = Find(XFToNativeTable, xf.GetType());
            if (create == null)
                return null;
            var native = create(context);
            Pair(xf, native);
            return native;
        }

        static void Pair(object xf, object native)
        {
            var createMediator = Find(XfMediatorTable, native.GetType());
            if (createMediator != null)
                createMediator(native).SetSource(xf);
        }

        internal static object ConcreteObjectOf(object xf)
        {
            return (xf as Infragistics.XamarinForms.Controls.ElementBase)?.ConcreteObject
                ?? (xf as Infragistics.XamarinForms.Controls.ViewBase)?.ConcreteObject;
        }
    }

    /// <summary>Conversions between the engine objects and their wrappers on either side.</summary>
    public static class WidgetUtilities
    {
        /// <summary>The Xamarin.Forms wrapper of an engine object (created when it has none).</summary>
        public static object ToXFExternalObject(this object impl)
        {
            var owner = impl as IExternalObjectOwner;
            if (owner == null)
                return impl;
            if (owner.XfExternalObject != null)
                return owner.XfExternalObject;
            if (owner.NativeExternalObject != null && ExternalObjectFactory.Find(ExternalObjectFactory.NativeToXfTable, owner.NativeExternalObject.GetType()) != null)
                return ExternalObjectFactory.GetOrCreateXf(owner.NativeExternalObject, Android.App.Application.Context);
            var create = ExternalObjectFactory.Find(ExternalObjectFactory.InternalToXfTable, impl.GetType());
            return create == null ? null : create(impl);
        }

        /// <summary>The engine object behind a Xamarin.Forms wrapper or element.</summary>
        public static object FromXFExternalObject(this object xf)
        {
            var wrapper = xf as IXFWidgetExternalObject;
            if (wrapper != null)
                return wrapper.XFInternalObject;
            var native = FromXfToNativeObject(xf) as INativeExternalObject;
            return native != null ? native.NativeInternalObject : xf;
        }

        /// <summary>The native counterpart of a Xamarin.Forms object; plain values pass unchanged.</summary>
        public static object FromXfToNativeObject(this object xf)
        {
            if (xf == null)
                return null;
            var native = ExternalObjectFactory.GetOrCreateNative(xf, Android.App.Application.Context);
            if (native != null)
                return native;
            return xf is IXFWidgetExternalObject wrapper ? ToNative(wrapper.XFInternalObject) : xf;
        }

        /// <summary>The Xamarin.Forms counterpart of a native object; plain values pass unchanged.</summary>
        public static object FromNativeToXfObject(this object native)
        {
            return ExternalObjectFactory.GetOrCreateXf(native, Android.App.Application.Context);
        }

        static object ToNative(object impl)
        {
            var owner = impl as IExternalObjectOwner;
            if (owner == null)
                return impl;
            if (owner.NativeExternalObject != null)
                return owner.NativeExternalObject;
            var create = ExternalObjectFactory.Find(ExternalObjectFactory.InternalToNativeTable, impl.GetType());
            return create == null ? null : create(impl);
        }
    }

    /// <summary>Keeps the element tree in step when a child definition is replaced.</summary>
    public static class BindableBase
    {
        public static void SetParentFromXfChange(Element parent, object oldNative, Element newChild)
        {
            var oldImpl = (oldNative as INativeExternalObject)?.NativeInternalObject as IExternalObjectOwner;
            var oldChild = oldImpl?.XfExternalObject as Element;
            if (oldChild != null && oldChild != newChild && oldChild.Parent == parent)
                oldChild.Parent = null;
            if (newChild != null)
                newChild.Parent = parent;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class WidgetParseMethodAttribute : Attribute
    {
        public WidgetParseMethodAttribute(string methodName)
        {
            MethodName = methodName;
        }

        public string MethodName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetTreatAsCollectionAttributeAttribute : Attribute
    {
        public WidgetTreatAsCollectionAttributeAttribute(string itemTypeName)
        {
            ItemTypeName = itemTypeName;
        }

        public string ItemTypeName { get; }
    }
}

namespace Infragistics.Controls
{
    /// <summary>
    /// Registrations of the maker's shared visualization parts, run before the grid's own. The
    /// grid uses none of those parts here, so these hold no entries.
    /// </summary>
    public static class DVExternalObjectRegistration
    {
    }

    public static class DVXFExternalObjectRegistration
    {
    }

    public static class DVXfRendererExternalObjectRegistration
    {
    }
}

namespace Infragistics.Portable.Runtime
{
    /// <summary>An engine list: it knows the wrappers that stand for it on each side.</summary>
    public class ExternalObjectCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>, IExternalObjectOwner
    {
        public object XfExternalObject { get; set; }
        public object NativeExternalObject { get; set; }
    }
}
