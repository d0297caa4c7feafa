/*
 * Stores a set of additional-data values as plain get/set properties with no parsing or validation
 * of its own: eight string values and six boolean prompt flags. Each accessor reads or writes its
 * private backing field directly, so a value comes back exactly as it was stored.
 */
namespace RALVITRA.QRParser
{
    public class AdditionalDataFieldTemplate
    {
        /// <summary>
        /// Unset string fields stay null, and setters accept null or empty without checks on length
        /// or format, so readers must handle null.
        /// </summary>
        private string billNumber;
        private string mobileNumber;
        private string storeLabel;
        private string loyaltyNumber;
        /// <summary>
        /// Reference label and terminal label are the only two string values with no matching
        /// prompt flag below.
        /// </summary>
        private string referenceLabel;
        private string customerLabel;
        private string terminalLabel;
        private string purposeOfTransaction;
        /// <summary>
        /// Each prompt flag defaults to false and is independent of its string value. Setting a
        /// flag neither clears nor checks the matching string, so a flag and its value can both be
        /// set at once.
        /// </summary>
        private bool promptBillNumber;
        private bool promptMobileNumber;
        private bool promptStoreLabel;
        private bool promptLoyaltyNumber;
        private bool promptCustomerLabel;
        private bool promptPurposeOfTransaction;

        /// <summary>
        /// This setter, like every other setter here, stores the given reference unchanged, so the
        /// getter returns the same string.
        /// </summary>
        public string BillNumber {
            get { return billNumber; }
            set { billNumber = value; }
        }
        public string MobileNumber
        {
            get { return mobileNumber; }
            set { mobileNumber = value; }
        }
        public string StoreLabel
        {
            get { return storeLabel; }
            set { storeLabel = value; }
        }
        public string LoyaltyNumber
        {
            get { return loyaltyNumber; }
            set { loyaltyNumber = value; }
        }
        public string ReferenceLabel
        {
            get { return referenceLabel; }
            set { referenceLabel = value; }
        }
        public string CustomerLabel
        {
            get { return customerLabel; }
            set { customerLabel = value; }
        }
        public string TerminalLabel
        {
            get { return terminalLabel; }
            set { terminalLabel = value; }
        }
        public string PurposeOfTransaction
        {
            get { return purposeOfTransaction; }
            set { purposeOfTransaction = value; }
        }
        public bool PromptBillNumber
        {
            get { return promptBillNumber; }
            set { promptBillNumber = value; }
        }
        public bool PromptMobileNumber
        {
            get { return promptMobileNumber; }
            set { promptMobileNumber = value; }
        }
        public bool PromptStoreLabel
        {
            get { return promptStoreLabel; }
            set { promptStoreLabel = value; }
        }
        public bool PromptLoyaltyNumber
        {
            get { return promptLoyaltyNumber; }
            set { promptLoyaltyNumber = value; }
        }
        public bool PromptCustomerLabel
        {
            get { return promptCustomerLabel; }
            set { promptCustomerLabel = value; }
        }
        public bool PromptPurposeOfTransaction
        {
            get { return promptPurposeOfTransaction; }
            set { promptPurposeOfTransaction = value; }
        }
    }
}
