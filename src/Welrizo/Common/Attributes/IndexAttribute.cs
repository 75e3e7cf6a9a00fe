/*
 * Tags a field with a fixed integer index, which GetIndexAttribute reads back from enum members.
 */
using System;

namespace Welrizo.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}
