namespace RALVITRA.QRParser
{
    /// <summary>
    /// Holds a single PAN string, stored exactly as set, with no format or length check.
    /// </summary>
    public class MVisaAccountInformation
    {
        private string pAN;

        public string PAN
        {
            get { return pAN; }
            set { pAN = value; }
        }
    }
}
