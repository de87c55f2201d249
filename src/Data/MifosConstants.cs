/*
 * Holds the configuration keys for reaching the Mifos database and the column aliases used for
 * query results. getQuery in MifosDataImpl writes these tags as SQL column aliases, and
 * getLedgerEntries reads each DataRow by the same tags. Changing one tag renames that column on
 * both sides, but editing the SQL alias text alone would break row reading.
 */
namespace Mibooks.Data
{
    internal class MifosConstants
    {
        // ----- Database configuration constants -------

        public const string MIFOS_CONNECTION_STRING_CONFIG_KEY = "mifosConnectionString";
        /// <summary>
        /// Read with bool.Parse. A value of true selects an ODBC connection through the DSN named
        /// by the next key, and false selects the native MySQL connection string.
        /// </summary>
        public const string MIFOS_CONNECTION_MODE_CONFIG_KEY = "useDSN";
        public const string MIFOS_DSN_NAME_CONFIG_KEY = "mifosDSN";

        // ----- Column names from the database -----

        public const string FinancialTransactionIdTag = "FinancialTransactionId";
        public const string PostingIdTag = "PostingId";
        public const string FinancialActionTag = "FinancialActionType";
        public const string AccountGLCodeTag = "AccountGLCode";
        public const string AmountPostedTag = "AmountPosted";
        public const string CurrencyCodeTag = "CurrencyCode";
        public const string TransactedOnDateTag = "TransactedOnDate";
        public const string PostedOnDateTag = "PostedOnDate";
        public const string PostedByUseridTag = "PostedByUserid";
        public const string PostedByNameTag = "PostedByName";
        public const string NarrationTag = "Narration";
        public const string DebitOrCreditTag = "DebitOrCredit";
    }
}
