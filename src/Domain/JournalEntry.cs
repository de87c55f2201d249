/*
 * Holds one debit or credit line of a ledger entry: account GL code, amount, currency, effective
 * and posting dates, poster and narration. Every field is readonly and set once by the
 * constructor, so a line cannot change after it is built; LedgerEntryId names the parent entry,
 * but nothing here checks that it matches.
 */
using System;

namespace Mibooks.Domain
{
    public enum JournalEntryType { Debit, Credit };

    [Serializable()]
    public class JournalEntry
    {
        public readonly string JournalEntryId;
        public readonly string LedgerEntryId;
        public readonly JournalEntryType DebitOrCredit;
        public readonly string AccountGLCode;
        public readonly double Amount;
        public readonly string CurrencyCode;
        /// <summary>
        /// Exported as the journal line's TransactedOnDate, while PostingDate becomes PostedOnDate;
        /// both lose their time of day in that output.
        /// </summary>
        public readonly DateTime EffectiveDate;
        public readonly DateTime PostingDate;
        public readonly string PostedByUserid;
        public readonly string PostedByUsername;
        public readonly string Narration;

        /// <summary>
        /// Stores each argument exactly as passed, with no validation: null strings, a negative
        /// amount or a mismatched LedgerEntryId are kept and later written out as they are.
        /// </summary>
        public JournalEntry(string journalEntryId, string ledgerEntryId, JournalEntryType debitOrCredit, 
                            string accountGLCode, double amount, string currencyCode, DateTime effectiveDate, DateTime postingDate, 
                            string postedByUserid, string postedByUsername, string narration)
        {
            JournalEntryId = journalEntryId;
            LedgerEntryId = ledgerEntryId;
            DebitOrCredit = debitOrCredit;
            AccountGLCode = accountGLCode;
            Amount = amount;
            CurrencyCode = currencyCode;
            EffectiveDate = effectiveDate;
            PostingDate = postingDate;
            PostedByUserid = postedByUserid;
            PostedByUsername = postedByUsername;
            Narration = narration;
        }
    }
}
