/*
 * Builds Ajax action links whose visible content is raw HTML, such as a Font Awesome plus icon,
 * instead of encoded text. The two shorter overloads take the controller from the current route
 * and delegate to the full overload, which does the rendering.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;


namespace CTMS.Helper.HtmlHelpers
{
    public static class AjaxExtensions
    {
        public static MvcHtmlString ActionLinkFAB(this AjaxHelper ajaxHelper, string actionName, object routeValues)
        {
            var controller = ajaxHelper.ViewContext.RouteData.GetRequiredString("controller");
            const string linkText = "<span class='fa fa-plus'></span>";
            // Defaults: the response replaces the contents of the element with id UpdateWindow,
            // and a click also runs openUpdateWindow() in the page.
            return ajaxHelper.ActionLinkFAB(linkText, actionName, controller, routeValues, new AjaxOptions { InsertionMode = InsertionMode.Replace, UpdateTargetId = "UpdateWindow" }, new { title = "Add", @class = "fab-buttons center-v-h", onclick = "openUpdateWindow();" });
        }

        public static MvcHtmlString ActionLinkFAB(this AjaxHelper ajaxHelper, string linkText, string actionName, object routeValues, AjaxOptions ajaxOptions, object htmlAttributes)
        {
            var controller = ajaxHelper.ViewContext.RouteData.GetRequiredString("controller");
            return ajaxHelper.ActionLinkFAB(linkText, actionName, controller, routeValues, ajaxOptions, htmlAttributes);
        }

        public static MvcHtmlString ActionLinkFAB(this AjaxHelper ajaxHelper, string linkText, string actionName, string controllerName, object routeValues, AjaxOptions ajaxOptions, object htmlAttributes)
        {
            var tempGuid = Guid.NewGuid().ToString();
            // ActionLink HTML-encodes its text, so a GUID placeholder is rendered first and then
            // swapped for the unencoded linkText in the output string.
            var tempResult = ajaxHelper.ActionLink(tempGuid, actionName, controllerName, routeValues, ajaxOptions, htmlAttributes);
            return MvcHtmlString.Create(tempResult.ToString().Replace(tempGuid, linkText));
        }
    }
}
