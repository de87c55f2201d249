/*
 * Writes accounting data as XML files in the element layout the constants below define: a chart of
 * accounts grouped under four head sections, a beans configuration mapping financial actions to
 * debit and credit GL codes, and transaction entries with their journal lines. Each public save
 * method opens its own XmlWriter on the destination path with settings from getXMLWriterSettings.
 * It then writes the root elements, hands nested content to private helpers and closes the
 * elements in reverse order. The chart path walks AccountHead values, filters the caller's
 * dictionary once per head and recurses into child accounts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Mibooks.Domain;
using System.IO;
using System.Windows.Forms;

namespace Mibooks.Packages
{
    public class Mifos1dot3AccountsFormatterImpl : IAccountsFormatter
    {
        /// <summary>
        /// Enum.GetNames orders by underlying value, so this holds ASSETS, LIABILITIES, INCOME,
        /// EXPENDITURE in that order.
        /// </summary>
        public string[] accountHeadNames = Enum.GetNames(typeof(mifosAccountHeadAttrCodeNamesValues));

        #region Constants
        /// <summary>
        /// Chart output nests as configuration, then ChartOfAccounts, then one head element per
        /// AccountHead other than None, then GLAccount elements nested to any depth.
        /// </summary>
        public const string mifosConfigurationRootElement = "configuration";
        public const string mifosCOAElement = "ChartOfAccounts";
        public const string mifosGLAssetsElement = "GLAssetsAccount";
        public const string mifosGLLiabilitiesElement = "GLLiabilitiesAccount";
        public const string mifosGLIncomeElement = "GLIncomeAccount";
        public const string mifosGLExpenditureElement = "GLExpenditureAccount";

        public const string mifosGLAccountElement = "GLAccount";
        /// <summary>
        /// Account elements carry the code attribute before Name, while head elements write Name
        /// first.
        /// </summary>
        public const string mifosGLCodeAttribute = "code";
        public const string mifosGLNameAttribute = "Name";

        public const string mifosRootElementDataExchange = "DataExchange";

        /// <summary>
        /// Ledger output nests as DataExchange, then AccountingEntries, then one TransactionEntry
        /// per ledger entry, then one JournalEntries element per journal line despite the plural
        /// name.
        /// </summary>
        public const string mifosAccountingEntriesElement = "AccountingEntries";
        public const string mifosLedgerEntryElement = "TransactionEntry";
        public const string mifosJournalEntryElement = "JournalEntries";

        /// <summary>
        /// A date-only pattern: time of day is dropped, so postings at different hours of the same
        /// day write the same string.
        /// </summary>
        protected const string dateFormatString = "yyyy-MM-dd";

        /// <summary>
        /// The numeric values double as indexes into PropertyNamesStringValues below. Since
        /// GetNames sorts by value, index 0 gives "actionToDebitAccount" and index 1 gives
        /// "actionToCreditAccount", and changing either value would shift that lookup.
        /// </summary>
        public enum PropertyNames
        {
            actionToDebitAccount = 0,
            actionToCreditAccount = 1
        }
        public string[] PropertyNamesStringValues = Enum.GetNames(typeof(PropertyNames));
        /// <summary>
        /// These values mirror the code strings hard-coded in getAccountHeadElementCodeValue; the
        /// two are not linked, so editing one leaves the other unchanged.
        /// </summary>
        public enum mifosAccountHeadAttrCodeNamesValues
        {
            ASSETS = 10000,
            LIABILITIES = 20000,
            INCOME = 30000,
            EXPENDITURE = 40000
        };
        /// <summary>
        /// Attributes for the root of the action-mapping file; the namespace values are written as
        /// declarations, with the xsi prefix bound before schemaLocation uses it.
        /// </summary>
        public const string finActionsMappingRootElementName = "beans";
        public const string finActionsMappingRootElementAttrXmlns = "xmlns";
        public const string finActionsMappingRootElementAttrValueXmlns = @"http://www.springframework.org/schema/beans";
        public const string finActionsMappingRootElementAttrXmlnsXsi = "xmlns:xsi";
        public const string finActionsMappingRootElementAttrValueXmlnsXsi = @"http://www.w3.org/2001/XMLSchema-instance";
        public const string finActionsMappingRootElementAttrXsiSchemaLocation = "xsi:schemaLocation";
        public const string finActionsMappingRootElementAttrValueXsiSchemaLocation = @"http://www.springframework.org/schema/beans  http://www.springframework.org/schema/beans/spring-beans-2.0.xsd";

        /// <summary>
        /// The single bean element gets these four fixed attribute pairs, in the order
        /// saveFinActionMappings writes them.
        /// </summary>
        public const string finActionsMappingBeanElement = "bean";
        public const string beanAttributeId = "id";
        public const string beanAttributeValueID = "financialRules";

        public const string beanAttributeClass = "class";
        public const string beanAttributeValueClass = @"org.mifos.application.accounts.financial.util.helpers.FinancialRules";

        public const string beanAttributeAbstract = "abstract";
        public const string beanAttributeValueAbstract = @"false";

        public const string beanAttributeFactory_method = "factory-method";
        public const string beanAttributeValueFactory_method = @"getInstance";

        public const string finActionsPropertyElement = "property";
        public const string finActionsPropertyElementAttrName = "Name";

        public const string finActionsMapElement = "map";

        /// <summary>
        /// Each mapping becomes an entry whose key is the financial action name and whose value is
        /// the mapped account's GL code.
        /// </summary>
        public const string finActionsEntryElement = "entry";
        public const string finActionsEntryElementAttrKey = "key";
        public const string finActionsEntryElementAttrValue = "value";

        #endregion Constants

        /// <summary>
        /// Only code in this assembly can create an instance.
        /// </summary>
        internal Mifos1dot3AccountsFormatterImpl() { }

        /// <summary>
        /// Creates or overwrites destFilename. For every head except None it writes one head
        /// element with its Name and code, then each dictionary account whose AccountHeadType
        /// matches, with descendants nested beneath it. Accounts whose head is None are never
        /// written. A child that is also a dictionary value with the same head appears twice, once
        /// at head level and once under its parent.
        /// </summary>
        public void saveChartOfAccounts(IDictionary<string, AccountObject> accountsToSave, string destFilename)
        {
            List<AccountObject> accountsByHeadType = null;
            XmlWriterSettings xmlWriterSettings = this.getXMLWriterSettings();

            using (XmlWriter writer = XmlWriter.Create(destFilename, xmlWriterSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(mifosConfigurationRootElement);
                writer.WriteStartElement(mifosCOAElement);

                string headElementName; string headElementNameValue;
                string headElementCodeName = null;
                // GetValues returns values in numeric order, so sections come out as Asset,
                // Liability, Income, Expenditure.
                foreach (AccountHead mibooksAccountHead in Enum.GetValues(typeof(AccountHead)))
                {
                    if (!mibooksAccountHead.Equals(AccountHead.None))
                    {
                        headElementName = this.getAccountHeadElementName(mibooksAccountHead);
                        headElementNameValue = this.getAccountHeadElementNameValue(mibooksAccountHead);
                        headElementCodeName = this.getAccountHeadElementCodeValue(mibooksAccountHead);

                        // Rescans the whole dictionary for each head, four passes in all.
                        accountsByHeadType = getAccountsByHead(accountsToSave, mibooksAccountHead);
                        
                        // Written even when no account matches, giving an empty section such as a
                        // GLIncomeAccount with Name INCOME and code 30000.
                        writer.WriteStartElement(headElementName);
                        writer.WriteAttributeString(mifosGLNameAttribute, headElementNameValue);
                        writer.WriteAttributeString(mifosGLCodeAttribute, headElementCodeName);
                        
                        foreach (AccountObject account in accountsByHeadType)
                        {
                            this.writeAccountToXml(account, writer);
                        }
                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement(); //for 'ChartOfAccounts
                writer.WriteEndElement();  //for 'configuration'
                writer.Flush();
            }
        }

        /// <summary>
        /// Builds a new list of all 19 FinancialActionType names on every call, in declaration
        /// order from PRINCIPALPOSTING to WRITEOFF, because the members have implicit increasing
        /// values.
        /// </summary>
        public List<string> getStandardFinancialActions()
        {
            return Enum.GetNames(typeof(FinancialActionType)).ToList<string>();
        }

        /// <summary>
        /// Creates or overwrites destFilename with a beans root, one bean and two property
        /// elements, debit first and credit second, each holding a map of entry elements. An empty
        /// dictionary yields an empty map, and an action present in only one dictionary appears
        /// only in that map.
        /// </summary>
        public void saveFinActionMappings(
            IDictionary<string, AccountObject> accountsToDebit, 
            IDictionary<string, AccountObject> accountsToCredit, 
            string destFilename)
        {
            XmlWriterSettings xmlWriterSettings = this.getXMLWriterSettings();

            using (XmlWriter writer = XmlWriter.Create(destFilename, xmlWriterSettings))
            {
                writer.WriteStartDocument();

                // Passing the namespace URI with no prefix makes the writer declare it as the
                // default namespace on the root element.
                writer.WriteStartElement(finActionsMappingRootElementName, finActionsMappingRootElementAttrValueXmlns);
                // The xmlns prefix with local name xsi writes the xmlns:xsi declaration that binds
                // the xsi prefix.
                writer.WriteAttributeString(finActionsMappingRootElementAttrXmlns,"xsi", null, finActionsMappingRootElementAttrValueXmlnsXsi);
                // No namespace is passed here, so this relies on the xsi prefix bound by the
                // previous line.
                writer.WriteAttributeString("xsi", "schemaLocation", null, finActionsMappingRootElementAttrValueXsiSchemaLocation);

                writer.WriteStartElement(finActionsMappingBeanElement);
                writer.WriteAttributeString(beanAttributeId, beanAttributeValueID);
                writer.WriteAttributeString(beanAttributeClass, beanAttributeValueClass);
                writer.WriteAttributeString(beanAttributeAbstract, beanAttributeValueAbstract);
                writer.WriteAttributeString(beanAttributeFactory_method, beanAttributeValueFactory_method);

                writer.WriteStartElement(finActionsPropertyElement);
                // Index 0 resolves to "actionToDebitAccount", the Name attribute of the debit
                // property.
                writer.WriteAttributeString(finActionsPropertyElementAttrName, PropertyNamesStringValues[(int)PropertyNames.actionToDebitAccount]);
                writer.WriteStartElement(finActionsMapElement);
                // For example, a pair mapping INTERESTPOSTING to an account with GL code 31101
                // writes an entry with key INTERESTPOSTING and value 31101.
                writeDrOrCrEntries(accountsToDebit, writer);
                writer.WriteEndElement();//map
                writer.WriteEndElement(); //property

                writer.WriteStartElement(finActionsPropertyElement);
                writer.WriteAttributeString(finActionsPropertyElementAttrName, PropertyNamesStringValues[(int)PropertyNames.actionToCreditAccount]);
                writer.WriteStartElement(finActionsMapElement);
                writeDrOrCrEntries(accountsToCredit, writer);
                writer.WriteEndElement();//map
                writer.WriteEndElement(); //property

                writer.WriteEndElement();//bean tag
                writer.WriteEndElement();//beans tag
                writer.Flush();
            }
        }

        /// <summary>
        /// Creates or overwrites destFilename with one TransactionEntry per dictionary value, in
        /// the dictionary's enumeration order. The key serves only for lookup; the written id comes
        /// from each entry's LedgerEntryID. An empty dictionary still produces the DataExchange and
        /// AccountingEntries wrappers.
        /// </summary>
        public void saveLedgerEntries(IDictionary<string, LedgerEntry> entriesToSave, string destFilename)
        {
            XmlWriterSettings xmlWriterSettings = this.getXMLWriterSettings();

            using (XmlWriter writer = XmlWriter.Create(destFilename, xmlWriterSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(mifosRootElementDataExchange);
                writer.WriteStartElement(mifosAccountingEntriesElement);
                LedgerEntry ledgerEntry;
                foreach (string ledgerEntryId in entriesToSave.Keys)
                {
                    ledgerEntry = null;
                    // A null value stored under a key passes this check and then throws
                    // NullReferenceException inside writeLedgerEntryToXml.
                    if (entriesToSave.TryGetValue(ledgerEntryId, out ledgerEntry))
                    {
                        this.writeLedgerEntryToXml(ledgerEntry, writer);
                    }
                }
                writer.WriteEndElement();//for AccountingEntries
                writer.WriteEndElement();  //for 'DataExchange'
                writer.Flush();
            }
        }

        #region implementation methods

        /// <summary>
        /// None and any undefined value fall back to GLAccount; saveChartOfAccounts never passes
        /// None.
        /// </summary>
        private string getAccountHeadElementName(AccountHead head)
        {
            switch (head)
            {
                case AccountHead.Asset:
                    return mifosGLAssetsElement;
                case AccountHead.Liability:
                    return mifosGLLiabilitiesElement;
                case AccountHead.Income:
                    return mifosGLIncomeElement;
                case AccountHead.Expenditure:
                    return mifosGLExpenditureElement;
                case AccountHead.None:
                    return mifosGLAccountElement;
                default:
                    return mifosGLAccountElement;
            }
        }

        /// <summary>
        /// For the four real heads, the labels match the names in
        /// mifosAccountHeadAttrCodeNamesValues.
        /// </summary>
        private string getAccountHeadElementNameValue(AccountHead head)
        {
            switch (head)
            {
                case AccountHead.Asset:
                    return "ASSETS";
                case AccountHead.Liability:
                    return "LIABILITIES";
                case AccountHead.Income:
                    return "INCOME";
                case AccountHead.Expenditure:
                    return "EXPENDITURE";
                case AccountHead.None:
                    return "ACCOUNT";
                default:
                    return "ACCOUNT";
            }
        }

        /// <summary>
        /// Returns the head codes as strings, with "-1" for None or any other value.
        /// </summary>
        private string getAccountHeadElementCodeValue(AccountHead head)
        {
            switch (head)
            {
                case AccountHead.Asset:
                    return "10000";
                case AccountHead.Liability:
                    return "20000";
                case AccountHead.Income:
                    return "30000";
                case AccountHead.Expenditure:
                    return "40000";
                case AccountHead.None:
                    return "-1";
                default:
                    return "-1";
            }
        }

        /// <summary>
        /// Returns matching accounts in the dictionary's enumeration order, or an empty list when
        /// none match; a null dictionary value throws at the AccountHeadType read.
        /// </summary>
        private List<AccountObject> getAccountsByHead(IDictionary<string, AccountObject> accountsToSave, AccountHead accountHead)
        {
            List<AccountObject> accountsByHead = new List<AccountObject>();
            AccountObject account = null;

            foreach (string accountGLCode in accountsToSave.Keys)
            {
                if (accountsToSave.TryGetValue(accountGLCode, out account))
                {
                    // Equals on the boxed enum compares by value, so this matches exactly as ==
                    // would.
                    if (account.AccountHeadType.Equals(accountHead))
                    {
                        accountsByHead.Add(account);
                    }
                }
            }
            return accountsByHead;
        }

        /// <summary>
        /// Writes the account and then, depth first, every descendant inside it, so an account with
        /// GL code 11100 and child 11101 yields a GLAccount 11101 element nested in GLAccount
        /// 11100. There is no depth limit or visited check, so the child links must form a tree.
        /// </summary>
        private void writeAccountToXml(AccountObject account, XmlWriter writer)
        {
            string accountName = account.Name;
            string accountCode = account.GLCode;

            writer.WriteStartElement(mifosGLAccountElement);
            writer.WriteAttributeString(mifosGLCodeAttribute, accountCode);
            writer.WriteAttributeString(mifosGLNameAttribute, accountName);

            //Get Child accounts and write them as well
            foreach (AccountObject childAccount in account.getAccounts())
            {
                this.writeAccountToXml(childAccount, writer);
            }
            writer.WriteEndElement(); //close the 'account' tag
        }

        /// <summary>
        /// Keys are financial action names, and each value contributes only its GLCode; an account
        /// with a null GLCode gets an empty value attribute.
        /// </summary>
        private void writeDrOrCrEntries(IDictionary<string, AccountObject> mappedAccounts, XmlWriter writer)
        {
            AccountObject accountObj = null;
            string accountGLCode = null;
            foreach (string finActionTxn in mappedAccounts.Keys)
            {
                if (mappedAccounts.TryGetValue(finActionTxn, out accountObj))
                {
                    accountGLCode = accountObj.GLCode;

                    writer.WriteStartElement(finActionsEntryElement);
                    writer.WriteAttributeString(finActionsEntryElementAttrKey, finActionTxn);
                    writer.WriteAttributeString(finActionsEntryElementAttrValue, accountGLCode);
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes the transaction id, action name and date, then one JournalEntries element per
        /// journal line in the collection's order. An entry with no lines still gets its three
        /// header elements.
        /// </summary>
        private void writeLedgerEntryToXml(LedgerEntry ledgerEntry, XmlWriter writer)
        {
            writer.WriteStartElement(mifosLedgerEntryElement);
            writer.WriteElementString("FinancialTransactionId", ledgerEntry.LedgerEntryID);
            writer.WriteElementString("FinancialActionType", ledgerEntry.FinancialAction);
            writer.WriteElementString("TransactedOnDate", ledgerEntry.TransactionDate.ToString(dateFormatString));

            foreach (JournalEntry journalEntry in ledgerEntry.getJournalEntries())
            {
                writer.WriteStartElement(mifosJournalEntryElement);
                writer.WriteElementString("PostingId", journalEntry.JournalEntryId);
                writer.WriteElementString("AccountGLCode", journalEntry.AccountGLCode);
                // Enum ToString gives "Debit" or "Credit".
                writer.WriteElementString("DebitOrCredit", journalEntry.DebitOrCredit.ToString());
                // Written with a point as the decimal separator, whatever the machine's locale.
                writer.WriteElementString("AmountPosted", journalEntry.Amount.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("CurrencyCode", journalEntry.CurrencyCode);
                // PostingDate goes out as PostedOnDate and EffectiveDate as the line's own
                // TransactedOnDate, separate from the entry-level date above.
                writer.WriteElementString("PostedOnDate", journalEntry.PostingDate.ToString(dateFormatString));
                writer.WriteElementString("TransactedOnDate", journalEntry.EffectiveDate.ToString(dateFormatString));

                // A null Narration or user field is written as an empty element.
                writer.WriteElementString("Narration", journalEntry.Narration);
                writer.WriteElementString("PostedByUserid", journalEntry.PostedByUserid);
                writer.WriteElementString("PostedByName", journalEntry.PostedByUsername);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds fresh settings on every call. Encoding.UTF8 makes the writer emit a byte order
        /// mark, and CheckCharacters makes it throw on characters XML does not allow, for example a
        /// control character in a narration.
        /// </summary>
        private XmlWriterSettings getXMLWriterSettings()
        {
            return new XmlWriterSettings()
            {
                Encoding = Encoding.UTF8,
                Indent = true,
                IndentChars = "\t",
                CheckCharacters = true,
                ConformanceLevel = ConformanceLevel.Auto
            };
        }
        #endregion implementation methods

        #region XML Reading methods
        public IDictionary<string, AccountObject> getAccountObjects(string accountsFile)
        {
            throw new Exception("This operation is not implemented");
        }

        private List<AccountObject> getAccountsAsListItems(XElement accounts, bool onlyParentAccounts)
        {
            throw new Exception("This operation is not implemented");
        }
        #endregion
    }
}
