using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mibooks.App;
using Mibooks.Domain;

namespace Mibooks.GUI
{
    /// <summary>
    /// The main window: an MDI container whose menu opens the screens as child windows.
    /// </summary>
    public partial class ParentForm : Form
    {
        public ParentForm()
        {
            InitializeComponent();
            this.Text = "Mibooks " + SupportedPackageInfo.getMyVersionInformation();
        }

        /// <summary>
        /// The chart of accounts that the Chart of Accounts screen read last; null until then.
        /// </summary>
        public IDictionary<string, AccountObject> ChartOfAccounts { get; set; }

        private void showChildForm(Form childForm)
        {
            childForm.MdiParent = this;
            childForm.Show();
        }

        private void chartOfAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChildForm(new ChartOfAccountsForm());
        }

        private void finActionsMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChartOfAccounts == null)
            {
                messageDisplayControl1.displayErrors(new List<string> { GUIErrors.NO_CHART_OF_ACCOUNTS_READ });
                return;
            }
            showChildForm(new FinActionsMappingForm(ChartOfAccounts));
        }

        private void exportEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showChildForm(new ExportEntriesForm());
        }
    }
}
