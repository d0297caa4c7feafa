/*
 * Holds alternate-language merchant details as three independent string properties, each null
 * until set.
 */
namespace RALVITRA.QRParser
{
    public class MerchantInformationLanguageTemplate
    {
        /// <summary>
        /// Nothing links the preference to the alternate name or city, so setting the name or city
        /// leaves the preference null unless it is assigned too.
        /// </summary>
        private string languagePreference;
        private string merchantNameAlternateLanguage;
        private string merchantCityAlternateLanguage;

        public string LanguagePreference {
            get { return languagePreference; }
            set { languagePreference = value; }
        }

        public string MerchantNameAlternateLanguage
        {
            get { return merchantNameAlternateLanguage; }
            set { merchantNameAlternateLanguage = value; }
        }

        public string MerchantCityAlternateLanguage
        {
            get { return merchantCityAlternateLanguage; }
            set { merchantCityAlternateLanguage = value; }
        }
    }
}
