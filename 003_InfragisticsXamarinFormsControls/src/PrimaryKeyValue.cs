using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Grids
{
    /// <summary>
    /// Names a row by the values of its primary key fields. Equality and hashing come from the
    /// core key, so two keys with the same fields and values are one key.
    /// </summary>
    public class PrimaryKeyValue : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.PrimaryKeyValue _implementation;
        object IXFWidgetExternalObject.XFInternalObject { get { return this.Implementation; } }

        static PrimaryKeyValue()
        {
            DataGridXFExternalObjectRegistration.Init();
        }

        public PrimaryKeyValue(string[] key, object[] value)
            : this(new Infragistics.Controls.Grid.PrimaryKeyValue(key, value)) { }

        internal PrimaryKeyValue(Infragistics.Controls.Grid.PrimaryKeyValue impl)
        {
            _implementation = impl;
            _implementation.XfExternalObject = this;
        }

        internal Infragistics.Controls.Grid.PrimaryKeyValue Implementation
        {
            get { return _implementation; }
        }

        /// <summary>The names of the key fields.</summary>
        public string[] Key
        {
            get { return this.Implementation.Key; }
        }

        /// <summary>The row's values of the key fields, in the order of Key.</summary>
        public object[] Value
        {
            get { return this.Implementation.Value; }
        }

        public override bool Equals(object other)
        {
            return other is PrimaryKeyValue && ((PrimaryKeyValue)other).Implementation.Equals(this.Implementation);
        }

        public override int GetHashCode()
        {
            return this.Implementation.GetHashCode();
        }
    }
}
