/*
 * Reads a chart of accounts file from an accounting package, lets the user give each account a
 * head in a grid, and writes the classified chart for a chosen Mifos version. Read parses the file
 * with the formatter registered under the selected package name. It stores the result in
 * chartOfAccounts and on the MDI parent form, then builds one grid row per account. Save refuses
 * to run until a read has succeeded, checks the grid, copies each row's head onto its account, and
 * passes the whole chart to the formatter registered under the chosen version name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mibooks.App;
using Mibooks.Domain;

namespace Mibooks.GUI
{
    /// <summary>
    /// Reads a chart of accounts from an accounting package, lets the user put each account under
    /// a Mifos account head and saves the classified chart for the chosen Mifos version.
    /// </summary>
    public partial class ChartOfAccountsForm : Form
    {
        /// <summary>
        /// Null until a read succeeds. Save uses it both to tell whether anything has been read and
        /// as the collection it writes, so it must stay in step with the grid rows built from it.
        /// </summary>
        private IDictionary<string, AccountObject> chartOfAccounts;

        public ChartOfAccountsForm()
        {
            InitializeComponent();
            packageComboBox.Items.AddRange(SupportedPackageInfo.getSupportedPackageNames().ToArray());
            // Preselects the first package so Read always has a name to look up; the version box
            // gets no default, and Save reports an error if it is left empty.
            packageComboBox.SelectedIndex = 0;
            mifosVersionComboBox.Items.AddRange(SupportedPackageInfo.getSupportedMifosVersions().ToArray());
            // The Head column offers the enum's names as plain strings, which is why Save parses
            // each cell's text back into an AccountHead.
            accountHeadColumn.Items.AddRange(Enum.GetNames(typeof(AccountHead)));
        }

        private void browseCoaFileButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                coaFileTextBox.Text = openFileDialog1.FileName;
        }

        private void browseSaveFileButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                saveFileTextBox.Text = saveFileDialog1.FileName;
        }

        private void readButton_Click(object sender, EventArgs e)
        {
            IList<string> errors = new List<string>();
            string accountsFile = coaFileTextBox.Text;
            IDictionary<string, AccountObject> accounts = null;

            // Only one of these outcomes applies, so at most one error comes from this block and a
            // missing file never reaches the formatter; any exception from the lookup or the parse
            // becomes a single parse error.
            if (string.IsNullOrEmpty(accountsFile))
                errors.Add(GUIErrors.COA_FILE_NOT_CHOSEN);
            else if (!File.Exists(accountsFile))
                errors.Add(GUIErrors.FILE_DOES_NOT_EXIST);
            else
            {
                try
                {
                    accounts = AccountsFormatterRegistry.getAccountsFormatterInstance(
                        (string)packageComboBox.SelectedItem).getAccountObjects(accountsFile);
                    if (accounts.Count == 0)
                        errors.Add(GUIErrors.NO_CHART_OF_ACCOUNTS_READ);
                }
                catch (Exception)
                {
                    errors.Add(GUIErrors.UNABLE_TO_PARSE_CHART_OF_ACCOUNTS);
                }
            }
            // Returning here leaves the previous grid and chartOfAccounts as they were, so a
            // failed read does not discard an earlier chart.
            if (errors.Count > 0)
            {
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            chartOfAccounts = accounts;
            ((ParentForm)MdiParent).ChartOfAccounts = accounts;
            // Every row starts at None and keeps its AccountObject in Tag, so Save can map each
            // chosen head back to its account by row position.
            accountsDataGridView.Rows.Clear();
            foreach (AccountObject account in accounts.Values)
            {
                int rowIndex = accountsDataGridView.Rows.Add(account.Name, AccountHead.None.ToString());
                accountsDataGridView.Rows[rowIndex].Tag = account;
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            IList<string> errors = new List<string>();
            if (chartOfAccounts == null)
            {
                errors.Add(GUIErrors.NO_CHART_OF_ACCOUNTS_READ);
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            // Commits a combo-box cell that is still being edited; otherwise the last change would
            // be missing from the cell values read below.
            accountsDataGridView.EndEdit();
            IList<AccountHead> chosenHeads = new List<AccountHead>();
            foreach (DataGridViewRow row in accountsDataGridView.Rows)
            {
                chosenHeads.Add((AccountHead)Enum.Parse(typeof(AccountHead),
                    (string)row.Cells[accountHeadColumn.Index].Value));
            }
            if (chosenHeads.Count < 4)
                errors.Add(GUIErrors.NOT_ENOUGH_ACCOUNTS_WERE_CHOSEN_TO_CLASSIFY);
            if (chosenHeads.Contains(AccountHead.None))
                errors.Add(GUIErrors.SOME_ACCOUNTS_WERE_NOT_CLASSIFIED);
            // Every head other than None must be used by at least one row. The break stops at the
            // first unused head, so this message is added only once.
            foreach (AccountHead head in Enum.GetValues(typeof(AccountHead)))
            {
                if (head != AccountHead.None && !chosenHeads.Contains(head))
                {
                    errors.Add(GUIErrors.SOME_ACCOUNT_HEADS_ARE_EMPTY);
                    break;
                }
            }
            if (mifosVersionComboBox.SelectedItem == null)
                errors.Add(GUIErrors.NO_MIFOS_VERSION_CHOSEN);
            if (string.IsNullOrEmpty(saveFileTextBox.Text))
                errors.Add(GUIErrors.FILE_TO_SAVE_NOT_CHOSEN);
            if (errors.Count > 0)
            {
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            // Heads are written onto the accounts only after all checks pass, so a rejected save
            // leaves them unchanged; chosenHeads was filled in row order, so index i matches row
            // i.
            for (int rowIndex = 0; rowIndex < chosenHeads.Count; rowIndex++)
            {
                ((AccountObject)accountsDataGridView.Rows[rowIndex].Tag).setAccountHeadType(chosenHeads[rowIndex]);
            }
            try
            {
                // The writer is looked up by the Mifos version name in the same registry that Read
                // queried by package name.
                AccountsFormatterRegistry.getAccountsFormatterInstance((string)mifosVersionComboBox.SelectedItem)
                    .saveChartOfAccounts(chartOfAccounts, saveFileTextBox.Text);
            }
            catch (Exception)
            {
                errors.Add(GUIErrors.ERROR_SAVING_CHART_OF_ACCOUNTS);
                messageDisplayControl1.displayErrors(errors);
                return;
            }
            MessageBox.Show(this, "The chart of accounts was saved to " + saveFileTextBox.Text, "Saved");
        }
    }
}
