/*
 * Reads a Tally master file that sits beside the tests through the "Tally 7.2" formatter and
 * checks the account tree it builds. It then gives the four top-level accounts their head types
 * and checks the XML that the "Mifos 1.3" formatter writes from them. A third test feeds two kinds
 * of bad input and expects the read to throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mibooks.App;
using Mibooks.Domain;
using Xunit;

namespace Mibooks.Tests
{
    public class ChartOfAccountsTests
    {
        /// <summary>
        /// The path is resolved against the test run's base directory, so the file must be copied
        /// into a Data folder of the build output.
        /// </summary>
        public static readonly string TallyMastersFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "TallyMasters.xml");

        public static IDictionary<string, AccountObject> ReadTallyMasters()
        {
            return AccountsFormatterRegistry.getAccountsFormatterInstance("Tally 7.2").getAccountObjects(TallyMastersFile);
        }

        /// <summary>
        /// Sorts the names before joining them, so the result does not depend on the order the
        /// accounts come in; Cash and Bank Accounts give "Bank Accounts,Cash".
        /// </summary>
        private static string Names(IEnumerable<AccountObject> accounts)
        {
            return string.Join(",", accounts.Select(account => account.Name).OrderBy(name => name));
        }

        [Fact]
        public void ReadingATallyChartGivesItsTopLevelAccountsWithGroupsAndLedgersNested()
        {
            IDictionary<string, AccountObject> accounts = ReadTallyMasters();

            // Only top-level accounts are dictionary values. Groups such as Bank Accounts and
            // ledgers such as State Bank sit below them, and a group may hold another group, as
            // Savings Banks shows.
            Assert.Equal("Current Assets,Current Liabilities,Direct Incomes,Indirect Expenses", Names(accounts.Values));
            AccountObject assets = accounts["Current Assets"];
            Assert.Equal(AccountType.AccountHead, assets.AccountType);
            Assert.Equal("Bank Accounts,Cash", Names(assets.getAccounts()));
            AccountObject bankAccounts = assets.getAccounts().Single(account => account.Name == "Bank Accounts");
            Assert.Equal(AccountType.AccountGroup, bankAccounts.AccountType);
            Assert.Equal("Current Assets", bankAccounts.ParentAccountName);
            Assert.Equal("Savings Banks,State Bank", Names(bankAccounts.getAccounts()));
            AccountObject stateBank = bankAccounts.getAccounts().Single(account => account.Name == "State Bank");
            Assert.Equal(AccountType.AccountLedger, stateBank.AccountType);
            AccountObject savingsBanks = bankAccounts.getAccounts().Single(account => account.Name == "Savings Banks");
            Assert.Equal(AccountType.AccountGroup, savingsBanks.AccountType);
            // Single also checks that Savings Banks holds exactly one account.
            Assert.Equal("Post Office Savings", savingsBanks.getAccounts().Single().Name);
            Assert.Equal("Salaries", accounts["Indirect Expenses"].getAccounts().Single().Name);
        }

        [Fact]
        public void ClassifiedChartIsSavedForMifosWithEachAccountUnderItsHead()
        {
            IDictionary<string, AccountObject> accounts = ReadTallyMasters();
            // Each top-level account gets a head type before saving, and the heads written below
            // follow these types.
            accounts["Current Assets"].setAccountHeadType(AccountHead.Asset);
            accounts["Current Liabilities"].setAccountHeadType(AccountHead.Liability);
            accounts["Direct Incomes"].setAccountHeadType(AccountHead.Income);
            accounts["Indirect Expenses"].setAccountHeadType(AccountHead.Expenditure);
            string destFile = Path.GetTempFileName();

            AccountsFormatterRegistry.getAccountsFormatterInstance("Mifos 1.3").saveChartOfAccounts(accounts, destFile);

            XElement chart = XDocument.Load(destFile).Root;
            // The file is deleted once loaded and before the asserts, so a failing assert leaves
            // no temp file behind.
            File.Delete(destFile);
            Assert.Equal("configuration", chart.Name.LocalName);
            List<XElement> heads = chart.Element("ChartOfAccounts").Elements().ToList();
            // Heads come out in asset, liability, income, expenditure order with codes 10000 to
            // 40000. Each head holds one GLAccount named after the top-level account given that
            // type.
            Assert.Equal(new[] { "GLAssetsAccount", "GLLiabilitiesAccount", "GLIncomeAccount", "GLExpenditureAccount" },
                heads.Select(head => head.Name.LocalName));
            Assert.Equal(new[] { "10000", "20000", "30000", "40000" }, heads.Select(head => (string)head.Attribute("code")));
            Assert.Equal(new[] { "Current Assets", "Current Liabilities", "Direct Incomes", "Indirect Expenses" },
                heads.Select(head => (string)head.Element("GLAccount").Attribute("Name")));
            XElement assets = heads[0].Element("GLAccount");
            XElement bankAccounts = assets.Elements("GLAccount").Single(account => (string)account.Attribute("Name") == "Bank Accounts");
            // Below Bank Accounts the account names are read from the code attribute rather than
            // from Name.
            Assert.Equal(new[] { "Savings Banks", "State Bank" },
                bankAccounts.Elements("GLAccount").Select(account => (string)account.Attribute("code")).OrderBy(code => code));
            Assert.Equal("Post Office Savings", (string)bankAccounts.Elements("GLAccount")
                .Single(account => (string)account.Attribute("code") == "Savings Banks").Element("GLAccount").Attribute("code"));
            // The reading test does not check Member Savings; here it must be the first account
            // under Current Liabilities.
            Assert.Equal("Member Savings", (string)heads[1].Element("GLAccount").Element("GLAccount").Attribute("Name"));
        }

        /// <summary>
        /// One input is plain text. The other is XML with two top-level GROUP entries that are both
        /// named Assets. ThrowsAny passes for any exception type.
        /// </summary>
        [Theory]
        [InlineData("Current Assets, Cash, Bank")]
        [InlineData("<ENVELOPE><GROUP NAME=\"Assets\"><PARENT/></GROUP><GROUP NAME=\"Assets\"><PARENT/></GROUP></ENVELOPE>")]
        public void ReadingAFileThatIsNotXmlOrHasTwoTopLevelEntriesOfOneNameThrows(string content)
        {
            string accountsFile = Path.GetTempFileName();
            File.WriteAllText(accountsFile, content);
            try
            {
                Assert.ThrowsAny<Exception>(() =>
                    AccountsFormatterRegistry.getAccountsFormatterInstance("Tally 7.2").getAccountObjects(accountsFile));
            }
            finally
            {
                // Runs whether or not the assert passes, so the temp file is removed either way.
                File.Delete(accountsFile);
            }
        }
    }
}
