/*
 * A class fixture writes a handful of Mifos transaction lines, with the lookup, account code,
 * currency and personnel rows they refer to, into a local MySQL database, and it deletes them
 * after the class's tests. The tests query those lines for the 5th to the 7th through the "Mifos
 * 1.3" data utility and turn them into ledger entries and Tally vouchers. They also compare the
 * native and non-native query paths and check that amounts keep a point under a comma culture. The
 * rest check the error texts of date validation and of a query that lacks a bound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Mibooks.App;
using Mibooks.Data;
using Mibooks.Domain;
using MySql.Data.MySqlClient;
using Xunit;

namespace Mibooks.Tests
{
    /// <summary>
    /// Puts a few Mifos transactions of March 1999 into the stand-in database (stubs/mifos-db)
    /// and removes them again after the tests.
    /// </summary>
    public class MifosRowsFixture : IDisposable
    {
        private const string ConnectionString = "server=127.0.0.1;port=3306;database=mifos;uid=mifos;pwd=mifos";

        public MifosRowsFixture()
        {
            // Deletes rows with these ids left by a run that never reached Dispose, so each run
            // starts from the same rows.
            Dispose();
            // The voucher test expects the action name without its "FinancialAction-" prefix,
            // found through financial_action and then lookup_value.
            Execute("insert into lookup_value (lookup_id, lookup_name) values (99001, 'FinancialAction-PrincipalPosting'), (99002, 'FinancialAction-Disbursal')");
            Execute("insert into financial_action (fin_action_id, lookup_id) values (9901, 99001), (9902, 99002)");
            Execute("insert into gl_code (glcode_id, glcode_value) values (9901, 'Cash'), (9902, 'Loans')");
            Execute("insert into currency (currency_id, currency_code) values (9901, 'INR')");
            Execute("insert into personnel (personnel_id, display_name) values (9901, 'Loan Officer')");
            // trxn_id, account_trxn_id, fin_action_id, glcode_id, amount, action_date, debit_credit_flag
            AddLine(99001, 9901, 9902, 9902, 75, "1999-03-04", 0);
            // Rows 99002 to 99005 fall on the 5th and the 7th, inside the tested range. Row 99001
            // lies one day before it and row 99006 one day after, so inclusive bounds give exactly
            // four rows. Rows that share an account_trxn_id form one voucher, here 9902 and 9903.
            AddLine(99002, 9902, 9902, 9902, 150.5, "1999-03-05", 0);
            // Flag 1 marks the credit side: the voucher test expects this Cash row as credit and
            // the flag-0 Loans row as debit.
            AddLine(99003, 9902, 9902, 9901, 150.5, "1999-03-05", 1);
            AddLine(99004, 9903, 9901, 9901, 20, "1999-03-07", 0);
            AddLine(99005, 9903, 9901, 9902, 20, "1999-03-07", 1);
            AddLine(99006, 9904, 9901, 9901, 5, "1999-03-08", 0);
        }

        /// <summary>
        /// posted_date repeats action_date, and the currency and posted_by ids point at the 9901
        /// rows that the constructor inserts.
        /// </summary>
        private static void AddLine(int trxnId, int accountTrxnId, int finActionId, int glCodeId, double amount,
                                    string actionDate, int debitCreditFlag)
        {
            Execute("insert into financial_trxn (trxn_id, account_trxn_id, fin_action_id, glcode_id, posted_amount, " +
                    "posted_amount_currency_id, action_date, posted_date, posted_by, notes, debit_credit_flag) " +
                    "values (@trxnId, @accountTrxnId, @finActionId, @glCodeId, @amount, 9901, @actionDate, @actionDate, " +
                    "9901, 'test line', @flag)",
                    new Dictionary<string, object> {
                        { "@trxnId", trxnId }, { "@accountTrxnId", accountTrxnId }, { "@finActionId", finActionId },
                        { "@glCodeId", glCodeId }, { "@amount", amount }, { "@actionDate", actionDate }, { "@flag", debitCreditFlag } });
        }

        /// <summary>
        /// Opens a new connection for each statement, after binding the parameters; passing null
        /// parameters means there are none.
        /// </summary>
        private static void Execute(string sql, IDictionary<string, object> parameters = null)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                foreach (KeyValuePair<string, object> parameter in parameters ?? new Dictionary<string, object>())
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes rows in reverse of the insert order, transaction lines first and lookup values
        /// last, so no row goes while a remaining test row still refers to its id.
        /// </summary>
        public void Dispose()
        {
            Execute("delete from financial_trxn where trxn_id between 99001 and 99006");
            Execute("delete from personnel where personnel_id = 9901");
            Execute("delete from currency where currency_id = 9901");
            Execute("delete from gl_code where glcode_id in (9901, 9902)");
            Execute("delete from financial_action where fin_action_id in (9901, 9902)");
            Execute("delete from lookup_value where lookup_id in (99001, 99002)");
        }
    }

    /// <summary>
    /// xUnit builds the fixture once before the first test of this class and disposes it after the
    /// last.
    /// </summary>
    public class ExportEntriesTests : IClassFixture<MifosRowsFixture>
    {
        /// <summary>
        /// Answers false to connectNatively, so getDataSet fetches rows through MifosDataImpl's
        /// non-native connection for comparison with the native ones.
        /// </summary>
        private class OdbcMifosData : MifosDataImpl
        {
            protected override bool connectNatively() { return false; }
        }

        /// <summary>From 5 March 1999 on or after, to 7 March 1999 on or before, as the screen gives them.</summary>
        private static IDictionary<QueryParameterType, string> MarchFifthToSeventh()
        {
            // Dates go through ToShortDateString, so they follow the current culture; the bounds
            // are passed as enum names.
            return new Dictionary<QueryParameterType, string> {
                { QueryParameterType.FromDate, new DateTime(1999, 3, 5).ToShortDateString() },
                { QueryParameterType.FromDateBound, DateComparisonOptions.On_Or_After.ToString() },
                { QueryParameterType.ToDate, new DateTime(1999, 3, 7).ToShortDateString() },
                { QueryParameterType.ToDateBound, DateComparisonOptions.On_Or_Before.ToString() } };
        }

        [Fact]
        public void EntriesBetweenTheDatesAreExportedAsTallyVouchers()
        {
            IMifosAccountingData mifosData = MifosAccountingDataRegistry.getMifosUtility("Mifos 1.3");
            IDictionary<string, LedgerEntry> entries = mifosData.getLedgerEntries(mifosData.getDataSet(MarchFifthToSeventh()));
            string destFile = Path.GetTempFileName();

            AccountsFormatterRegistry.getAccountsFormatterInstance("Tally 7.2").saveLedgerEntries(entries, destFile);

            List<XElement> vouchers = XDocument.Load(destFile).Descendants("VOUCHER").ToList();
            File.Delete(destFile);
            // VOUCHERNUMBER carries the account_trxn_id. Vouchers 9901 and 9904 hold only rows
            // outside the range, so they are absent.
            Assert.Equal(new[] { "9902", "9903" }, vouchers.Select(voucher => (string)voucher.Element("VOUCHERNUMBER")).OrderBy(id => id));
            XElement disbursal = vouchers.Single(voucher => (string)voucher.Element("VOUCHERNUMBER") == "9902");
            Assert.Equal("19990305", (string)disbursal.Element("DATE"));
            Assert.Equal("Disbursal", entries["9902"].FinancialAction);
            List<XElement> lines = disbursal.Elements("ALLLEDGERENTRIES.LIST").ToList();
            Assert.Equal(2, lines.Count);
            // The flag-0 Loans row becomes a deemed-positive line with a negative amount. The
            // flag-1 Cash row becomes a non-positive line with the plain amount.
            XElement debitLine = lines.Single(line => (string)line.Element("LEDGERNAME") == "Loans");
            Assert.Equal("Yes", (string)debitLine.Element("ISDEEMEDPOSITIVE"));
            Assert.Equal("-150.5", (string)debitLine.Element("AMOUNT"));
            XElement creditLine = lines.Single(line => (string)line.Element("LEDGERNAME") == "Cash");
            Assert.Equal("No", (string)creditLine.Element("ISDEEMEDPOSITIVE"));
            Assert.Equal("150.5", (string)creditLine.Element("AMOUNT"));
        }

        [Theory]
        [InlineData("Tally 7.2", "AMOUNT")]
        [InlineData("Mifos 1.3", "AmountPosted")]
        public void AmountsAreWrittenWithAPointOnAMachineThatUsesACommaForDecimals(string formatterName, string amountTag)
        {
            DateTime march5 = new DateTime(1999, 3, 5);
            LedgerEntry entry = new LedgerEntry("9902", march5, "Disbursal");
            entry.addJournalEntry(new JournalEntry("99003", "9902", JournalEntryType.Credit, "Cash", 150.5, "INR",
                march5, march5, "9901", "Loan Officer", "test line"));
            string destFile = Path.GetTempFileName();
            CultureInfo machineCulture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma for decimals, so a culture-dependent conversion would
            // write "150,5".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                AccountsFormatterRegistry.getAccountsFormatterInstance(formatterName).saveLedgerEntries(
                    new Dictionary<string, LedgerEntry> { { "9902", entry } }, destFile);
            }
            finally
            {
                // The culture is restored in finally, so a failing save does not leave the thread
                // in German formatting for later tests.
                Thread.CurrentThread.CurrentCulture = machineCulture;
            }

            XElement amount = XDocument.Load(destFile).Descendants(amountTag).Single();
            File.Delete(destFile);
            Assert.Equal("150.5", (string)amount);
        }

        [Fact]
        public void OdbcDataSourceReturnsTheSameRows()
        {
            // Each row becomes its values joined by "|", and the texts are sorted so that row
            // order does not affect the comparison.
            Func<DataTable, IEnumerable<string>> rowTexts = table => table.Rows.Cast<DataRow>()
                .Select(row => string.Join("|", row.ItemArray.Select(item => item.ToString()))).OrderBy(text => text);
            DataTable nativeRows = MifosAccountingDataRegistry.getMifosUtility("Mifos 1.3").getDataSet(MarchFifthToSeventh());

            DataTable odbcRows = new OdbcMifosData().getDataSet(MarchFifthToSeventh());

            // The four rows are 99002 to 99005 of the fixture.
            Assert.Equal(4, odbcRows.Rows.Count);
            Assert.Equal(rowTexts(nativeRows), rowTexts(odbcRows));
        }

        /// <summary>
        /// The cases, in order: no dates at all; two dates but no bounds; a To bound of Before with
        /// no To date, whose error ends with that bound's name; the 7th to the 5th; before the 5th
        /// and after the 7th, which cannot overlap; and a valid range with no error.
        /// </summary>
        public static IEnumerable<object[]> DateChoices()
        {
            string before = DateComparisonOptions.Before.ToString(), after = DateComparisonOptions.After.ToString();
            string march5 = "1999-03-05", march7 = "1999-03-07";
            yield return new object[] { null, null, null, null, DateComparisonUtil.NO_DATES_SPECIFIED };
            yield return new object[] { march5, null, march7, null, DateComparisonUtil.NO_DATE_RANGE_BOUNDS_SPECIFIED };
            yield return new object[] { march5, after, null, before, DateComparisonUtil.DATE_NOT_SPECIFIED_FOR_BOUND + before };
            yield return new object[] { march7, after, march5, before, DateComparisonUtil.DATES_NOT_ORDERED_CHRONOLOGICALLY };
            yield return new object[] { march5, before, march7, after, DateComparisonUtil.NO_COMMON_DATE_RANGE };
            yield return new object[] { march5, after, march7, before, null };
        }

        [Theory]
        [MemberData(nameof(DateChoices))]
        public void DateChoicesAreValidated(string fromDate, string fromBound, string toDate, string toBound, string expectedError)
        {
            var parameters = new Dictionary<QueryParameterType, string>();
            if (fromDate != null) parameters[QueryParameterType.FromDate] = fromDate;
            if (fromBound != null) parameters[QueryParameterType.FromDateBound] = fromBound;
            if (toDate != null) parameters[QueryParameterType.ToDate] = toDate;
            if (toBound != null) parameters[QueryParameterType.ToDateBound] = toBound;

            IList<string> errors = DateComparisonUtil.validateQueryDateChoices(parameters);

            // Compares whole lists, so each case must give exactly its one error and nothing more.
            Assert.Equal(expectedError == null ? new string[0] : new[] { expectedError }, errors);
        }

        [Fact]
        public void AnEmptyFromDateCountsAsNoFromDate()
        {
            var parameters = new Dictionary<QueryParameterType, string> {
                { QueryParameterType.FromDate, "" },
                { QueryParameterType.ToDate, "1999-03-05" },
                { QueryParameterType.ToDateBound, DateComparisonOptions.On.ToString() } };
            // An empty FromDate needs no FromDateBound, as long as ToDate has its bound.
            Assert.Empty(DateComparisonUtil.validateQueryDateChoices(parameters));

            DataTable rows = MifosAccountingDataRegistry.getMifosUtility("Mifos 1.3").getDataSet(parameters);

            // On the 5th keeps only rows 99002 and 99003 and leaves out the row of the 4th. The
            // column carries their account_trxn_id, 9902.
            Assert.Equal(new[] { "9902", "9902" }, rows.Rows.Cast<DataRow>().Select(row => row["FinancialTransactionId"].ToString()));
        }

        [Fact]
        public void ADateWithoutItsBoundMakesTheQueryThrow()
        {
            var parameters = new Dictionary<QueryParameterType, string> {
                { QueryParameterType.FromDate, "1999-03-05" } };

            // Assert.Throws demands exactly Exception, not a derived type. The message is the
            // constant followed by the missing bound's enum name.
            Exception error = Assert.Throws<Exception>(
                () => MifosAccountingDataRegistry.getMifosUtility("Mifos 1.3").getDataSet(parameters));

            Assert.Equal(MifosDataImpl.QUERY_PARAMETER_NOT_FOUND + QueryParameterType.FromDateBound, error.Message);
        }
    }
}
