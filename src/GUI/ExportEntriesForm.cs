/*
 * Collects a Mifos version, optional date limits, an export target and a destination path, then
 * fetches the matching ledger entries and writes them with the formatter registered for the
 * target. The click handler validates every input before anything else. It then asks the data
 * utility registered for the version for a data set built from the query parameters and turns that
 * data set into ledger entries. If no entries come back, it stops with a message. Each later stage
 * reports its own single error and returns before the next stage runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mibooks.App;
using Mibooks.Data;
using Mibooks.Domain;

namespace Mibooks.GUI
{
    /// <summary>
    /// Fetches the Mifos accounting entries of a date range and exports them to a file for the
    /// chosen accounting package.
    /// </summary>
    public partial class ExportEntriesForm : Form
    {
        public ExportEntriesForm()
        {
            InitializeComponent();
            mifosVersionComboBox.Items.AddRange(SupportedPackageInfo.getSupportedMifosVersions().ToArray());
            // A leading empty string lets the user leave a bound unset, and getQueryParameters
            // treats it like no selection. Both bound boxes are filled from this same list.
            string[] dateBounds = new[] { "" }.Concat(Enum.GetNames(typeof(DateComparisonOptions))).ToArray();
            fromDateBoundComboBox.Items.AddRange(dateBounds);
            toDateBoundComboBox.Items.AddRange(dateBounds);
            exportTargetComboBox.Items.AddRange(SupportedPackageInfo.getSupportedTxnExportTargets().ToArray());
        }

        private void browseSaveFileButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                saveFileTextBox.Text = saveFileDialog1.FileName;
        }

        /// <summary>
        /// Holds only what the user gave: the dates of the checked pickers and the chosen bounds.
        /// </summary>
        private IDictionary<QueryParameterType, string> getQueryParameters()
        {
            IDictionary<QueryParameterType, string> queryParameters = new Dictionary<QueryParameterType, string>();
            // An unchecked picker adds no FromDate key at all. Dates are written with
            // ToShortDateString, so their text follows the current culture's short date pattern.
            if (fromDateTimePicker.Checked)
                queryParameters.Add(QueryParameterType.FromDate, fromDateTimePicker.Value.ToShortDateString());
            // The check covers both no selection (null) and the blank first item; in either case
            // no bound key is added.
            if (!string.IsNullOrEmpty((string)fromDateBoundComboBox.SelectedItem))
                queryParameters.Add(QueryParameterType.FromDateBound, (string)fromDateBoundComboBox.SelectedItem);
            if (toDateTimePicker.Checked)
                queryParameters.Add(QueryParameterType.ToDate, toDateTimePicker.Value.ToShortDateString());
            if (!string.IsNullOrEmpty((string)toDateBoundComboBox.SelectedItem))
                queryParameters.Add(QueryParameterType.ToDateBound, (string)toDateBoundComboBox.SelectedItem);
            return queryParameters;
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            List<string> errors = new List<string>();
            IDictionary<QueryParameterType, string> queryParameters = getQueryParameters();
            string destFilename = saveFileTextBox.Text;

            if (mifosVersionComboBox.SelectedItem == null)
                errors.Add(GUIErrors.NO_MIFOS_VERSION_CHOSEN);
            if (exportTargetComboBox.SelectedItem == null)
                errors.Add(GUIErrors.NO_EXPORT_TARGET_CHOSEN);
            if (string.IsNullOrEmpty(destFilename))
                errors.Add(GUIErrors.FILE_TO_SAVE_NOT_CHOSEN);
            // DateComparisonUtil checks the same dictionary that is later sent to the query, so
            // the choices it validates are exactly the ones used for the fetch.
            errors.AddRange(DateComparisonUtil.validateQueryDateChoices(queryParameters));
            if (errors.Count > 0)
            {
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            IDictionary<string, LedgerEntry> ledgerEntries;
            try
            {
                IMifosAccountingData mifosData = MifosAccountingDataRegistry.getMifosUtility((string)mifosVersionComboBox.SelectedItem);
                // getDataSet runs the query and getLedgerEntries converts its result. Any
                // exception from either call, or from looking up the version name, becomes one
                // fetch error.
                ledgerEntries = mifosData.getLedgerEntries(mifosData.getDataSet(queryParameters));
            }
            catch (Exception)
            {
                errors.Add(GUIErrors.ERROR_FETCHING_ACCOUNTING_ENTRIES);
                messageDisplayControl1.displayErrors(errors);
                return;
            }
            // An empty result is reported and the export stops, so no file is written.
            if (ledgerEntries.Count == 0)
            {
                errors.Add(GUIErrors.NO_ACCOUNTING_ENTRIES_TO_EXPORT);
                messageDisplayControl1.displayErrors(errors);
                return;
            }

            try
            {
                // The formatter is chosen by the export target name, independent of the Mifos
                // version used for the fetch.
                AccountsFormatterRegistry.getAccountsFormatterInstance((string)exportTargetComboBox.SelectedItem)
                    .saveLedgerEntries(ledgerEntries, destFilename);
            }
            catch (Exception)
            {
                errors.Add(GUIErrors.UNABLE_TO_EXPORT_ACCOUNTING_ENTRIES);
                messageDisplayControl1.displayErrors(errors);
                return;
            }
            MessageBox.Show(this, ledgerEntries.Count + " accounting entries were exported to " + destFilename, "Exported");
        }
    }
}
