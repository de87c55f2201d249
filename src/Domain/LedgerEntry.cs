/*
 * Groups the journal lines of one transaction under an id, a transaction date and a financial
 * action name. Lines either arrive as a list copied at construction or are appended one at a time
 * through addJournalEntry.
 */
using System;
using System.Collections.Generic;

namespace Mibooks.Domain
{
    [Serializable()]
    public class LedgerEntry
    {
        public readonly string LedgerEntryID;
        public readonly DateTime TransactionDate;
        public readonly string FinancialAction;

        private readonly ICollection<JournalEntry> JournalEntries = new List<JournalEntry>();

        public LedgerEntry(string ledgerEntryId, DateTime txnDate, string financialAction)
        {
            LedgerEntryID = ledgerEntryId;
            TransactionDate = txnDate;
            FinancialAction = financialAction;
        }

        public LedgerEntry(string ledgerEntryId, List<JournalEntry> journalEntries, DateTime txnDate, string financialAction)
                            : this(ledgerEntryId, txnDate, financialAction)
        {
            // Replaces the empty list from the field initializer with a copy, so later changes to
            // the caller's list do not reach this entry; a null list throws ArgumentNullException.
            JournalEntries = new List<JournalEntry>(journalEntries);
        }

        /// <summary>
        /// Hands back the stored collection itself, not a copy, so anything added through it is
        /// exported with the entry just as with addJournalEntry.
        /// </summary>
        public ICollection<JournalEntry> getJournalEntries()
        {
            return JournalEntries;
        }

        public void addJournalEntry(JournalEntry journalEntry)
        {
            JournalEntries.Add(journalEntry);
        }
    }
}
