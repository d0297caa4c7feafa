/*
 * Turns Lookup rows into MVC select list items, with DisplayName as the text and Value as the
 * value.
 */
using Common.DbPropertyLayer;
using System.Collections.Generic;
using System.Web.Mvc;

namespace CTMS.Helper.HtmlHelpers
{
    public class DropDownListHelper
    {
        public static List<SelectListItem> ConvertSelectList(List<Lookup> listLookup, string selectedValue = null)
        {
            if (!string.IsNullOrWhiteSpace(selectedValue))
            {
                // Matching is exact and case-sensitive; every item whose Value matches is marked
                // selected, and a blank selectedValue marks none.
                return listLookup.ConvertAll(x => new SelectListItem { Text = x.DisplayName, Value = x.Value, Selected = x.Value == selectedValue });
            }

            return listLookup.ConvertAll(x => new SelectListItem { Text = x.DisplayName, Value = x.Value });
        }
    }
}
