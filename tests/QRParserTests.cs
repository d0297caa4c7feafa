/*
 * Checks the QR payload parser in both directions: ComposeQRISO turns a QRData into a payload
 * string, and ComposeQrData reads one back into a QRData. Sample builds one fully populated QRData
 * that most tests reuse. Some tests round-trip it; others null one property by reflection to see
 * which fields are required with and without validation. Damaged payloads must fail with an
 * Exception whose message is exactly "InvalidQR". A missing field must fail with the field name
 * followed by " Required".
 */
using System;
using RALVITRA.QRParser;
using Xunit;

namespace Tests
{
    public class QRParserTests
    {
        /// <summary>
        /// Returns a new instance on each call, so a test that nulls a field cannot affect another
        /// test. The alternate-language strings are non-ASCII text, which must survive composing
        /// and parsing unchanged.
        /// </summary>
        private static QRData Sample()
        {
            return new QRData(true)
            {
                MVisaAccountInformation = new MVisaAccountInformation { PAN = "4111111111111111" },
                MerchantAccountTahweelInfo = new MerchantAccountInformation { NetworkID = "TAHWEEL-NETWORK1", MerchantID = "123456789" },
                MerchantAccountPaySkyInfo = new MerchantAccountInformation { NetworkID = "PAYSKY-NETWORK-1", MerchantID = "MERCHANT0001" },
                MerchantCategoryCode = "5411",
                TransactionCurrency = "818",
                TransactionAmount = "150.00",
                TipOrConvenienceIndicator = "02",
                ValueOfConvenienceFeeFixed = "1.50",
                ValueOfConvenienceFeePercentage = "2.5",
                CountryCode = "EG",
                MerchantName = "BEST MERCHANT",
                MerchantCity = "SHARM EL SHEIKH",
                PostalCode = "46619",
                AdditionalDataFieldTemplate = new AdditionalDataFieldTemplate { BillNumber = "INV-001", PromptMobileNumber = true },
                MerchantInformationLanguageTemplate = new MerchantInformationLanguageTemplate
                {
                    LanguagePreference = "AR",
                    MerchantNameAlternateLanguage = "متجر",
                    MerchantCityAlternateLanguage = "القاهرة"
                }
            };
        }

        [Fact]
        public void ComposedPayloadParsesBackToEveryField()
        {
            // Uses the default for the second argument of ComposeQRISO; later tests pass it
            // explicitly as true or false.
            var qr = Parser.ComposeQRISO(Sample());

            var data = Parser.ComposeQrData(qr);

            // Sample sets neither of these two fields, yet the parsed payload is expected to carry
            // "01" and "11".
            Assert.Equal("01", data.PayloadFormatIndicator);
            Assert.Equal("11", data.PointOfInitiationMethod);
            Assert.Equal("4111111111111111", data.MVisaAccountInformation.PAN);
            Assert.Equal("TAHWEEL-NETWORK1", data.MerchantAccountTahweelInfo.NetworkID);
            Assert.Equal("123456789", data.MerchantAccountTahweelInfo.MerchantID);
            Assert.Equal("PAYSKY-NETWORK-1", data.MerchantAccountPaySkyInfo.NetworkID);
            Assert.Equal("MERCHANT0001", data.MerchantAccountPaySkyInfo.MerchantID);
            Assert.Equal("5411", data.MerchantCategoryCode);
            Assert.Equal("818", data.TransactionCurrency);
            Assert.Equal("150.00", data.TransactionAmount);
            Assert.Equal("02", data.TipOrConvenienceIndicator);
            Assert.Equal("1.50", data.ValueOfConvenienceFeeFixed);
            Assert.Equal("2.5", data.ValueOfConvenienceFeePercentage);
            Assert.Equal("EG", data.CountryCode);
            Assert.Equal("BEST MERCHANT", data.MerchantName);
            Assert.Equal("SHARM EL SHEIKH", data.MerchantCity);
            Assert.Equal("46619", data.PostalCode);
            Assert.Equal("INV-001", data.AdditionalDataFieldTemplate.BillNumber);
            // Sample sets PromptMobileNumber rather than MobileNumber, and the parsed template is
            // expected to carry "***" in MobileNumber for that flag.
            Assert.Equal("***", data.AdditionalDataFieldTemplate.MobileNumber);
            Assert.Equal("AR", data.MerchantInformationLanguageTemplate.LanguagePreference);
            Assert.Equal("متجر", data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage);
            Assert.Equal("القاهرة", data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage);
            // The CRC is expected to be the last four characters of the composed payload, so the
            // parsed value is compared with those characters rather than with a fixed checksum.
            Assert.Equal(qr.Substring(qr.Length - 4), data.CRC);
        }

        /// <summary>
        /// A fixed payload that was not produced by this parser; the first damaged payload below
        /// differs from it in one letter of the merchant name.
        /// </summary>
        private const string EmvSample = "00020101021229300012D156000000000510A93FO3230Q31280012D15600000001030812345678520441115802CN5914BEST TRANSPORT6007BEIJING64200002ZH0104最佳运输0202北京540523.7253031565502016233030412340603***0708A60086670902ME91320016A0112233449988770708123456786304A13A";

        [Fact]
        public void KnownPayloadParses()
        {
            var data = Parser.ComposeQrData(EmvSample);

            Assert.Equal("BEST TRANSPORT", data.MerchantName);
            Assert.Equal("BEIJING", data.MerchantCity);
            Assert.Equal("156", data.TransactionCurrency);
            Assert.Equal("23.72", data.TransactionAmount);
            Assert.Equal("ZH", data.MerchantInformationLanguageTemplate.LanguagePreference);
            Assert.Equal("最佳运输", data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage);
        }

        /// <summary>
        /// Each payload must be rejected for a different reason. The first keeps EmvSample's
        /// trailing 6304A13A but changes one letter of the merchant name. The second ends without
        /// any 6304 segment. The third has letters where the other payloads have two digits after
        /// 59.
        /// </summary>
        [Theory]
        [InlineData("00020101021229300012D156000000000510A93FO3230Q31280012D15600000001030812345678520441115802CN5914BEST TRANSPORX6007BEIJING64200002ZH0104最佳运输0202北京540523.7253031565502016233030412340603***0708A60086670902ME91320016A0112233449988770708123456786304A13A")]
        [InlineData("0002010102115802CN5914BEST TRANSPORT6007BEIJING")]
        [InlineData("0002010102115802CN59XYBEST TRANSPORT6304A13A")]
        public void DamagedPayloadThrowsInvalidQR(string payload)
        {
            // Assert.Throws demands exactly the type Exception, so a thrown subclass would fail
            // the test.
            var error = Assert.Throws<Exception>(() => Parser.ComposeQrData(payload));
            Assert.Equal("InvalidQR", error.Message);
        }

        [Theory]
        [InlineData("PayloadFormatIndicator")]
        [InlineData("TransactionCurrency")]
        [InlineData("CountryCode")]
        public void ComposeRequiresFormatCurrencyAndCountry(string field)
        {
            var data = Sample();
            // The InlineData strings must match QRData property names exactly; otherwise
            // GetProperty returns null and the test fails with a NullReferenceException instead.
            typeof(QRData).GetProperty(field).SetValue(data, null);

            // Passing false turns validation off, yet these three fields are still rejected,
            // unlike the merchant fields in the next test.
            var error = Assert.Throws<Exception>(() => Parser.ComposeQRISO(data, false));
            Assert.Equal(field + " Required", error.Message);
        }

        [Theory]
        [InlineData("MerchantCategoryCode")]
        [InlineData("MerchantName")]
        [InlineData("MerchantCity")]
        public void MerchantFieldsAreRequiredOnlyWhenValidated(string field)
        {
            var data = Sample();
            typeof(QRData).GetProperty(field).SetValue(data, null);

            // With validation off, the payload composes and parses back without the nulled field;
            // the currency and country checks show the rest of the payload is intact.
            var parsed = Parser.ComposeQrData(Parser.ComposeQRISO(data, false));
            Assert.Equal("818", parsed.TransactionCurrency);
            Assert.Equal("EG", parsed.CountryCode);
            var error = Assert.Throws<Exception>(() => Parser.ComposeQRISO(data, true));
            Assert.Equal(field + " Required", error.Message);
        }

        [Fact]
        public void TahweelBlockNeedsNetworkIdAndMerchantIdOnlyWhenValidated()
        {
            var data = Sample();
            data.MerchantAccountTahweelInfo.MerchantID = null;
            // Only the validating call rejects a missing MerchantID. The message names the block
            // MerchantAccountTahweelInformation, not the property MerchantAccountTahweelInfo.
            Assert.Equal("MerchantAccountTahweelInformation.MerchantID Required", Assert.Throws<Exception>(() => Parser.ComposeQRISO(data, true)).Message);
            var parsed = Parser.ComposeQrData(Parser.ComposeQRISO(data, false));
            Assert.Equal("TAHWEEL-NETWORK1", parsed.MerchantAccountTahweelInfo.NetworkID);
            Assert.Equal("5411", parsed.MerchantCategoryCode);

            // A missing NetworkID is rejected even without validation, so this step must follow
            // the MerchantID checks, which need NetworkID to be set.
            data.MerchantAccountTahweelInfo.NetworkID = null;

            var error = Assert.Throws<Exception>(() => Parser.ComposeQRISO(data, false));
            Assert.Equal("MerchantAccountTahweelInformation.NetworkID Required", error.Message);
        }

        [Fact]
        public void TemplateItemEncodesTheSameTextEachTime()
        {
            var template = Parser.ComposeAdditionalDataFieldTemplate(new AdditionalDataFieldTemplate { BillNumber = "INV-001" });

            // Called twice to show that ToString gives the same text each time. In the expected
            // text, 07 is the length of INV-001 and 11 is the length of 0107INV-001.
            Assert.Equal("62110107INV-001", template.ToString());
            Assert.Equal("62110107INV-001", template.ToString());
            // Parsing the text and re-encoding its first item must give back the same string.
            Assert.Equal("62110107INV-001", Parser.ParseISO("62110107INV-001")[0].ToString());
        }
    }
}
