/*
 * Reads Mifos financial transactions and turns them into ledger objects. getDataSet builds a
 * SELECT from the caller's date filters through getQuery, picks a native MySQL or an ODBC/DSN
 * connection from configuration, and fills a DataTable. getLedgerEntries then groups that table's
 * rows into LedgerEntry objects by transaction id, so the table it receives must carry the columns
 * named in MifosConstants. The version-specific subclasses can override the virtual steps, such as
 * date formatting, operator mapping or the query itself, while getConnectionString stays shared.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using log4net;
using MySql.Data.MySqlClient;
using Mibooks.App;
using Mibooks.Domain;
using static Mibooks.Data.MifosConstants;

namespace Mibooks.Data
{
    /// <summary>
    /// Defines methods that deal with data extraction and formatting from Mifos
    /// </summary>
    public abstract class MifosDataImpl : IMifosAccountingData
    {
        /// <summary>
        /// One logger is shared by all instances and subclasses, named after this base class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used as the name of the DataTable that getDataSet fills, and it matches the main table
        /// in the FROM clause.
        /// </summary>
        protected const string TxnEntriesDataTableName = "financial_trxn";

        /// <summary>
        /// For example, 5 March 2021 becomes "20210305". getQuery appends this text to the SQL
        /// without quotes.
        /// </summary>
        protected const string dateTimeFormatString = "yyyyMMdd";

        /// <summary>
        /// Every call re-reads the connection settings from configuration, so a changed mode takes
        /// effect on the next call. Any failure, including bad date input found while building the
        /// query, is logged and rethrown unchanged, so callers never receive a partly filled table.
        /// </summary>
        public virtual DataTable getDataSet(IDictionary<QueryParameterType, string> queryParameters)
        {
            DataTable resultDataTable = new DataTable(TxnEntriesDataTableName);

            try
            {
                // SQL stuff
                string query = getQuery(queryParameters);

                bool connectNatively = this.connectNatively();
                string connectionString = getConnectionString(connectNatively);

                if (connectNatively)
                {
                    // Built from a connection string, the adapter creates its own connection, and
                    // Fill opens it and closes it again. Disposing the adapter here releases it.
                    using (MySqlDataAdapter dataAdapter = new MySqlDataAdapter(query, connectionString))
                    {
                        //Note: Method signature is (string selectCommandText, string connectionString)
                        dataAdapter.Fill(resultDataTable);
                    }
                }
                else    // use ODBC/DSN
                {
                    using (OdbcDataAdapter dataAdapter = new OdbcDataAdapter(query, connectionString))
                    {
                        // Note: Method signature is (string selectCommandText, string connectionString)
                        dataAdapter.Fill(resultDataTable);
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(DATABASE_ERROR, ex);
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }

            return resultDataTable;
        }

        /// <summary>
        /// Drops the time of day. For example, 2021-03-05 14:30 becomes "20210305", which getQuery
        /// places directly after a comparison operator.
        /// </summary>
        public virtual string formatDateTime(DateTime inputTime)
        {
            return inputTime.ToString(dateTimeFormatString);
        }

        /// <summary>
        /// Walk down the rows of an ADO.NET DataTable object and extract financial
        /// transactions to create a collection of structured LedgerEntry objects.
        /// Each row becomes a JournalEntry, attached to the LedgerEntry of its
        /// financial transaction id.
        /// </summary>
        /// <param name="ledgerDataTable">LedgerEntry data.  NOT NULL.</param>
        /// <returns>Map of objects of type LedgerEntry keyed by financial transaction id.</returns>
        /// <see cref="getDataSet(IDictionary{QueryParameterType, string})"/>
        public virtual IDictionary<string, LedgerEntry> getLedgerEntries(DataTable ledgerDataTable)
        {
            // The set records which transaction ids have been seen. The map owns one LedgerEntry
            // per id. Rows for the same id do not need to be next to each other.
            IDictionary<string, LedgerEntry> ledgerEntryMap = new Dictionary<string, LedgerEntry>();

            HashSet<string> txnIdSet = new HashSet<string>();

            LedgerEntry currentLedgerEntry = null;

            foreach (DataRow row in ledgerDataTable.Rows)
            {
                // extract these from the DataRow
                string txnId = row[FinancialTransactionIdTag].ToString();
                string postingId = row[PostingIdTag].ToString();
                string accountGLCode = row[AccountGLCodeTag].ToString();
                string currencyCode = row[CurrencyCodeTag].ToString();
                string postedByUserId = row[PostedByUseridTag].ToString();
                string postedByName = row[PostedByNameTag].ToString();
                string narration = row[NarrationTag].ToString();
                // The flag's number is cast straight to JournalEntryType, and the cast does not
                // check that the value is a defined member.
                JournalEntryType debitOrCredit = (JournalEntryType)
                                                        Convert.ToInt16(row[DebitOrCreditTag].ToString());
                // The values are converted through their string form, so parsing depends on the
                // current culture matching the one that produced the text.
                double amount = Convert.ToDouble(row[AmountPostedTag].ToString());
                DateTime transactionDate = Convert.ToDateTime(row[TransactedOnDateTag].ToString());
                DateTime postingDate = Convert.ToDateTime(row[PostedOnDateTag].ToString());

                // recreate the JournalEntry objects associated with ledgerEntry
                JournalEntry recreatedJournalEntry = new JournalEntry(postingId, txnId, debitOrCredit,
                    accountGLCode, amount, currencyCode, transactionDate, postingDate,
                    postedByUserId, postedByName, narration);

                // create a new Ledger Entry object for a new Financial Transaction Id
                if (txnIdSet.Add(txnId))
                {
                    // Only the first row of a transaction sets the ledger's name and date. Later
                    // rows with the same id but a different action or date add journal entries
                    // without changing them.
                    string ledgerName = row[FinancialActionTag].ToString();

                    currentLedgerEntry = new LedgerEntry(txnId, transactionDate, ledgerName);
                    ledgerEntryMap.Add(txnId, currentLedgerEntry);
                }

                // add the journal entry to the Ledger Entry object of its Financial Transaction ID
                if (ledgerEntryMap.TryGetValue(txnId, out currentLedgerEntry))
                {
                    currentLedgerEntry.addJournalEntry(recreatedJournalEntry);
                }
            }
            return ledgerEntryMap;
        }

        /// <summary>
        /// Builds the query for the financial transactions, filtered by the given dates.
        /// </summary>
        /// <param name="queryParameters"></param>
        /// <returns></returns>
        protected virtual string getQuery(IDictionary<QueryParameterType, string> queryParameters)
        {
            // The base SELECT aliases each column to a MifosConstants tag. SUBSTRING(... from 17)
            // drops the first 16 characters of the lookup name. The lookup table is joined through
            // financial_action by a correlated subquery.
            string fromDate = null;
            string toDate = null;
            string opt = null;

            string txnDetailsQuery = 
                "select account_trxn_id \'"+FinancialTransactionIdTag+"\'" +
                        ", trxn_id \'"+PostingIdTag+"\'" +
                        ", SUBSTRING(lu.lookup_name from 17) \'"+FinancialActionTag+"\'" +
                        ", gl.glcode_value \'"+AccountGLCodeTag+"\'" +
                        ", posted_amount \'"+AmountPostedTag+"\'" +
                        ", ccy.currency_code '"+CurrencyCodeTag+"\'" +
                        ", action_date \'"+TransactedOnDateTag+"\'" +
                        ", posted_date \'"+PostedOnDateTag+"\'" +
                        ", posted_by \'"+PostedByUseridTag+"\'" +
                        ", pr.display_name \'"+PostedByNameTag+"\'" +
                        ", notes \'"+NarrationTag+"\'" +
                        ", debit_credit_flag \'"+DebitOrCreditTag+"\'" +
                " " +
                "from financial_trxn ftxn, lookup_value lu, gl_code gl, currency ccy, personnel pr " +
                "where " +
                "ftxn.glcode_id = gl.glcode_id and " +
                "ftxn.posted_amount_currency_id = ccy.currency_id and " +
                "ftxn.posted_by = pr.personnel_id and " +
                "lu.lookup_id in " +
                "(select lookup_id from financial_action fa where ftxn.fin_action_id = fa.fin_action_id)";

            #region Sort out date filters from Input

            // Each given date must come with its bound option, or an exception is thrown; a bound
            // with no date is ignored here, and an empty date counts as no date.
            if (queryParameters.ContainsKey(QueryParameterType.FromDate) && !string.IsNullOrEmpty(queryParameters[QueryParameterType.FromDate]))
            {
                // The date can be in any form DateTime.Parse accepts, and it is rewritten as
                // yyyyMMdd. For example, "2021-03-05" with the bound On_Or_After adds " and
                // action_date >= 20210305".
                fromDate = queryParameters[QueryParameterType.FromDate];
                DateTime dateTimeFromDate = DateTime.Parse(fromDate);
                fromDate = formatDateTime(dateTimeFromDate);

                // Only the key's presence is checked. An empty or unknown bound value throws
                // inside getDateComparisonOperator.
                if (queryParameters.ContainsKey(QueryParameterType.FromDateBound))
                {
                    opt = getDateComparisonOperator(queryParameters[QueryParameterType.FromDateBound]);

                    txnDetailsQuery = txnDetailsQuery + " and action_date " + opt + fromDate;

                }
                else
                    throw new Exception(QUERY_PARAMETER_NOT_FOUND + QueryParameterType.FromDateBound);

            }

            // Both filters are joined to the WHERE clause with AND, so they form a range. For
            // example, From After 2021-01-01 and To Before 2021-02-01 give "action_date > 20210101
            // and action_date < 20210201".
            if (queryParameters.ContainsKey(QueryParameterType.ToDate) && !string.IsNullOrEmpty(queryParameters[QueryParameterType.ToDate]))
            {
                toDate = queryParameters[QueryParameterType.ToDate];
                DateTime dateTimeToDate = DateTime.Parse(toDate);
                toDate = formatDateTime(dateTimeToDate);

                if (queryParameters.ContainsKey(QueryParameterType.ToDateBound))
                {
                    opt = getDateComparisonOperator(queryParameters[QueryParameterType.ToDateBound]);
                    txnDetailsQuery = txnDetailsQuery + " and action_date " + opt + toDate;
                }
                else
                    throw new Exception(QUERY_PARAMETER_NOT_FOUND + QueryParameterType.ToDateBound);
            }
            #endregion

            // The finished SQL is logged at Debug level, filters included, which helps compare a
            // result with the query that produced it.
            log.Debug("Query: " + txnDetailsQuery);

            return txnDetailsQuery;
        }

        #region Private / Protected Methods for internal class use

        public const string DATABASE_ERROR = "An error occurred when connecting to the database";

        /// <summary>
        /// The missing QueryParameterType name is appended to this text.
        /// </summary>
        public const string QUERY_PARAMETER_NOT_FOUND = "A required query parameter is missing: ";

        public const string DATE_COMPARISON_OPTION_NOT_IMPLEMENTED = "No suitable operator was found for the date comparison option: ";

        /// <summary>
        /// An unknown option name throws in lookupDateComparisonOption before the switch is
        /// reached. The default case only catches enum members that have no operator here. Each
        /// operator ends with a space, so the appended date stays separate from it.
        /// </summary>
        protected virtual string getDateComparisonOperator(string optionStringKey)
        {
            DateComparisonOptions selectedDateComparisonOption =
                DateComparisonUtil.lookupDateComparisonOption(optionStringKey);

            switch (selectedDateComparisonOption)
            {
                case DateComparisonOptions.After:
                    return "> ";

                case DateComparisonOptions.Before:
                    return "< ";

                case DateComparisonOptions.On:
                    return "= ";

                case DateComparisonOptions.On_Or_After:
                    return ">= ";

                case DateComparisonOptions.On_Or_Before:
                    return "<= ";

                default:
                    throw new Exception(DATE_COMPARISON_OPTION_NOT_IMPLEMENTED + selectedDateComparisonOption);
            }
        }

        /// <summary>
        /// The configured useDSN flag is inverted: "true" means ODBC, so this returns false.
        /// bool.Parse accepts only "true" or "false", ignoring case, and throws on any other value.
        /// </summary>
        protected virtual bool connectNatively()
        {
            return !(bool.Parse(CustomConfigurationManager.getSingleAppConfigurationValue(
                         MifosConstants.MIFOS_CONNECTION_MODE_CONFIG_KEY)));
        }

        // placing it in the super class means that it means the same thing for all the subclasses & versions
        protected string getConnectionString(bool connectNatively)
        {
            // The native mode passes the configured MySQL connection string through unchanged. The
            // ODBC mode builds "DSN=" plus the configured name, for example "DSN=mifos".
            if (connectNatively)
            {
                return CustomConfigurationManager.getSingleAppConfigurationValue(
                        MifosConstants.MIFOS_CONNECTION_STRING_CONFIG_KEY);
            }
            else
            {
                return "DSN=" + CustomConfigurationManager.getSingleAppConfigurationValue(
                                   MifosConstants.MIFOS_DSN_NAME_CONFIG_KEY);
            }
        }

        #endregion
    }
}
