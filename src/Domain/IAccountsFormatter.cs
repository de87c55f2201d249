/*
 * Declares the export side of account data: each save method takes the caller's dictionaries and a
 * destination path and writes one file, and getStandardFinancialActions supplies action names that
 * can key the debit and credit dictionaries.
 */
using System.Collections.Generic;

namespace Mibooks.Domain
{
    public interface IAccountsFormatter
    {
        IDictionary<string, AccountObject> getAccountObjects(string accountsFile);
        void saveChartOfAccounts(IDictionary<string, AccountObject> accountsToSave, string destFilename);
        List<string> getStandardFinancialActions();
        void saveFinActionMappings(
            IDictionary<string, AccountObject> accountsToDebit,
            IDictionary<string, AccountObject> accountsToCredit,
            string destFilename);
        void saveLedgerEntries(IDictionary<string, LedgerEntry> entriesToSave, string destFilename);
    }
}
