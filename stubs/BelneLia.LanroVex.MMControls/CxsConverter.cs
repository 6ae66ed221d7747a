// Stand-in for the host program: turns what a read of the data tree returns into plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace BelneLia.AspenCxs
{
    /// <summary>
    /// A read returns a list (or a single value); each conversion takes its first item and gives
    /// null where there is nothing.
    /// </summary>
    public static class CxsConverter
    {
        internal static object First(object value)
        {
            if (value is string || !(value is IEnumerable list))
            {
                return value;
            }
            foreach (object item in list)
            {
                return item;
            }
            return null;
        }

        public static string ValueToString(object value)
        {
            object first = First(value);
            return first == null ? null : Convert.ToString(first, CultureInfo.InvariantCulture);
        }

        public static double? ValueToDouble(object value)
        {
            object first = First(value);
            if (first is string text)
            {
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsed) ? parsed : (double?)null;
            }
            return first is IConvertible number ? Convert.ToDouble(number, CultureInfo.InvariantCulture) : (double?)null;
        }

        public static int? ValueToInt32(object value)
        {
            double? number = ValueToDouble(value);
            return number.HasValue ? Convert.ToInt32(number.Value) : (int?)null;
        }

        /// <summary>
        /// true/false in any case, else a number that is not zero.
        /// </summary>
        public static bool? ValueToBoolean(object value)
        {
            object first = First(value);
            if (first is bool flag || (first is string text && bool.TryParse(text, out flag)))
            {
                return flag;
            }
            double? number = ValueToDouble(first);
            return number.HasValue ? number.Value != 0 : (bool?)null;
        }

        public static string[] ValueToStringArray(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is string || !(value is IEnumerable list))
            {
                return new[] { ValueToString(value) };
            }
            return list.Cast<object>().Select(item => Convert.ToString(item, CultureInfo.InvariantCulture)).ToArray();
        }

        public static Collection<string> ValueToStringCollection(object value)
        {
            string[] items = ValueToStringArray(value);
            return items == null ? null : new Collection<string>(items.ToList());
        }
    }

    /// <summary>
    /// The conversion called on what a read returns.
    /// </summary>
    public static class CxsConverterExtensions
    {
        public static bool? ValueToBoolean(this IEnumerable<object> value)
        {
            return CxsConverter.ValueToBoolean(value);
        }
    }
}
