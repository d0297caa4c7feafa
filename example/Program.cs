/*
 * Runs each library once on sample data: it composes a QR payload and parses it back, calls the
 * lookup and merchant clients, decrypts a hex string, and builds select lists from an enum and
 * from lookups.
 */
using System;
using System.Collections.Generic;
using Common.Constants;
using Common.DbPropertyLayer;
using Common.Message.MerchantMessages;
using CommunicationHelper;
using CTMS.Helper.Extensions;
using CTMS.Helper.HtmlHelpers;
using RALVITRA.QRParser;

namespace Example
{
    /// <summary>
    /// One short use of each library. The service clients call the addresses in App.config, where
    /// the stand-in from stubs/ listens.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var qr = Parser.ComposeQRISO(new QRData(true)
            {
                MerchantAccountTahweelInfo = new MerchantAccountInformation { NetworkID = "TAHWEEL-NETWORK1", MerchantID = "123456789" },
                MerchantCategoryCode = "5411",
                TransactionCurrency = "818",
                TransactionAmount = "150.00",
                CountryCode = "EG",
                MerchantName = "BEST MERCHANT",
                MerchantCity = "CAIRO"
            });
            Console.WriteLine("QR payload: " + qr);
            // Prints the parsed fields so the round trip can be checked against the values set
            // above, together with the CRC the payload carries.
            var data = Parser.ComposeQrData(qr);
            Console.WriteLine("Parsed: " + data.MerchantName + ", " + data.MerchantCity + ", " + data.TransactionAmount
                              + " in " + data.TransactionCurrency + ", Tahweel merchant " + data.MerchantAccountTahweelInfo.MerchantID + ", CRC " + data.CRC);

            // LookupEntities declares no members, so the entity is given by casting its number.
            foreach (var lookup in LookupManagementHelper.Instance.GetLookup((LookupEntities)1, addFirstItem: true))
            {
                Console.WriteLine("Lookup: " + lookup.DisplayName + " = " + lookup.Value);
            }
            var merchants = MerchantManagementHelper.Instance.DoMerchantSearch(new SearchMerchantReq());
            // SendRequest returns null when the call fails or the service answers with an error,
            // and that case prints no reply.
            Console.WriteLine("Merchant search: " + (merchants == null ? "no reply" : "replied"));

            // Decrypts with RC4Key from App.config; a different key gives different text.
            Console.WriteLine("RC4: " + "BBF316E8D940AF0AD3".DecryptDataByRC4());
            // A view calls this as Html.GridButtons(...); the helper itself is not used.
            Console.WriteLine("Grid buttons:" + GridButtonsFAB.GridButtons(null, "", true, true));
            // Called on a single member, it lists every member of the enum, as the tests show for
            // DayOfWeek.
            foreach (var item in DayOfWeek.Monday.ToSelectList())
            {
                Console.WriteLine("Enum item: " + item.Text + " = " + item.Value);
            }
            var lookups = new List<Lookup> { new Lookup { DisplayName = "Amex", Value = "1" }, new Lookup { DisplayName = "Visa", Value = "2" } };
            // The lookup whose Value equals "2" comes back with Selected set.
            foreach (var item in DropDownListHelper.ConvertSelectList(lookups, "2"))
            {
                Console.WriteLine("Lookup item: " + item.Text + " = " + item.Value + (item.Selected ? " (selected)" : ""));
            }
        }
    }
}
