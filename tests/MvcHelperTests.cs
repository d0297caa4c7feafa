/*
 * Exercises the view helpers and extensions inside a hand-built MVC setting. The static
 * constructor registers one route and a view engine whose views print their own name and model,
 * and the nested context, request and response classes supply only what URL generation asks for.
 * Each test builds a fresh ControllerContext for the Merchant controller's Summary action, so
 * generated links and default view names come out predictably.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Routing;
using System.Web.Util;
using Common.DbPropertyLayer;
using CTMS.Helper;
using CTMS.Helper.Extensions;
using CTMS.Helper.HtmlHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The helpers as a view or controller calls them; the route, the view engine with its views
    /// and the HTTP context are the parts a web application would hold.
    /// </summary>
    public class MvcHelperTests
    {
        /// <summary>
        /// Runs once before the first test; the route table and view engines are global, so every
        /// test shares them.
        /// </summary>
        static MvcHelperTests()
        {
            // Under Mono, the first HTML encoding otherwise reads the web configuration, and
            // from then on appSettings come from there instead of the test's App.config.
            HttpEncoder.Current = new HttpEncoder();
            // With this route and the Merchant route values, ActionLinkFAB("Create") yields
            // /Merchant/Create, and an id of 5 appends /5.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
            // Clearing first leaves PartialViewEngine as the only engine, so any view name
            // resolves without files on disk.
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new PartialViewEngine());
        }

        /// <summary>
        /// Overrides only the members that routing and URL generation call; Items is backed by a
        /// Hashtable, so values stored during a call stay on this context.
        /// </summary>
        private class WebContext : HttpContextBase
        {
            private readonly Request _request = new Request();
            private readonly Response _response = new Response();
            private readonly Hashtable _items = new Hashtable();
            public override IDictionary Items { get { return _items; } }
            public override HttpRequestBase Request { get { return _request; } }
            public override HttpResponseBase Response { get { return _response; } }
        }

        private class Request : HttpRequestBase
        {
            /// <summary>
            /// A root application path gives generated URLs a leading / and no prefix.
            /// </summary>
            public override string ApplicationPath { get { return "/"; } }
            public override NameValueCollection ServerVariables { get { return new NameValueCollection(); } }
        }

        private class Response : HttpResponseBase
        {
            /// <summary>
            /// Returns the path unchanged, so URLs come out exactly as routing built them.
            /// </summary>
            public override string ApplyAppPathModifier(string virtualPath) { return virtualPath; }
        }

        /// <summary>
        /// ControllerContext requires a controller instance; this one has no actions.
        /// </summary>
        private class MerchantController : Controller { }

        private class PartialViewEngine : IViewEngine
        {
            /// <summary>
            /// Always finds a view, named after whatever was asked for.
            /// </summary>
            public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
            {
                return new ViewEngineResult(new PartialView(partialViewName), this);
            }

            public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
            {
                return FindPartialView(controllerContext, viewName, useCache);
            }

            public void ReleaseView(ControllerContext controllerContext, IView view) { }
        }

        private class PartialView : IView, IViewDataContainer
        {
            private readonly string _name;
            public PartialView(string name) { _name = name; }
            public ViewDataDictionary ViewData { get; set; }

            /// <summary>
            /// Writing name: model lets a test read back which view rendered and with what model,
            /// for example Details: 42.
            /// </summary>
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                writer.Write(_name + ": " + viewContext.ViewData.Model);
            }
        }

        /// <summary>
        /// The route values Merchant and Summary act as the current values: links that omit a
        /// controller get Merchant, and a null view name falls back to Summary.
        /// </summary>
        private static ControllerContext NewControllerContext()
        {
            var routeData = new RouteData();
            routeData.Values["controller"] = "Merchant";
            routeData.Values["action"] = "Summary";
            return new ControllerContext(new WebContext(), routeData, new MerchantController());
        }

        private static ViewContext NewViewContext()
        {
            var view = new PartialView("Index") { ViewData = new ViewDataDictionary() };
            // Unobtrusive mode makes AjaxHelper emit data-ajax-* attributes, which the Ajax test
            // looks for.
            return new ViewContext(NewControllerContext(), view, view.ViewData, new TempDataDictionary(), new StringWriter()) { UnobtrusiveJavaScriptEnabled = true };
        }

        private static HtmlHelper NewHtmlHelper()
        {
            var viewContext = NewViewContext();
            // PartialView implements IViewDataContainer, so the view itself supplies the view
            // data.
            return new HtmlHelper(viewContext, (IViewDataContainer)viewContext.View);
        }

        [Fact]
        public void RenderViewToStringRendersThePartialViewWithItsModel()
        {
            var context = NewControllerContext();

            Assert.Equal("Details: 42", CommonHelper.RenderViewToString(context, "Details", 42));
            // A null view name uses the route's action, Summary.
            Assert.Equal("Summary: 42", CommonHelper.RenderViewToString(context, null, 42));
            // A null model gives an empty string rather than "Details: ".
            Assert.Equal("", CommonHelper.RenderViewToString(context, "Details", null));
        }

        [Fact]
        public void HtmlActionLinkFABLinksToTheActionWithItsTooltip()
        {
            var html = NewHtmlHelper();

            Assert.Contains("href='/Merchant/Create' tooltip='Add'", html.ActionLinkFAB("Create").ToString());
            // The id route value becomes the /5 segment after the action.
            Assert.Contains("href='/Merchant/Edit/5' tooltip='Edit'", html.ActionLinkFAB("Edit", new { id = 5 }, "Edit").ToString());
            // The second string names the controller, overriding Merchant from the route.
            Assert.Contains("href='/Terminal/Create' tooltip='Add'", html.ActionLinkFAB("Create", "Terminal").ToString());
        }

        [Fact]
        public void AjaxActionLinkFABPutsTheLinkTextInAndKeepsTheOptionsAndAttributes()
        {
            var viewContext = NewViewContext();
            var ajax = new AjaxHelper(viewContext, (IViewDataContainer)viewContext.View);

            var link = ajax.ActionLinkFAB("Create", new { id = 5 }).ToString();

            Assert.Contains("href=\"/Merchant/Create/5\"", link);
            Assert.Contains("data-ajax-update=\"#UpdateWindow\"", link);
            Assert.Contains("onclick=\"openUpdateWindow();\"", link);
            // The anchor's content is the plus icon span.
            Assert.EndsWith("><span class='fa fa-plus'></span></a>", link);
        }

        [Fact]
        public void GridButtonsShowOnlyTheButtonsAsked()
        {
            var html = NewHtmlHelper();

            var all = html.GridButtons("<a>New</a>", true, true, true, true).ToString();
            Assert.Contains("<a>New</a>", all);
            Assert.Contains("exportUrl", all);
            Assert.Contains("exportPDFUrl", all);
            Assert.Contains("reloadList", all);

            // With the middle two flags false, neither exportPDFUrl nor reloadList appears.
            var plain = html.GridButtons("", true, false, false, true).ToString();
            Assert.Contains("center-v-h export'", plain);
            Assert.DoesNotContain("exportPDFUrl", plain);
            Assert.DoesNotContain("reloadList", plain);

            // The merchant variant renders exportmdr, and with these flags it renders reloadList
            // but not exportUrl.
            var merchant = html.GridMerchantButtons("", false, true, false, true).ToString();
            Assert.Contains("exportmdr", merchant);
            Assert.Contains("reloadList", merchant);
            Assert.DoesNotContain("exportUrl", merchant);
        }

        [Fact]
        public void DropDownListsCarryTheEnumMembersAndTheSelectedLookup()
        {
            var days = System.DayOfWeek.Monday.ToSelectList().ToList();
            // Every DayOfWeek member is listed, starting from Sunday with value 0, so Monday sits
            // at index 1 with Value "1".
            Assert.Equal(7, days.Count);
            Assert.Equal("Monday", days[1].Text);
            Assert.Equal("1", days[1].Value);

            var lookups = new List<Lookup> { new Lookup { DisplayName = "Amex", Value = "1" }, new Lookup { DisplayName = "Visa", Value = "2" } };
            // Only the item whose Value is "2" is selected.
            Assert.Equal(new[] { false, true }, DropDownListHelper.ConvertSelectList(lookups, "2").Select(i => i.Selected));
            // Without a selected value, no item is selected.
            Assert.DoesNotContain(DropDownListHelper.ConvertSelectList(lookups), i => i.Selected);
            Assert.Equal("Visa", DropDownListHelper.ConvertSelectList(lookups)[1].Text);
        }

        [Theory]
        [InlineData("True", true)]
        [InlineData(" fALSE ", false)]
        [InlineData("0", false)]
        [InlineData("yes", true)]
        [InlineData(null, false)]
        public void ToBooleanReadsTrueFalseAndZero(string text, bool expected)
        {
            // In these cases trimming and case are ignored, "0" reads false, a non-boolean word
            // such as "yes" reads true, and null reads false.
            Assert.Equal(expected, text.ToBoolean());
        }

        [Fact]
        public void DecryptDataByRC4DecryptsHexWithTheConfiguredKey()
        {
            // The key is RC4Key from the test's App.config, which the HttpEncoder set in the
            // static constructor keeps in force.
            Assert.Equal("Plaintext", "BBF316E8D940AF0AD3".DecryptDataByRC4());
            // One character is half a byte, so no bytes are decoded.
            Assert.Equal("", " ".DecryptDataByRC4());
        }
    }
}
