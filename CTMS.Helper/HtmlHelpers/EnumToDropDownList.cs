/*
 * Builds a SelectList from every value declared by an enum type, taking the type from the
 * receiver.
 */
using System;
using System.Linq;
using System.Web.Mvc;

namespace CTMS.Helper.HtmlHelpers
{
    public static class EnumToDropDownList
    {
        public static SelectList ToSelectList<TEnum>(this TEnum obj)  where TEnum : struct, System.IComparable, System.IFormattable, System.IConvertible
        {
            // Each item shows the member name and carries its integer value, e.g. enum { Low = 1,
            // High = 5 } gives (Low, "1") and (High, "5"); Convert.ToInt32 throws for values
            // outside the int range.
            return new SelectList(items: Enum.GetValues(typeof(TEnum))
                                         .OfType<Enum>()
                                         .Select(x => new SelectListItem
                                         {
                                             Text = Enum.GetName(typeof(TEnum), x),
                                             Value = Convert.ToInt32(x).ToString()
                                         }),
                                  dataValueField: "Value",
                                        dataTextField: "Text");
        }
    }
}
