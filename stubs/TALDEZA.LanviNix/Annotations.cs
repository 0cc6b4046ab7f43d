// Stand-in for the designer application's code annotations: marks a method that raises
// PropertyChanged; it carries no behaviour.
using System;

namespace TALDEZA.LanviNix.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
