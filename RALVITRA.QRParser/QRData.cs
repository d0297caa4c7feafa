/*
 * Holds the fields of a QR payment payload as a plain mutable data object, with no parsing,
 * validation or serialization of its own. Simple fields are strings. Merchant account details,
 * additional data and language information are separate template objects that this class only
 * references. The two constructors differ only in whether the first two fields get preset codes;
 * every other value, including the CRC, must be assigned by the caller.
 */
namespace RALVITRA.QRParser
{
    public class QRData
    {
        private string _PayloadFormatIndicator;
        private string _PointOfInitiationMethod;
        /// <summary>
        /// Two slots share the MerchantAccountInformation type and are told apart only by which
        /// property holds them.
        /// </summary>
        private MerchantAccountInformation _MerchantAccountTahweelInfo;
        private MerchantAccountInformation _MerchantAccountPaySkyInfo;
        private MVisaAccountInformation _MVisaAccountInformation;
        private string _MerchantCategoryCode;
        private string _TransactionCurrency;
        /// <summary>
        /// Amounts and fee values are kept as text exactly as set, so no numeric format or rounding
        /// is applied here.
        /// </summary>
        private string _TransactionAmount;
        private string _TipOrConvenienceIndicator;
        private string _ValueOfConvenienceFeeFixed;
        private string _ValueOfConvenienceFeePercentage;
        private string _CountryCode;
        private string _MerchantName;
        private string _MerchantCity;
        private string _PostalCode;
        private AdditionalDataFieldTemplate _AdditionalDataFieldTemplate;
        private MerchantInformationLanguageTemplate _MerchantInformationLanguageTemplate;
        private string _CRC;

        /// <summary>
        /// Leaves every field null. This suits filling the object field by field from already
        /// decoded input.
        /// </summary>
        public QRData()
        {
           
        }

        /// <summary>
        /// Always sets the payload format indicator to "01". The point-of-initiation code is "11"
        /// when isStaticQR is true and "12" otherwise.
        /// </summary>
        public QRData(bool isStaticQR)
        {
            this.PayloadFormatIndicator = "01";
            if (isStaticQR)
            {
                this.PointOfInitiationMethod = "11";
            }
            else
            {
                this.PointOfInitiationMethod = "12";
            }
        }

        public string PayloadFormatIndicator { get => _PayloadFormatIndicator; set => _PayloadFormatIndicator = value; }
        public string PointOfInitiationMethod { get => _PointOfInitiationMethod; set => _PointOfInitiationMethod = value; }
        public MerchantAccountInformation MerchantAccountTahweelInfo { get => _MerchantAccountTahweelInfo; set => _MerchantAccountTahweelInfo = value; }
        public MerchantAccountInformation MerchantAccountPaySkyInfo { get => _MerchantAccountPaySkyInfo; set => _MerchantAccountPaySkyInfo = value; }
        public MVisaAccountInformation MVisaAccountInformation { get => _MVisaAccountInformation; set => _MVisaAccountInformation = value; }
        public string MerchantCategoryCode { get => _MerchantCategoryCode; set => _MerchantCategoryCode = value; }
        public string TransactionCurrency { get => _TransactionCurrency; set => _TransactionCurrency = value; }
        public string TransactionAmount { get => _TransactionAmount; set => _TransactionAmount = value; }
        public string TipOrConvenienceIndicator { get => _TipOrConvenienceIndicator; set => _TipOrConvenienceIndicator = value; }
        public string ValueOfConvenienceFeeFixed { get => _ValueOfConvenienceFeeFixed; set => _ValueOfConvenienceFeeFixed = value; }
        public string ValueOfConvenienceFeePercentage { get => _ValueOfConvenienceFeePercentage; set => _ValueOfConvenienceFeePercentage = value; }
        public string CountryCode { get => _CountryCode; set => _CountryCode = value; }
        public string MerchantName { get => _MerchantName; set => _MerchantName = value; }
        public string MerchantCity { get => _MerchantCity; set => _MerchantCity = value; }
        public string PostalCode { get => _PostalCode; set => _PostalCode = value; }
        public AdditionalDataFieldTemplate AdditionalDataFieldTemplate { get => _AdditionalDataFieldTemplate; set => _AdditionalDataFieldTemplate = value; }
        public MerchantInformationLanguageTemplate MerchantInformationLanguageTemplate { get => _MerchantInformationLanguageTemplate; set => _MerchantInformationLanguageTemplate = value; }
        /// <summary>
        /// Stored as given. Nothing in this class computes or checks it against the other fields.
        /// </summary>
        public string CRC { get => _CRC; set => _CRC = value; }
    }
}
