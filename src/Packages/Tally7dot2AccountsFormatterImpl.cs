/*
 * Converts between the application's domain objects and Tally 7.2 XML. getAccountObjects reads a
 * masters export, turns every GROUP and LEDGER element into an AccountObject, links children to
 * parents by name, and returns the root accounts keyed by name. saveLedgerEntries writes an import
 * envelope whose REQUESTDATA holds one Payment voucher per ledger entry. Each journal entry
 * becomes a ledger line with a debit flag and a signed amount. The instance has no fields, only
 * constants, so reading and writing share no state and can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Mibooks.Domain;

namespace Mibooks.Packages
{
    public class Tally7dot2AccountsFormatterImpl : IAccountsFormatter
    {
        /// <summary>
        /// Names of the envelope, header and request-description elements. With their default
        /// values they form the same wrapper around every voucher export, with the report and
        /// company names as fixed text.
        /// </summary>
        private const string ENVELOPE_TAG = "ENVELOPE";
        private const string HEADER_TAG = "HEADER";
        private const string TALLYREQUEST_TAG = "TALLYREQUEST";
        private const string DEFAULT_TALLYREQUEST_TAG_VALUE = "Import Data";
        private const string BODY_TAG = "BODY";
        private const string IMPORTDATA_TAG = "IMPORTDATA";
        private const string REQUESTDESC_TAG = "REQUESTDESC";
        private const string REPORTNAME_TAG = "REPORTNAME";
        private const string DEFAULT_REPORTNAME_TAG_VALUE = "All Masters";
        private const string STATICVARIABLES_TAG = "STATICVARIABLES";
        private const string SVCURRENTCOMPANY_TAG = "SVCURRENTCOMPANY";
        private const string DEFAULT_SVCURRENTCOMPANY_TAG_VALUE = "My Company";
        private const string REQUESTDATA_TAG = "REQUESTDATA";
        private const string TALLYMESSAGE_TAG = "TALLYMESSAGE";

        /// <summary>
        /// Voucher element and attribute names. The DEFAULT_ values are written unchanged into
        /// every voucher, so each is created as a Payment and most of its flags are No.
        /// </summary>
        private const string VOUCHER_TAG = "VOUCHER";
        private const string VOUCHER_REMOTEID_ATTRIBUTE = "REMOTEID";
        private const string VOUCHER_VCHTYPE_ATTRIBUTE = "VCHTYPE";
        private const string DEFAULT_VOUCHER_VCHTYPE_ATTRIBUTE_VALUE = "Payment";
        private const string VOUCHER_ACTION_ATTRIBUTE = "ACTION";
        private const string DEFAULT_VOUCHER_ACTION_ATTRIBUTE_VALUE = "Create";
        private const string ISOPTIONAL_TAG = "ISOPTIONAL";
        private const string DEFAULT_ISOPTIONAL_TAG_VALUE = "No";
        private const string USEFORGAINLOSS_TAG = "USEFORGAINLOSS";
        private const string DEFAULT_USEFORGAINLOSS_TAG_VALUE = "No";
        private const string USEFORCOMPOUND_TAG = "USEFORCOMPOUND";
        private const string DEFAULT_USEFORCOMPOUND_TAG_VALUE = "No";
        private const string VOUCHERTYPENAME_TAG = "VOUCHERTYPENAME";
        private const string DEFAULT_VOUCHERTYPENAME_TAG_VALUE = "Payment";
        private const string DATE_TAG = "DATE";
        private const string EFFECTIVEDATE_TAG = "EFFECTIVEDATE";
        private const string ISCANCELLED_TAG = "ISCANCELLED";
        private const string DEFAULT_ISCANCELLED_TAG_VALUE = "No";
        private const string USETRACKINGNUMBER_TAG = "USETRACKINGNUMBER";
        private const string DEFAULT_USETRACKINGNUMBER_TAG_VALUE = "No";
        private const string ISPOSTDATED_TAG = "ISPOSTDATED";
        private const string DEFAULT_ISPOSTDATED_TAG_VALUE = "No";
        private const string ISINVOICE_TAG = "ISINVOICE";
        private const string DEFAULT_ISINVOICE_TAG_VALUE = "No";
        private const string DIFFACTUALQTY_TAG = "DIFFACTUALQTY";
        private const string DEFAULT_DIFFACTUALQTY_TAG_VALUE = "No";
        private const string VOUCHERNUMBER_TAG = "VOUCHERNUMBER";
        private const string PARTYLEDGERNAME_TAG = "PARTYLEDGERNAME";
        private const string ASPAYSLIP_TAG = "ASPAYSLIP";
        private const string DEFAULT_ASPAYSLIP_TAG_VALUE = "No";
        private const string GUID_TAG = "GUID";
        private const string ALTERID_TAG = "ALTERID";
        private const string ALLLEDGERENTRIES_dot_LIST_TAG = "ALLLEDGERENTRIES.LIST";
        private const string REMOVEZEROENTRIESLIST_TAG = "REMOVEZEROENTRIES";
        private const string DEFAULT_REMOVEZEROENTRIESLIST_TAG_VALUE = "No";
        private const string ISDEEMEDPOSITIVE_TAG = "ISDEEMEDPOSITIVE";
        private const string LEDGERFROMITEM_TAG = "LEDGERFROMITEM";
        private const string DEFAULT_LEDGERFROMITEM_TAG_VALUE = "No";
        private const string LEDGERNAME_TAG = "LEDGERNAME";
        private const string AMOUNT_TAG = "AMOUNT";

        /// <summary>
        /// Names read when parsing a chart of accounts: GROUP and LEDGER elements carry a NAME
        /// attribute and a PARENT child.
        /// </summary>
        public const string ACCOUNT_GROUP_ELEMENT_TAG_NAME = "GROUP";
        public const string ACCOUNT_NAME_ATTRIBUTE = "NAME";
        public const string PARENT_ELEMENT_TAG_NAME = "PARENT";
        public const string LEDGER_ELEMENT_TAG_NAME = "LEDGER";
        /// <summary>
        /// Four-digit year followed by two-digit month and day, with no separators.
        /// </summary>
        protected const string TallyDateFormatString = "yyyyMMdd";

        /// <summary>
        /// Internal, so only code inside this assembly can create an instance.
        /// </summary>
        internal Tally7dot2AccountsFormatterImpl() { }

        /// <summary>
        /// Returns only root accounts, meaning heads and parentless ledgers, keyed by name. Groups
        /// and ledgers nested below them are reached through getAccounts on each root. Two roots
        /// with the same name make Dictionary.Add throw ArgumentException. The reader, and with it
        /// the file, is closed when the using block ends, whether parsing succeeds or throws.
        /// </summary>
        public IDictionary<string, AccountObject> getAccountObjects(string accountsFile)
        {
            XElement accountsXElement = null;
            using (XmlReader reader = XmlReader.Create(accountsFile))
            {
                try
                {
                    while (reader.NodeType != XmlNodeType.Element) reader.Read();

                }
                catch (XmlException)
                {
                    throw;
                }
                // With the reader on the first element, past any declaration, comments or
                // whitespace, XElement.Load takes that element and its whole subtree as the root.
                accountsXElement = XElement.Load(reader);

                IList<AccountObject> accounts = getAccountsAsListItems(accountsXElement);
                IDictionary<string, AccountObject> accountsObject = new Dictionary<string, AccountObject>();
                foreach (AccountObject accountObject in accounts)
                {
                    accountsObject.Add(accountObject.Name, accountObject);
                }
                return accountsObject;
            }
        }
        /// <summary>
        /// Writes the whole file in one pass: envelope, header and request description, then each
        /// ledger entry from the dictionary's values in enumeration order. The dictionary keys are
        /// never written, and an existing file at destFilename is overwritten.
        /// </summary>
        public void saveLedgerEntries(IDictionary<string, LedgerEntry> entriesToSave, string destFilename)
        {
            XmlWriterSettings settings = getXMLWriterSettings();
            // Counts only the elements left open for the closing loop below: ENVELOPE, BODY,
            // IMPORTDATA and REQUESTDATA, giving 4. HEADER and REQUESTDESC are closed where they
            // are opened and so are not counted.
            int numElementsWritten = 0;
            using (XmlWriter writer = XmlWriter.Create(destFilename, settings))
            {
                writer.WriteStartElement(ENVELOPE_TAG); numElementsWritten++;
                    writer.WriteStartElement(HEADER_TAG);
                        writer.WriteElementString(TALLYREQUEST_TAG, DEFAULT_TALLYREQUEST_TAG_VALUE);
                    writer.WriteEndElement();

                    writer.WriteStartElement(BODY_TAG); numElementsWritten++;
                            writer.WriteStartElement(IMPORTDATA_TAG); numElementsWritten++;
                                writer.WriteStartElement(REQUESTDESC_TAG);
                                    writer.WriteElementString(REPORTNAME_TAG, DEFAULT_REPORTNAME_TAG_VALUE);
                                    writer.WriteStartElement(STATICVARIABLES_TAG);
                                        writer.WriteElementString(SVCURRENTCOMPANY_TAG, DEFAULT_SVCURRENTCOMPANY_TAG_VALUE);
                                    writer.WriteEndElement();
                                writer.WriteEndElement();

                                writer.WriteStartElement(REQUESTDATA_TAG); numElementsWritten++;
                                    // An empty dictionary still yields a complete envelope whose
                                    // REQUESTDATA element is empty.
                                    foreach (LedgerEntry entry in entriesToSave.Values)
                                    {
                                        writeLedgerEntryToXml(entry, writer);
                                    }
                                    // Each WriteEndElement closes the innermost open element, so
                                    // the four calls close REQUESTDATA, IMPORTDATA, BODY and
                                    // ENVELOPE in that order.
                                    for (int counter = 1; counter <= numElementsWritten; counter++)
                                        writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Builds fresh settings for each save: UTF-8 output indented two spaces per level. With
        /// CheckCharacters on, an ID or GL code holding a character not allowed in XML makes the
        /// writer throw ArgumentException instead of writing it.
        /// </summary>
        private XmlWriterSettings getXMLWriterSettings()
        {
            return new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true,
                IndentChars = "  ",
                CheckCharacters = true,
                ConformanceLevel = ConformanceLevel.Auto
            };
        }

        /// <summary>
        /// Builds the account tree. A GROUP with an empty PARENT becomes an account head. Other
        /// groups hang under their head or parent group. A LEDGER goes under its parent group or
        /// head, or becomes a root itself when it has no parent.
        /// </summary>
        private IList<AccountObject> getAccountsAsListItems(XElement accounts)
        {
            // Roots end up in topLevelAccounts. Groups and ledgers are first collected flat and
            // are only linked to parents after every element has been read, so a child may come
            // before its parent in the file.
            ISet<AccountObject> topLevelAccounts = new HashSet<AccountObject>();
            ISet<AccountObject> accountGroups = new HashSet<AccountObject>();
            ISet<AccountObject> ledgers = new HashSet<AccountObject>();
            IDictionary<string, string> accountGroupsToParents = new Dictionary<string, string>();
            IDictionary<string, string> ledgersToParents = new Dictionary<string, string>();

            // Descendants finds GROUP elements at any depth below the root, not only direct
            // children.
            IEnumerable<XElement> accountGroupsXML = from groupElement in accounts.Descendants(ACCOUNT_GROUP_ELEMENT_TAG_NAME) select groupElement;
            string name = null;
            string glCode = name;
            string parent = null;
            bool isTopLevelAccount = false;
            AccountType accountType = AccountType.AccountGroup;
            AccountObject accountItem = null;
            foreach (XElement accountGroup in accountGroupsXML)
            {
                // A GROUP without a NAME attribute makes Attribute return null, and .Value then
                // throws NullReferenceException. The GL code is just the name, so equality between
                // these accounts reduces to comparing names.
                name = accountGroup.Attribute(ACCOUNT_NAME_ATTRIBUTE).Value;
                glCode = name;
                // A PARENT element with no text counts as top level, whether it is self-closing or
                // not. One holding whitespace is treated as a group with a whitespace parent name.
                isTopLevelAccount = string.IsNullOrEmpty(accountGroup.Descendants(PARENT_ELEMENT_TAG_NAME).First().Value);
                if (isTopLevelAccount)
                {
                    accountType = AccountType.AccountHead;
                    accountItem = new AccountObject(name, accountType, glCode);
                    topLevelAccounts.Add(accountItem);
                    continue;
                }
                accountType = AccountType.AccountGroup;
                parent = accountGroup.Descendants(PARENT_ELEMENT_TAG_NAME).First().Value;
                accountItem = new AccountObject(name, accountType, parent, glCode);
                accountGroups.Add(accountItem);
                // Only non-head groups are recorded here; two of them with the same name make
                // Dictionary.Add throw ArgumentException.
                accountGroupsToParents.Add(name, parent);
            }
            IEnumerable<XElement> ledgersXML = from ledger in accounts.Descendants(LEDGER_ELEMENT_TAG_NAME) select ledger;
            foreach (XElement ledger in ledgersXML)
            {
                name = ledger.Attribute(ACCOUNT_NAME_ATTRIBUTE).Value;
                glCode = name;
                accountType = AccountType.AccountLedger;
                // A LEDGER, like a GROUP above, with no PARENT element anywhere below it makes
                // First throw InvalidOperationException, which ends the whole parse.
                parent = ledger.Descendants(PARENT_ELEMENT_TAG_NAME).First().Value;
                // An empty PARENT leaves the ledger without a parent name; such a ledger is
                // promoted to a root at the end of this method.
                if (string.IsNullOrEmpty(parent))
                {
                    accountItem = new AccountObject(name, accountType, glCode);
                }
                else
                {
                    accountItem = new AccountObject(name, accountType, parent, glCode);
                    // Two parented ledgers with the same name make this Add throw
                    // ArgumentException.
                    ledgersToParents.Add(name, parent);
                }
                ledgers.Add(accountItem);
            }

            //Organize the ledgers of account groups
            foreach (AccountObject accountGroup in accountGroups)
            {
                // Attaches to each group a copy of every ledger whose parent name equals the
                // group's name. A ledger naming no existing group or head is attached nowhere.
                parent = accountGroup.Name;
                foreach (AccountObject ledger in ledgers)
                {
                    string ledgerParent = ledger.ParentAccountName;
                    if (!string.IsNullOrEmpty(ledgerParent) && ledgerParent.Equals(parent))
                    {
                        accountGroup.addAccount(ledger);
                    }
                }
            }
            //Organize account groups
            foreach (AccountObject parentAccount in topLevelAccounts.Concat(accountGroups))
            {
                // Groups are attached under heads and under other groups alike, so nesting can go
                // to any depth. This works because addAccount's shallow copy shares its original's
                // child list. For head H, group G1 with parent H and G2 with parent G1, the copy
                // of G1 under H sees G2 whichever is attached first.
                parent = parentAccount.Name;
                foreach (AccountObject accountGroup in accountGroups)
                {
                    // A group whose parent name matches no head or group is attached nowhere and
                    // so is missing from the result. One whose parent name matches both a head and
                    // a group is attached under both.
                    if (accountGroup.ParentAccountName.Equals(parent))
                    {
                        parentAccount.addAccount(accountGroup);
                    }
                }
            }
            // Ledgers whose parent is a head rather than a group are attached directly under that
            // head.
            foreach (AccountObject accountHead in topLevelAccounts)
            {
                parent = accountHead.Name;
                foreach (AccountObject ledger in ledgers)
                {
                    string ledgerParent = ledger.ParentAccountName;
                    if (!string.IsNullOrEmpty(ledgerParent) && ledgerParent.Equals(parent))
                    {
                        accountHead.addAccount(ledger);
                    }
                }
            }

            // Parentless ledgers become roots alongside the heads and keep type AccountLedger.
            foreach (AccountObject ledger in ledgers)
            {
                string ledgerParent = ledger.ParentAccountName;
                if (string.IsNullOrEmpty(ledgerParent)) topLevelAccounts.Add(ledger);
            }
            // Example: GROUP Assets with empty PARENT, GROUP Loans with PARENT Assets, LEDGER
            // Branch Loans with PARENT Loans, and LEDGER Petty with empty PARENT. These give two
            // roots: Assets (head) holding Loans (group) holding Branch Loans, and Petty on its
            // own. Root order follows HashSet enumeration.
            return topLevelAccounts.ToList();
        }

        /// <summary>
        /// Writes one TALLYMESSAGE holding a single VOUCHER for the ledger entry. Inside it goes
        /// one ALLLEDGERENTRIES.LIST per journal entry, in the order getJournalEntries returns
        /// them. The entry ID serves as both VOUCHERNUMBER and ALTERID.
        /// </summary>
        private void writeLedgerEntryToXml(LedgerEntry ledgerEntry, XmlWriter writer)
        {
            string ledgerEntryID = ledgerEntry.LedgerEntryID;
            // Generated once and used for both the REMOTEID attribute and the GUID element, so the
            // two always match within a voucher.
            string voucherGUID = getVoucherGUID(ledgerEntryID);

                writer.WriteStartElement(TALLYMESSAGE_TAG);
                    writer.WriteStartElement(VOUCHER_TAG);
                        writer.WriteAttributeString(VOUCHER_REMOTEID_ATTRIBUTE, voucherGUID);
                        writer.WriteAttributeString(VOUCHER_VCHTYPE_ATTRIBUTE, DEFAULT_VOUCHER_VCHTYPE_ATTRIBUTE_VALUE);
                        writer.WriteAttributeString(VOUCHER_ACTION_ATTRIBUTE, DEFAULT_VOUCHER_ACTION_ATTRIBUTE_VALUE);
                        writer.WriteElementString(ISOPTIONAL_TAG, DEFAULT_ISOPTIONAL_TAG_VALUE);
                        writer.WriteElementString(USEFORGAINLOSS_TAG, DEFAULT_USEFORGAINLOSS_TAG_VALUE);
                        writer.WriteElementString(USEFORCOMPOUND_TAG, DEFAULT_USEFORCOMPOUND_TAG_VALUE);
                        writer.WriteElementString(VOUCHERTYPENAME_TAG, DEFAULT_VOUCHERTYPENAME_TAG_VALUE);
                        // DATE and EFFECTIVEDATE both take the transaction date, formatted with
                        // the yyyyMMdd pattern.
                        writer.WriteElementString(DATE_TAG, ledgerEntry.TransactionDate.ToString(TallyDateFormatString));
                        writer.WriteElementString(EFFECTIVEDATE_TAG, ledgerEntry.TransactionDate.ToString(TallyDateFormatString));
                        writer.WriteElementString(ISCANCELLED_TAG, DEFAULT_ISCANCELLED_TAG_VALUE);
                        writer.WriteElementString(USETRACKINGNUMBER_TAG, DEFAULT_USETRACKINGNUMBER_TAG_VALUE);
                        writer.WriteElementString(ISPOSTDATED_TAG, DEFAULT_ISPOSTDATED_TAG_VALUE);
                        writer.WriteElementString(ISINVOICE_TAG, DEFAULT_ISINVOICE_TAG_VALUE);
                        writer.WriteElementString(DIFFACTUALQTY_TAG, DEFAULT_DIFFACTUALQTY_TAG_VALUE);
                        writer.WriteElementString(VOUCHERNUMBER_TAG, ledgerEntryID);
                        writer.WriteElementString(PARTYLEDGERNAME_TAG, getPartyLedgerName(ledgerEntry));
                        writer.WriteElementString(ASPAYSLIP_TAG, DEFAULT_ASPAYSLIP_TAG_VALUE);
                        writer.WriteElementString(GUID_TAG, voucherGUID);
                        writer.WriteElementString(ALTERID_TAG, ledgerEntryID);
                        foreach (JournalEntry journalEntry in ledgerEntry.getJournalEntries())
                        {
                            writer.WriteStartElement(ALLLEDGERENTRIES_dot_LIST_TAG);
                                writer.WriteElementString(REMOVEZEROENTRIESLIST_TAG, DEFAULT_REMOVEZEROENTRIESLIST_TAG_VALUE);
                                writer.WriteElementString(ISDEEMEDPOSITIVE_TAG, getIsDeemedPositive(journalEntry.DebitOrCredit));
                                writer.WriteElementString(LEDGERFROMITEM_TAG, DEFAULT_LEDGERFROMITEM_TAG_VALUE);
                                writer.WriteElementString(LEDGERNAME_TAG, journalEntry.AccountGLCode);
                                writer.WriteElementString(AMOUNT_TAG, getAmount(journalEntry));
                            writer.WriteEndElement();
                        }
                    writer.WriteEndElement();
                writer.WriteEndElement();
        }

        private string getVoucherGUID(string ledgerEntryID)
        {
            // Uses a new random GUID on every call, so exporting the same entry twice gives
            // different IDs. The entry ID is left-padded with zeros to eight characters: ID 42
            // gives the GUID, a hyphen and 00000042. An ID already eight or more characters long
            // is kept whole.
            return Guid.NewGuid().ToString() + '-' + ledgerEntryID.PadLeft(8, '0');
        }

        private string getPartyLedgerName(LedgerEntry ledgerEntry)
        {
            // Falls back to the literal ledger name Cash when the entry has no journal entries;
            // otherwise it uses the first journal entry's GL code. The entries are copied into a
            // list only to index the first one.
            string partyLedgerName = "Cash";
            List<JournalEntry> journalEntries = new List<JournalEntry>(ledgerEntry.getJournalEntries());
            if (journalEntries.Count > 0)
            {
                partyLedgerName = journalEntries[0].AccountGLCode;
            }
            return partyLedgerName;
        }
        private string getIsDeemedPositive(JournalEntryType debitOrCredit)
        {
            // Yes for a debit; a credit, or any other JournalEntryType value, gives No.
            string isDeemedPositive = "No";
            if (debitOrCredit.Equals(JournalEntryType.Debit))
            {
                isDeemedPositive = "Yes";
            }
            return isDeemedPositive;
        }
        /// <summary>
        /// Debits are negated, e.g. a debit of 150.5 is written as "-150.5" and a credit of 150.5
        /// as "150.5", with a point whatever the machine's locale.
        /// </summary>
        private string getAmount(JournalEntry journalEntry)
        {
            double amount = journalEntry.Amount;
            if (journalEntry.DebitOrCredit.Equals(JournalEntryType.Debit))
            {
                amount = amount * -1;
            }
            return amount.ToString(CultureInfo.InvariantCulture);
        }
        public void saveChartOfAccounts(IDictionary<string, AccountObject> accountsToSave, string destFilename) { throw new Exception("This operation is not implemented"); }

        public List<string> getStandardFinancialActions() { throw new Exception("This operation is not implemented"); }

        public void saveFinActionMappings(IDictionary<string, AccountObject> accountsToDebit, IDictionary<string, AccountObject> accountsToCredit, string destFilename) { throw new Exception("This operation is not implemented"); }
    }
}
