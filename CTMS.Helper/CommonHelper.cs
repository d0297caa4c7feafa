/*
 * Renders a partial view to an HTML string instead of the response. An empty view name falls back
 * to the current action's name, and a null model returns an empty string without rendering.
 */
using System.IO;
using System.Web.Mvc;

namespace CTMS.Helper
{
    public static class CommonHelper
    {
        public static string RenderViewToString(ControllerContext context, string viewName, object model)
        {
            if (string.IsNullOrEmpty(viewName))
            {
                viewName = context.RouteData.GetRequiredString("action");
            }

            if (model != null)
            {
                var viewData = new ViewDataDictionary(model);

                using (var sw = new StringWriter())
                {
                    ViewEngineResult viewResult = ViewEngines.Engines.FindPartialView(context, viewName);
                    // A fresh TempData dictionary is supplied, and the view writes into the
                    // StringWriter whose buffer becomes the result.
                    var viewContext = new ViewContext(context, viewResult.View, viewData,
                                                 new TempDataDictionary(), sw);
                    viewResult.View.Render(viewContext, sw);
                    return sw.GetStringBuilder().ToString();
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
