/*
 * Produces a non-Ajax floating add button: a plain link to a URL generated for the given action.
 * The shorter overloads take the controller from the current route and pass it on, so every call
 * ends in the overload that builds the anchor.
 */
using System.Web;
using System.Web.Mvc;

namespace CTMS.Helper.HtmlHelpers
{
    public static class HTMLExtensions
    {
        public static HtmlString ActionLinkFAB(this HtmlHelper htmlHelper, string actionName)
        {
            var controller = htmlHelper.ViewContext.RouteData.GetRequiredString("controller");
            // A string controller binds to the controller parameter rather than routeValues,
            // because string-to-string is the better conversion.
            return ActionLinkFAB(htmlHelper, actionName, controller);
        }

        public static HtmlString ActionLinkFAB(this HtmlHelper htmlHelper, string actionName, object routeValues = null, string linkTooltip = "Add")
        {
            var controller = htmlHelper.ViewContext.RouteData.GetRequiredString("controller");
            return ActionLinkFAB(htmlHelper, actionName, controller, routeValues, linkTooltip);
        }

        public static HtmlString ActionLinkFAB(this HtmlHelper htmlHelper, string actionName, string controller, object routeValues = null, string linkTooltip = "Add")
        {
            var url = new UrlHelper(htmlHelper.ViewContext.RequestContext);
            // The href comes from routing; linkTooltip fills the tooltip attribute and defaults to
            // Add.
            var targetUrl = url.Action(actionName, controller, routeValues);

            var content = string.Format(@"
                                    <a class='fab-buttons center-v-h' href='{0}' tooltip='{1}'><span class='fa fa-plus'></span></a>
                                ", targetUrl, linkTooltip);

            return new HtmlString(content);
        }
    }
}
