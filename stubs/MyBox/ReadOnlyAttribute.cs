// Stands in for the MyBox Unity extension package: the inspector attribute the game puts on a field (no inspector here, so it only marks).
using System;

namespace MyBox
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ReadOnlyAttribute : Attribute
    {
    }
}
