/*
 * Emits the floating action button container shown over grids as a raw HTML string. Each optional
 * button is either a fixed anchor or an empty string, and the parts go in a fixed order inside a
 * fab-container div whose last anchor is the Options toggle. The caller's AddNewButton markup is
 * inserted exactly as given.
 */
using System.Web;
using System.Web.Mvc;

namespace CTMS.Helper.HtmlHelpers
{
    public static class GridButtonsFAB
    {
        public static HtmlString GridButtons(this HtmlHelper htmlHelper, string AddNewButton, bool HasExport, bool HasReload, bool WithExportAsync = false, bool allowPDFExport = false)
        {
            var reloadListButton = HasReload ?
                                    @"<a class='fab-buttons center-v-h reloadList' href='#' tooltip='Reload'><span class='fa fa-refresh'></span></a>"
                                    : "";

            // WithExportAsync only changes the anchor's class from export to exportUrl; the markup
            // is otherwise identical.
            var exportButton = HasExport ?
                                    WithExportAsync ? "<a class='fab-buttons center-v-h exportUrl' href='#' tooltip='Export'><span class='fa fa-download'></span></a>"
                                                                            : "<a class='fab-buttons center-v-h export' href='#' tooltip='Export'><span class='fa fa-download'></span></a>"
                                : "";

            // The PDF button needs all three flags, e.g. HasExport true with WithExportAsync false
            // hides it even when allowPDFExport is true.
            var exportPDFButton = HasExport && WithExportAsync && allowPDFExport ?
                                    "<a class='fab-buttons center-v-h exportPDFUrl' href='#' tooltip='Export PDF'><span class='fa fa-download'></span></a>"
                                : "";


            // Placeholders are listed in reverse, so buttons appear as reload, PDF export, export,
            // then add-new; any literal braces added to this template must be doubled for
            // string.Format.
            var content = string.Format(@"<div class='fab-container'>
                                                    {3}
                                                    {2}
                                                    {1}
                                                    {0}
                                                    <a class='fab-buttons' href='#' tooltip='Options'><span><span class='rotate'></span></span></a>
                                                </div>
                                ", AddNewButton, exportButton, exportPDFButton, reloadListButton);

            return new HtmlString(content);
        }

        public static HtmlString GridMerchantButtons(this HtmlHelper htmlHelper, string AddNewButton, bool HasExport, bool HasExportMDR, bool HasExportExceptional, bool HasReload)
        {
            // Same layout as GridButtons, but the reload button carries an inline grey background.
            var reloadListButton = HasReload ?
                                    @"<a class='fab-buttons center-v-h reloadList' style='background-color:#c0c0c0;' href='#' tooltip='Reload'><span class='fa fa-refresh'></span></a>"
                                    : "";

            // Export here always uses the exportUrl class; there is no export-class variant.
            var exportButton = HasExport ?
                                  "<a class='fab-buttons center-v-h exportUrl' href='#' tooltip='Export'><span class='fa fa-download'></span></a>"
                                : "";

            var exportMdrButton = HasExportMDR ?
                                 "<a class='fab-buttons center-v-h exportmdr' href='#' tooltip='Export MDR'><span class='fa fa-download'></span></a>"
                                : "";

            // Order is reload, MDR export, export, add-new, then the Options toggle.
            var content = string.Format(@"<div class='fab-container'>
                                                    {3}
                                                    {2}
                                                    {1}
                                                    {0}
                                                    <a class='fab-buttons' href='#' tooltip='Options'><span><span class='rotate'></span></span></a>
                                                </div>
                                ", AddNewButton, exportButton, exportMdrButton, reloadListButton);

            return new HtmlString(content);
        }
    }
}
