/*
 * A class-only attribute stores the widget name passed to its constructor and exposes it through a
 * read-only Name.
 */
using System;

namespace TELRANIX
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetNameAttribute : Attribute
    {
        private string name;
        public WidgetNameAttribute(string WidgetName)
        {
            Name = WidgetName;
        }

        public string Name { get { return name; } private set { name = value; } }
    }
}
