// Stand-in for the maker's runtime attribute that marks a member to leave out of script bindings.
using System;

namespace Infragistics.Portable.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class JSIgnoreAttribute : Attribute
    {
    }
}
