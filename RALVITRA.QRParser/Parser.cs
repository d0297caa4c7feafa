/*
 * Converts between a flat text payload of ID-length-value items and a QRData object, in both
 * directions. ParseISO splits the text into items and recurses one level into the templates that
 * HasSubFields names. ComposeQrData maps those items onto QRData by ID, then checks the trailing
 * four characters against CRCCCITT.CalcCRC16 over the rest of the text. ComposeQRISO goes the
 * other way: it validates required properties and builds items in a fixed ID order, using the
 * Compose* helpers for templates. It then appends an empty field 63 and the checksum of everything
 * before it. Both directions share the field-ID assignments and the rule that the checksum covers
 * all text except its own last four characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
namespace RALVITRA.QRParser
{
    /// <summary>
    /// Holds no state besides the constant below, so its methods need no setup or call order.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// Written into a blank additional-data field whose matching Prompt flag is set, so that
        /// field is still emitted; see ComposeAdditionalDataFieldTemplate.
        /// </summary>
        const string promptIndicator = "***";
        /// <summary>
        /// Parses inputQR, fills a QRData, and throws "InvalidQR" when field 63 is missing or
        /// differs from the checksum recomputed over the payload. Lookups use FirstOrDefault, so
        /// with duplicate IDs the first occurrence wins, and unknown IDs are ignored. Values are
        /// copied as text, with no length or format checks.
        /// </summary>
        public static QRData ComposeQrData(string inputQR)
        {
            var qrData= new QRData();


            // Null here means ParseISO met malformed or null text; the mapping block is then
            // skipped, CRC stays empty and the check below throws.
            var ilvList = ParseISO(inputQR);
            if (ilvList!=null && ilvList.Count>0)
            {
                var field = ilvList.FirstOrDefault(f => f.ID == "00");
                if (field != null) { qrData.PayloadFormatIndicator = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "01");
                if (field != null) { qrData.PointOfInitiationMethod = field.Value; }
                //FIELD ID 02
                field = ilvList.FirstOrDefault(f => f.ID == "02");
                // Field 02 is not listed in HasSubFields, so its whole value becomes the PAN.
                if (field != null) {
                    qrData.MVisaAccountInformation = new MVisaAccountInformation()
                    {
                        PAN= field.Value
                    };
                }
                //FIELD ID 26
                field = ilvList.FirstOrDefault(f => f.ID == "26");
                // Reused for every template below; each lookup overwrites it.
                ILVItem subField = null;
                // A template whose inner parse failed has null SubItems and is skipped entirely,
                // leaving the property null rather than an empty object. Subfields 00 and 01
                // become NetworkID and MerchantID.
                if (field!=null && field.SubItems!=null) {
                    qrData.MerchantAccountTahweelInfo = new MerchantAccountInformation();
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "00");
                    if (subField != null) { qrData.MerchantAccountTahweelInfo.NetworkID= subField.Value; }
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "01");
                    if (subField != null) { qrData.MerchantAccountTahweelInfo.MerchantID = subField.Value; }
                }
                //FIELD ID 29
                field = ilvList.FirstOrDefault(f => f.ID == "29");
                // Same mapping as template 26, into its own MerchantAccountInformation instance.
                if (field != null && field.SubItems != null)
                {
                    qrData.MerchantAccountPaySkyInfo = new MerchantAccountInformation();
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "00");
                    if (subField != null) { qrData.MerchantAccountPaySkyInfo.NetworkID = subField.Value; }
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "01");
                    if (subField != null) { qrData.MerchantAccountPaySkyInfo.MerchantID = subField.Value; }
                }
                //END OF FIELD ID 29

                field = ilvList.FirstOrDefault(f => f.ID == "52");
                if (field != null) { qrData.MerchantCategoryCode = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "53");
                if (field != null) { qrData.TransactionCurrency = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "54");
                // Amount and fee values stay as text; nothing here parses them as numbers.
                if (field != null) { qrData.TransactionAmount = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "55");
                if (field != null) { qrData.TipOrConvenienceIndicator = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "56");
                if (field != null) { qrData.ValueOfConvenienceFeeFixed = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "57");
                if (field != null) { qrData.ValueOfConvenienceFeePercentage = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "58");
                if (field != null) { qrData.CountryCode = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "59");
                if (field != null) { qrData.MerchantName = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "60");
                if (field != null) { qrData.MerchantCity = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "61");
                if (field != null) { qrData.PostalCode = field.Value; }
                field = ilvList.FirstOrDefault(f => f.ID == "62");
                // The list overload further down turns subfields 01 to 08 into the additional-data
                // properties.
                if (field !=null && field.SubItems!=null) {
                    qrData.AdditionalDataFieldTemplate = ComposeAdditionalDataFieldTemplate(field.SubItems );           
                }

                //FIELD ID 64
                field = ilvList.FirstOrDefault(f => f.ID == "64");
                if (field != null && field.SubItems != null)
                {
                    // Subfields 00, 01 and 02 map to language preference, alternate name and
                    // alternate city; other subfield IDs are dropped.
                    qrData.MerchantInformationLanguageTemplate = new MerchantInformationLanguageTemplate();
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "00");
                    if (subField != null) { qrData.MerchantInformationLanguageTemplate.LanguagePreference = subField.Value; }
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "01");
                    if (subField != null) { qrData.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage = subField.Value; }
                    subField = field.SubItems.FirstOrDefault(f => f.ID == "02");
                    if (subField != null) { qrData.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage = subField.Value; }
                }
                //END OF FIELD ID 64

                field = ilvList.FirstOrDefault(f => f.ID == "63");
                // Read last, but position here does not matter, since every lookup scans the whole
                // list.
                if (field != null) { qrData.CRC = field.Value; }
            }
            // A blank CRC covers both a failed parse and a payload without field 63. This check
            // runs before inputQR.Length is read, so a null input also ends here.
            if(string.IsNullOrWhiteSpace(qrData.CRC)) { throw new Exception("InvalidQR"); }
            //vierify that crc matches
            var checkSum = "6304";
            var trimTo=  inputQR.Length - checkSum.Length;
            // The hashed span keeps everything except the last four characters, so field 63's ID
            // and length prefix are included and only its value is dropped. Example: for a
            // 120-character payload, characters 0 to 115 are hashed. This matches only when field
            // 63 is the final item, as ComposeQRISO writes it.
            var calculatedCRC = CRCCCITT.CalcCRC16(inputQR.Substring(0, trimTo));
            // Ordinal string comparison, so the value read must match CalcCRC16's output character
            // for character, including case.
            if (qrData.CRC != calculatedCRC)
            {
                throw new Exception("InvalidQR");
            }
            return qrData;
        }

        /// <summary>
        /// Splits text into items, each a two-character ID, a two-digit decimal length and that
        /// many value characters. It recurses with depth + 1 into IDs accepted by HasSubFields. Any
        /// exception from Substring or Convert.ToInt32, such as a length running past the end or a
        /// non-numeric length, makes the whole call return null instead of a partial list; a null
        /// input does the same.
        /// </summary>
        public static List<ILVItem> ParseISO(string inputQR, int depth = 0)
        {
            try
            {
                // The top level is depth 0 and templates are depth 1. A template ID met inside a
                // template would recurse at depth 2 and get null SubItems, so nesting stops after
                // one level.
                if (depth >= 2) { return null; }
                // assuming input is valid.

                var ret = new List<ILVItem>();

                ILVItem qrItem = null;

                // idx is the read position. len is 0 only on entry, so the first pass needs just a
                // non-empty string.
                int idx = 0, len = 0;

                // After each item len is 2, so another item starts only while more than two
                // characters remain. Example: "0002AB5903XYZ" (13 characters) yields (00, 2, "AB")
                // with idx 6. Since 8 < 13, it then yields (59, 3, "XYZ") with idx 13, and 15 < 13
                // ends the loop. An empty string returns an empty list.
                while (idx + len < inputQR.Length)
                {
                    qrItem = new ILVItem();
                    len = 2;
                    qrItem.ID = inputQR.Substring(idx, len);
                    idx += len;
                    // Two digits cap a value at 99 characters. Convert.ToInt32 also accepts a
                    // sign, as in "-1"; a negative length then fails in Substring and is caught.
                    qrItem.Length = Convert.ToInt32(inputQR.Substring(idx, len));
                    idx += len;

                    len = qrItem.Length;
                    qrItem.Value = inputQR.Substring(idx, len);

                    // The raw Value stays on the item even when SubItems is filled, so callers can
                    // use either form.
                    if (HasSubFields(qrItem.ID))
                    {
                        qrItem.SubItems = ParseISO(qrItem.Value, depth + 1);
                    }

                    // Skips the whole value, which for a template already contains its subfields.
                    idx += len;
                    ret.Add(qrItem);
                    // Resets len so the loop test checks for room for the next ID.
                    len = 2;
                }

                return ret;
            }
            catch
            {
            }

            // Reached only through the catch, signalling malformed text to the caller.
            return null;
        }

        /// <summary>
        /// Builds the payload text from data and returns it with the checksum appended.
        /// PayloadFormatIndicator, TransactionCurrency and CountryCode are always required.
        /// MerchantCategoryCode, MerchantName, MerchantCity and field 26's MerchantID are required
        /// only when validateMerchant is true. Checks run in output order, so the first missing
        /// value is the one named in the exception; a null data throws at the first check.
        /// </summary>
        public static string ComposeQRISO(QRData data, bool validateMerchant = true)
        {
            var str = string.Empty;

            var ilvList = new List<ILVItem>();

            if (string.IsNullOrWhiteSpace(data.PayloadFormatIndicator))
            {
                throw new Exception("PayloadFormatIndicator Required");
            }

            // Fixed-width fields set Length to the same number they pass to PadRightExact.
            ILVItem ilv = new ILVItem()
            {
                ID = "00",
                Length = 2,
                Value = data.PayloadFormatIndicator.PadRightExact(2)
            };
            ilvList.Add(ilv);

            // Optional fields that are blank are left out entirely rather than emitted empty.
            if (!string.IsNullOrWhiteSpace(data.PointOfInitiationMethod))
            {
                ilv = new ILVItem()
                {
                    ID = "01",
                    Length = 2,
                    Value = data.PointOfInitiationMethod.PadRightExact(2)
                };
                ilvList.Add(ilv);
            }

            // Templates are added in ID order 02, 26, 29, each only when its object is set; only
            // the field 26 builder receives validateMerchant.
            if (data.MVisaAccountInformation != null)
            {
                ilv = ComposeMerchantMVisaInformation(data);
                ilvList.Add(ilv);
            }

            if (data.MerchantAccountTahweelInfo != null)
            {
                ilv = ComposeMerchantAccountTahweelInformation(data, validateMerchant);
                ilvList.Add(ilv);
            }
            if (data.MerchantAccountPaySkyInfo != null)
            {
                ilv = ComposeMerchantAccountPaySkyInformation(data);
                ilvList.Add(ilv);
            }
            
            if (validateMerchant && string.IsNullOrWhiteSpace(data.MerchantCategoryCode))
            {
                throw new Exception("MerchantCategoryCode Required");
            }

            // Always emitted. With validateMerchant false and no code, an empty string goes
            // through PadRightExact(4).
            ilv = new ILVItem()
            {
                ID = "52",
                Length = 4,
                Value = (data.MerchantCategoryCode ?? string.Empty).PadRightExact(4)
            };
            ilvList.Add(ilv);

            if (string.IsNullOrWhiteSpace(data.TransactionCurrency))
            {
                throw new Exception("TransactionCurrency Required");
            }

            ilv = new ILVItem()
            {
                ID = "53",
                Length = 3,
                Value = data.TransactionCurrency.PadRightExact(3)
            };
            ilvList.Add(ilv);


            // Variable-length fields use their actual length up to a cap, here 13. Example:
            // "150.00" gives Length 6 and the value unchanged, while a 15-character amount gets
            // Length 13 and is passed through PadRightExact(13).
            if (!string.IsNullOrWhiteSpace(data.TransactionAmount))
            {
                ilv = new ILVItem()
                {
                    ID = "54",
                };

                if (data.TransactionAmount.Length > 13)
                {
                    ilv.Length = 13;
                    ilv.Value = data.TransactionAmount.PadRightExact(13);
                }
                else
                {
                    ilv.Length = data.TransactionAmount.Length;
                    ilv.Value = data.TransactionAmount;
                }
                ilvList.Add(ilv);
            }
            if (!string.IsNullOrWhiteSpace(data.TipOrConvenienceIndicator))
            {
                ilv = new ILVItem()
                {
                    ID = "55",
                    Length = 2,
                    Value = data.TipOrConvenienceIndicator.PadRightExact(2)
                };
                ilvList.Add(ilv);
            }

                    

            // Same capping rule as the amount, with cap 13.
            if (!string.IsNullOrWhiteSpace(data.ValueOfConvenienceFeeFixed))
            {
                ilv = new ILVItem()
                {
                    ID = "56",
                };

                if (data.ValueOfConvenienceFeeFixed.Length > 13)
                {
                    ilv.Length = 13;
                    ilv.Value = data.ValueOfConvenienceFeeFixed.PadRightExact(13);
                }
                else
                {
                    ilv.Length = data.ValueOfConvenienceFeeFixed.Length;
                    ilv.Value = data.ValueOfConvenienceFeeFixed;
                }
                ilvList.Add(ilv);
            }


            if (!string.IsNullOrWhiteSpace(data.ValueOfConvenienceFeePercentage))
            {
                ilv = new ILVItem()
                {
                    ID = "57",
                };


                // Same capping rule, with cap 5 for the percentage.
                if (data.ValueOfConvenienceFeePercentage.Length>5)
                {
                    ilv.Length = 5;
                    ilv.Value = data.ValueOfConvenienceFeePercentage.PadRightExact(5);
                }
                else
                {
                    ilv.Length = data.ValueOfConvenienceFeePercentage.Length;
                    ilv.Value = data.ValueOfConvenienceFeePercentage;
                }
                                
                ilvList.Add(ilv);
            }

            // Required whatever validateMerchant is.
            if (string.IsNullOrWhiteSpace(data.CountryCode))
            {
                throw new Exception("CountryCode Required");
            }

            ilv = new ILVItem()
            {
                ID = "58",
                Length = 2,
                Value = data.CountryCode.PadRightExact(2)
            };
            ilvList.Add(ilv);



            if (validateMerchant && string.IsNullOrWhiteSpace(data.MerchantName))
            {
                throw new Exception("MerchantName Required");
            }
            // Always emitted. With validateMerchant false and no name, Length is 0 and Value is
            // null.
            ilv = new ILVItem()
            {
                ID = "59",
            };

            // The null-conditional comparison is false for null, which sends a missing name to the
            // else branch; the cap is 25.
            if (data.MerchantName?.Length > 25)
            {
                ilv.Length = 25;
                ilv.Value = data.MerchantName.PadRightExact(25);
            }
            else
            {
                ilv.Length = data.MerchantName?.Length ?? 0;
                ilv.Value = data.MerchantName;
            }
            
            ilvList.Add(ilv);

            if (validateMerchant && string.IsNullOrWhiteSpace(data.MerchantCity))
            {
                throw new Exception("MerchantCity Required");
            }
            // Same rules as the merchant name, including emission when empty.
            ilv = new ILVItem()
            {
                ID = "60",
            };

            // The merchant city is limited to 15 characters, as the alternate-language city below.
            if (data.MerchantCity?.Length > 15)
            {
                ilv.Length = 15;
                ilv.Value = data.MerchantCity.PadRightExact(15);
            }
            else
            {
                ilv.Length = data.MerchantCity?.Length ?? 0;
                ilv.Value = data.MerchantCity;
            }
           
            ilvList.Add(ilv);

            if (!string.IsNullOrWhiteSpace(data.PostalCode))
            {
                ilv = new ILVItem()
                {
                    ID = "61",
                };

                // Same capping rule, with cap 10.
                if (data.PostalCode .Length>10)
                {
                    ilv.Length = 10;
                    ilv.Value = data.PostalCode.PadRightExact(10);
                }
                else
                {
                    ilv.Length = data.PostalCode.Length;
                    ilv.Value = data.PostalCode;
                }
                 
                ilvList.Add(ilv);
            }


            // This call can overwrite blank properties of data.AdditionalDataFieldTemplate with
            // promptIndicator, so the caller's object changes.
            if (data.AdditionalDataFieldTemplate!=null)
            {
                ilv = ComposeAdditionalDataFieldTemplate(data.AdditionalDataFieldTemplate);
                ilvList.Add(ilv);
            }

            if (data.MerchantInformationLanguageTemplate != null)
            {
                ilv = ComposeMerchantInformationLanguageTemplate(data);
                ilvList.Add(ilv);
            }
            // Field 63 goes last, with Length 4 and an empty value, so its serialized header is
            // part of the text hashed below. The checksum appended afterwards supplies the value.
            // ComposeQrData mirrors this by hashing all but the final four characters.
            ilv = new ILVItem()
            {
                ID = "63",
                Length = 4,
                Value = ""
            };

            ilvList.Add(ilv);



            // Items are written in the order they were added above; the list is not sorted by ID.
            foreach (var item in ilvList)
            {
                str += item.ToString();
            }
            var crc = CRCCCITT.CalcCRC16(str);

            str = str + crc;

            return str;
        }

        /// <summary>
        /// Builds template 64 and expects data.MerchantInformationLanguageTemplate to be non-null,
        /// as ComposeQRISO ensures before calling. Subfield 00 has fixed width 2 and is required.
        /// Subfield 01 is required with cap 25, and subfield 02 is optional with cap 15. The outer
        /// item's Length is not set here.
        /// </summary>
        public static ILVItem ComposeMerchantInformationLanguageTemplate(QRData data)
        {
            var ilv = new ILVItem()
            {
                ID = "64",
                 SubItems= new List<ILVItem>()
            };

            ILVItem subIlv = null;

            if (string.IsNullOrWhiteSpace(data.MerchantInformationLanguageTemplate.LanguagePreference))
            {
                throw new Exception("MerchantInformationLanguageTemplate.LanguagePreference Required");
            }
            subIlv = new ILVItem()
            {
                ID = "00",
                Length = 2,
                Value = data.MerchantInformationLanguageTemplate.LanguagePreference.PadRightExact(2)
            };

             ilv.SubItems.Add(subIlv);

            if (string.IsNullOrWhiteSpace(data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage))
            {
                throw new Exception("MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage Required");
            }

            subIlv = new ILVItem()
            {
                ID = "01",
            };


            if (data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage.Length > 25)
            {
                subIlv.Length =25;
                subIlv.Value = data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage.PadRightExact(25);
            }
            else
            {
                subIlv.Length= data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage.Length;
                subIlv.Value = data.MerchantInformationLanguageTemplate.MerchantNameAlternateLanguage;
            }

            ilv.SubItems.Add(subIlv);

            if (!string.IsNullOrWhiteSpace(data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage))
            {
                subIlv = new ILVItem()
                {
                    ID = "02",
                };
                if (data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage.Length > 15)
                {
                    //max length for city is 15
                    subIlv.Length = 15;
                    subIlv.Value = data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage.PadRightExact(15);
                }
                else
                {
                    subIlv.Length = data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage.Length;
                    subIlv.Value = data.MerchantInformationLanguageTemplate.MerchantCityAlternateLanguage;
                }
                ilv.SubItems.Add(subIlv);
            }
         

            return ilv;
        }

        /// <summary>
        /// Builds template 62 with subfields 01 to 08 in order. Each is emitted only when non-blank
        /// and capped at 25 characters by the same rule as the top-level fields. For fields with a
        /// Prompt flag, a blank value is first replaced by promptIndicator in the caller's object,
        /// so the property keeps that text after the call. If every field is blank, the item has an
        /// empty SubItems list.
        /// </summary>
        public static ILVItem ComposeAdditionalDataFieldTemplate(AdditionalDataFieldTemplate data)
        {
            var ilv = new ILVItem()
            {
                ID = "62",
                SubItems = new List<ILVItem>()
            };


            // Example: BillNumber null with PromptBillNumber true gives subfield 01 with Length 3
            // and value "***". A non-blank BillNumber ignores the flag.
            if (string.IsNullOrWhiteSpace(data.BillNumber) && data.PromptBillNumber)
            {
                data.BillNumber = promptIndicator;
            }

            ILVItem subIlv = null;
            if (!string.IsNullOrWhiteSpace(data.BillNumber))
            {
                subIlv = new ILVItem()
                {
                    ID = "01",
                };

                if (data.BillNumber.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.BillNumber.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.BillNumber.Length;
                    subIlv.Value = data.BillNumber;
                }


                ilv.SubItems.Add(subIlv);
            }

            if (string.IsNullOrWhiteSpace(data.MobileNumber) && data.PromptMobileNumber)
            {
                data.MobileNumber = promptIndicator;
            }
            if (!string.IsNullOrWhiteSpace(data.MobileNumber))
            {
                subIlv = new ILVItem()
                {
                    ID = "02",
                };

                if (data.MobileNumber.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.MobileNumber.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.MobileNumber.Length;
                    subIlv.Value = data.MobileNumber;
                }


                ilv.SubItems.Add(subIlv);
            }

            if (string.IsNullOrWhiteSpace(data.StoreLabel) && data.PromptStoreLabel)
            {
                data.StoreLabel = promptIndicator;
            }
            if (!string.IsNullOrWhiteSpace(data.StoreLabel))
            {
                subIlv = new ILVItem()
                {
                    ID = "03",
                };

                if (data.StoreLabel.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.StoreLabel.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.StoreLabel.Length;
                    subIlv.Value = data.StoreLabel;
                }


                ilv.SubItems.Add(subIlv);
            }

            if (string.IsNullOrWhiteSpace(data.LoyaltyNumber) && data.PromptLoyaltyNumber)
            {
                data.LoyaltyNumber = promptIndicator;
            }
            if (!string.IsNullOrWhiteSpace(data.LoyaltyNumber))
            {
                subIlv = new ILVItem()
                {
                    ID = "04",
                };

                if (data.LoyaltyNumber.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.LoyaltyNumber.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.LoyaltyNumber.Length;
                    subIlv.Value = data.LoyaltyNumber;
                }

                ilv.SubItems.Add(subIlv);
            }

            //no need for prompt 
            if (!string.IsNullOrWhiteSpace(data.ReferenceLabel))
            {
                subIlv = new ILVItem()
                {
                    ID = "05",
                };
                if (data.ReferenceLabel.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.ReferenceLabel.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.ReferenceLabel.Length;
                    subIlv.Value = data.ReferenceLabel;
                }
                ilv.SubItems.Add(subIlv);
            }

            if (string.IsNullOrWhiteSpace(data.CustomerLabel) && data.PromptCustomerLabel)
            {
                data.CustomerLabel = promptIndicator;
            }

            if (!string.IsNullOrWhiteSpace(data.CustomerLabel))
            {
                subIlv = new ILVItem()
                {
                    ID = "06",
                };
                if (data.CustomerLabel.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.CustomerLabel.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.CustomerLabel.Length;
                    subIlv.Value = data.CustomerLabel;
                }
                ilv.SubItems.Add(subIlv);
            }

            // Like 05, subfield 07 has no prompt step and appears only when set.
            if (!string.IsNullOrWhiteSpace(data.TerminalLabel))
            {
                subIlv = new ILVItem()
                {
                    ID = "07",
                };
                if (data.TerminalLabel.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.TerminalLabel.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.TerminalLabel.Length;
                    subIlv.Value = data.TerminalLabel;
                }
                ilv.SubItems.Add(subIlv);
            }

            if (string .IsNullOrWhiteSpace(data.PurposeOfTransaction) && data.PromptPurposeOfTransaction)
            {
                data.PurposeOfTransaction = promptIndicator;
            }
            if (!string.IsNullOrWhiteSpace(data.PurposeOfTransaction))
            {
                subIlv = new ILVItem()
                {
                    ID = "08",
                };

                if (data.PurposeOfTransaction.Length > 25)
                {
                    subIlv.Length = 25;
                    subIlv.Value = data.PurposeOfTransaction.PadRightExact(25);
                }
                else
                {
                    subIlv.Length = data.PurposeOfTransaction.Length;
                    subIlv.Value = data.PurposeOfTransaction;
                }
                ilv.SubItems.Add(subIlv);
            }



            return ilv;
        }


        /// <summary>
        /// Reverse of the builder above: copies subfields 01 to 08 into a new object by ID, with
        /// the first match winning. A null list gives an empty object. Prompt flags are not set
        /// here, so a "***" read from a payload comes back as a literal value.
        /// </summary>
        public static AdditionalDataFieldTemplate ComposeAdditionalDataFieldTemplate(List<ILVItem> ilvs)
        {
            var data = new AdditionalDataFieldTemplate();
            if(ilvs==null) { return data; }

            var item = ilvs.FirstOrDefault(f => f.ID == "01");
            if (item != null) { data.BillNumber = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "02");
            if (item != null) { data.MobileNumber = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "03");
            if (item != null) { data.StoreLabel = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "04");
            if (item != null) { data.LoyaltyNumber = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "05");
            if (item != null) { data.ReferenceLabel = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "06");
            if (item != null) { data.CustomerLabel = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "07");
            if (item != null) { data.TerminalLabel = item.Value; }
            item = ilvs.FirstOrDefault(f => f.ID == "08");
            if (item != null) { data.PurposeOfTransaction = item.Value; }

            return data;
        }

        /// <summary>
        /// Builds template 26. NetworkID is always required and written at fixed width 16.
        /// MerchantID is written at one of two widths: up to 9 characters gives Length 9, and
        /// longer gives Length 14. Example: "12345" gets width 9, a 10-character ID gets width 14,
        /// and a missing ID with validateMerchant false becomes an empty string at width 9.
        /// </summary>
        public static ILVItem ComposeMerchantAccountTahweelInformation(QRData data, bool validateMerchant)
        {
            // Guards direct callers; ComposeQRISO calls this only when the object is set.
            if (data.MerchantAccountTahweelInfo == null) { throw new Exception("MerchantAccountTahweelInformation Required"); }

            if (string.IsNullOrWhiteSpace(data.MerchantAccountTahweelInfo.NetworkID))
            {
                throw new Exception("MerchantAccountTahweelInformation.NetworkID Required");
            }
            if (validateMerchant && string.IsNullOrWhiteSpace(data.MerchantAccountTahweelInfo.MerchantID))
            {
                throw new Exception("MerchantAccountTahweelInformation.MerchantID Required");
            }

            var ilv = new ILVItem()
            {
                ID = "26",
                SubItems = new List<ILVItem>()
            };


            ILVItem subIlv = new ILVItem()
            {
                ID = "00",
                Length = 16,
                Value = data.MerchantAccountTahweelInfo.NetworkID.PadRightExact(16)
            };

            ilv.SubItems.Add(subIlv);

            subIlv = new ILVItem() { ID = "01" };


            if (data.MerchantAccountTahweelInfo.MerchantID?.Length > 9)
            {
                subIlv.Length = 14;
                subIlv.Value = data.MerchantAccountTahweelInfo.MerchantID.PadRightExact(14);
            }
            else
            {
                subIlv.Length = 9;
                subIlv.Value = (data.MerchantAccountTahweelInfo.MerchantID ?? string.Empty).PadRightExact(9);
            }

            ilv.SubItems.Add(subIlv);

            return ilv;
        }

        /// <summary>
        /// Builds field 02 as a flat item, not a template, with the PAN at fixed width 16; the PAN
        /// must be non-blank.
        /// </summary>
        public static ILVItem ComposeMerchantMVisaInformation(QRData data )
        {
            if (data.MVisaAccountInformation == null) { throw new Exception("Merchant mVisa Information Required"); }

            if (string.IsNullOrWhiteSpace(data.MVisaAccountInformation.PAN))
            {
                throw new Exception("Merchant mVisa Information.PAN Required");
            }
            
            var ilv = new ILVItem()
            {
                ID = "02",
                Length =16,
                Value= data.MVisaAccountInformation.PAN.PadRightExact(16)
            };

            
            return ilv;
        }
        /// <summary>
        /// Builds template 29. Unlike template 26, both NetworkID and MerchantID are required with
        /// no validation flag, and both have fixed widths, 16 and 12.
        /// </summary>
        public static ILVItem ComposeMerchantAccountPaySkyInformation(QRData data)
        {
            if (data.MerchantAccountPaySkyInfo == null) { throw new Exception("MerchantAccountPaySkyInformation Required"); }

            if (string.IsNullOrWhiteSpace(data.MerchantAccountPaySkyInfo.NetworkID))
            {
                throw new Exception("MerchantAccountPaySkyInformation.NetworkID Required");
            }
            if ( string.IsNullOrWhiteSpace(data.MerchantAccountPaySkyInfo.MerchantID))
            {
                throw new Exception("MerchantAccountPaySkyInformation.MerchantID Required");
            }

            var ilv = new ILVItem()
            {
                ID = "29",
                SubItems = new List<ILVItem>()
            };


            ILVItem subIlv = new ILVItem()
            {
                ID = "00",
                Length = 16,
                Value = data.MerchantAccountPaySkyInfo.NetworkID.PadRightExact(16)
            };

            ilv.SubItems.Add(subIlv);

            subIlv = new ILVItem() { ID = "01" , 
                Length = 12,
                Value = data.MerchantAccountPaySkyInfo.MerchantID.PadRightExact(12)
            };


           
            ilv.SubItems.Add(subIlv);

            return ilv;
        }

        /// <summary>
        /// Lists the IDs whose values ParseISO splits again into subfields; any other ID stays a
        /// flat value. Adding an ID here only takes effect if ComposeQrData also reads that ID's
        /// SubItems.
        /// </summary>
        public static bool HasSubFields(string Id)
        {
            if (Id == "26" || Id == "29" || Id == "62" || Id == "64")
            {
                return true;
            }
            return false;
        }
    }
}
