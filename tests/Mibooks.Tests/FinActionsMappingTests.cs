/*
 * Checks that the "Mifos 1.3" formatter saves debit and credit action-to-account maps as a Spring
 * beans XML document. The test builds both maps from the tally masters' levelled accounts, saves
 * them to a temp file, reloads it and compares the first bean's two property maps, entry by entry
 * and in action order, with the GL codes chosen.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mibooks.App;
using Mibooks.Domain;
using Xunit;

namespace Mibooks.Tests
{
    public class FinActionsMappingTests
    {
        [Fact]
        public void EveryActionMappedIsSavedAsSpringBeansWithDebitThenCreditMap()
        {
            List<AccountObject> accounts = ChartOfAccountsTests.ReadTallyMasters().Values
                .SelectMany(account => account.getLevelledAccounts()).ToList();
            IAccountsFormatter formatter = AccountsFormatterRegistry.getAccountsFormatterInstance("Mifos 1.3");
            List<string> actions = formatter.getStandardFinancialActions();
            var debits = new Dictionary<string, AccountObject>();
            var credits = new Dictionary<string, AccountObject>();
            for (int index = 0; index < actions.Count; index++)
            {
                // Modulo wraps the index, so there can be more actions than accounts. Each action
                // credits the account after the one it debits: with 3 accounts, action 2 debits
                // account 2 and credits account 0. A repeated action name would make Add throw.
                debits.Add(actions[index], accounts[index % accounts.Count]);
                credits.Add(actions[index], accounts[(index + 1) % accounts.Count]);
            }
            string destFile = Path.GetTempFileName();

            formatter.saveFinActionMappings(debits, credits, destFile);

            XElement beans = XDocument.Load(destFile).Root;
            // The file can be deleted at this point because XDocument.Load has already read all of
            // it.
            File.Delete(destFile);
            XNamespace springBeans = "http://www.springframework.org/schema/beans";
            Assert.Equal(springBeans + "beans", beans.Name);
            List<XElement> properties = beans.Element(springBeans + "bean").Elements(springBeans + "property").ToList();
            // The order is checked as well as the names, so the debit map must be written before
            // the credit map.
            Assert.Equal(new[] { "actionToDebitAccount", "actionToCreditAccount" },
                properties.Select(property => (string)property.Attribute("Name")));
            for (int mapIndex = 0; mapIndex < 2; mapIndex++)
            {
                List<XElement> entries = properties[mapIndex].Element(springBeans + "map").Elements(springBeans + "entry").ToList();
                // Map keys must keep the order that getStandardFinancialActions returns.
                Assert.Equal(actions, entries.Select(entry => (string)entry.Attribute("key")));
                Dictionary<string, AccountObject> chosen = mapIndex == 0 ? debits : credits;
                Assert.Equal(actions.Select(action => chosen[action].GLCode), entries.Select(entry => (string)entry.Attribute("value")));
            }
            Assert.Contains("State Bank", debits.Values.Select(account => account.GLCode));
        }
    }
}
