/*
 * Holds one PAN string in a plain get/set property, null until set.
 */
namespace RALVITRA.QRParser
{
    public class MVisaAccountInformation
    {
        private string pan;

        public string PAN
        {
            get { return pan; }
            set { pan = value; }
        }
    }
}
