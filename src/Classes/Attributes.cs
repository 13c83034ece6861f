using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Classes.Attributes
{
    /// <summary>
    /// Position of a report column; columns with no order go after the ordered ones.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OrderAttribute : Attribute
    {
        public int Order { get; private set; }

        public OrderAttribute(int order)
        {
            Order = order;
        }
    }

    public static class PropertyInfoExtensions
    {
        /// <summary>
        /// Properties without an OrderAttribute get int.MaxValue, so an ascending sort puts them
        /// after every ordered column.
        /// </summary>
        public static int GetOrder(this PropertyInfo property)
        {
            var order = property.GetCustomAttributes(typeof(OrderAttribute), true).Cast<OrderAttribute>().FirstOrDefault();
            return order == null ? int.MaxValue : order.Order;
        }

        /// <summary>
        /// Falls back to the property name, so a column with no Description still gets a header.
        /// </summary>
        public static string GetDescription(this PropertyInfo property)
        {
            var description = property.GetCustomAttributes(typeof(DescriptionAttribute), true).Cast<DescriptionAttribute>().FirstOrDefault();
            return description == null ? property.Name : description.Description;
        }
    }
}
