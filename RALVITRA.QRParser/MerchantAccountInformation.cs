/*
 * Holds a network ID and a merchant ID as two independent string properties with no validation;
 * both stay null until assigned.
 */
namespace RALVITRA.QRParser
{
    public class MerchantAccountInformation
    {
        private string networkID;
        private string merchantID;

        public string NetworkID {
            get { return networkID; }
            set { networkID = value; }
        }

        public string MerchantID
        {
            get { return merchantID; }
            set { merchantID = value; }
        }
    }
}
