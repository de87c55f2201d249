/*
 * Lets the user pair each standard financial action of a chosen Mifos version with one debit and
 * one credit account, then writes the pairs to a file through that version's formatter. The
 * constructor flattens the chart into levelledAccounts and offers their names in both combo
 * columns. Choosing a version refills the grid with one row per action. Save checks the input,
 * turns each chosen name back into its AccountObject through levelledAccounts and passes two
 * dictionaries keyed by action to the formatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mibooks.App;
using Mibooks.Domain;

namespace Mibooks.GUI
{
    /// <summary>
    /// Maps every financial action of the chosen Mifos version to the account it debits and the
    /// account it credits, choosing among all accounts of the chart read last, and saves it.
    /// </summary>
    public partial class FinActionsMappingForm : Form
    {
        /// <summary>
        /// Holds the accounts of every level, in the order each top-level account's
        /// getLevelledAccounts returns them. Save looks chosen names up here, so if two accounts
        /// share a name the first one wins.
        /// </summary>
        private readonly List<AccountObject> levelledAccounts = new List<AccountObject>();

        public FinActionsMappingForm(IDictionary<string, AccountObject> chartOfAccounts)
        {
            InitializeComponent();
            mifosVersionComboBox.Items.AddRange(SupportedPackageInfo.getSupportedMifosVersions().ToArray());
            foreach (AccountObject account in chartOfAccounts.Values)
            {
                levelledAccounts.AddRange(account.getLevelledAccounts());
            }
            // Both columns get the same list of names, so a filled cell holds one of these names
            // and the lookup in Save finds a match.
            string[] accountNames = levelledAccounts.Select(account => account.Name).ToArray();
            debitAccountColumn.Items.AddRange(accountNames);
            creditAccountColumn.Items.AddRange(accountNames);
        }

        private IAccountsFormatter getMifosFormatter()
        {
            return AccountsFormatterRegistry.getAccountsFormatterInstance((string)mifosVersionComboBox.SelectedItem);
        }

        private void mifosVersionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the grid drops any debit and credit picks made for the previous version.
            finActionsDataGridView.Rows.Clear();
            foreach (string financialAction in getMifosFormatter().getStandardFinancialActions())
            {
                // Only the action column is filled; the debit and credit cells start null, and
                // Save treats a null cell as unmapped.
                finActionsDataGridView.Rows.Add(financialAction);
            }
        }

        private void browseSaveFileButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                saveFileTextBox.Text = saveFileDialog1.FileName;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a combo pick made just before clicking Save
            // is already in its Value.
            finActionsDataGridView.EndEdit();
            IList<string> errors = new List<string>();
            IDictionary<string, AccountObject> accountsToDebit = new Dictionary<string, AccountObject>();
            IDictionary<string, AccountObject> accountsToCredit = new Dictionary<string, AccountObject>();
            bool allActionsMapped = true;

            if (mifosVersionComboBox.SelectedItem == null)
                errors.Add(GUIErrors.NO_MIFOS_VERSION_CHOSEN);
            // All problems are gathered before any is shown, so the user sees a missing version,
            // unmapped rows and a missing file together.
            foreach (DataGridViewRow row in finActionsDataGridView.Rows)
            {
                string financialAction = (string)row.Cells[financialActionColumn.Index].Value;
                string debitAccountName = (string)row.Cells[debitAccountColumn.Index].Value;
                string creditAccountName = (string)row.Cells[creditAccountColumn.Index].Value;
                if (debitAccountName == null || creditAccountName == null)
                {
                    allActionsMapped = false;
                    continue;
                }
                // Dictionary.Add throws if the same action appears in two rows.
                accountsToDebit.Add(financialAction, levelledAccounts.First(account => account.Name == debitAccountName));
                accountsToCredit.Add(financialAction, levelledAccounts.First(account => account.Name == creditAccountName));
            }
            if (!allActionsMapped)
                errors.Add(GUIErrors.NOT_ALL_FIN_ACTIONS_WERE_MAPPED);
            if (string.IsNullOrEmpty(saveFileTextBox.Text))
                errors.Add(GUIErrors.FILE_TO_SAVE_NOT_CHOSEN);
            if (errors.Count > 0)
            {
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            // This is reached only with a version chosen, so getMifosFormatter gets a non-null
            // name here. Any exception from the save becomes this one message.
            try
            {
                getMifosFormatter().saveFinActionMappings(accountsToDebit, accountsToCredit, saveFileTextBox.Text);
            }
            catch (Exception)
            {
                errors.Add(GUIErrors.ERROR_SAVING_FIN_ACTIONS_MAPPING);
                messageDisplayControl1.displayErrors(errors);
                return;
            }
            MessageBox.Show(this, "The financial actions mapping was saved to " + saveFileTextBox.Text, "Saved");
        }
    }
}
