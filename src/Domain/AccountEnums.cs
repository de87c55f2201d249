/*
 * Defines the fixed vocabularies for accounts and postings. The formatter walks AccountHead in
 * numeric order to write chart sections, skipping None, and exports FinancialActionType member
 * names verbatim, so renaming or reordering members changes the written files.
 */
namespace Mibooks.Domain
{
    public enum AccountHead { None, Asset, Liability, Income, Expenditure };
    public enum AccountType { AccountHead, AccountGroup, AccountLedger };

    public enum FinancialActionType
    {
        PRINCIPALPOSTING, INTERESTPOSTING, FEEPOSTING, PENALTYPOSTING, ROUNDING, 
        MANDATORYDEPOSIT, VOLUNTORYDEPOSIT, MANDATORYWITHDRAWAL, VOLUNTORYWITHDRAWAL, SAVINGS_INTERESTPOSTING, DISBURSAL,
        MISCFEEPOSTING, MISCPENALTYPOSTING, CUSTOMERACCOUNTMISCFEESPOSTING,
        MANDATORYDEPOSIT_ADJUSTMENT, VOLUNTORYDEPOSIT_ADJUSTMENT, 
        MANDATORYWITHDRAWAL_ADJUSTMENT, VOLUNTORYWITHDRAWAL_ADJUSTMENT,
        WRITEOFF
    };
}
