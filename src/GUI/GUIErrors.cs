/*
 * Gathers the fixed messages the GUI shows when a step fails or is skipped. The steps are choosing
 * and parsing a chart of accounts file, classifying accounts under heads, mapping financial
 * actions, choosing a Mifos version or export target, saving results, and fetching or exporting
 * accounting entries. Each message is a static readonly string read at run time through the class.
 * Each is a plain sentence with no placeholders to fill.
 */
using System.Linq;
using System.Windows.Forms;

namespace Mibooks.GUI
{
    /// <summary>
    /// Has no access modifier, so the class is internal and only code in this assembly can read
    /// these messages.
    /// </summary>
    class GUIErrors
    {
        public static readonly string COA_FILE_NOT_CHOSEN = "A Chart of Accounts file was not chosen";
        public static readonly string UNABLE_TO_PARSE_CHART_OF_ACCOUNTS = "Unable to parse the chart of accounts from the file for the chosen package";
        public static readonly string NO_CHART_OF_ACCOUNTS_READ = "The file does not appear to have a chart of accounts for the chosen package";
        public static readonly string FILE_DOES_NOT_EXIST = "The file does not exist";
        public static readonly string FILE_TO_SAVE_NOT_CHOSEN = "A file was not chosen to save the information to";
        public static readonly string SOME_ACCOUNTS_WERE_NOT_CLASSIFIED = "Some accounts were not classified";
        public static readonly string NOT_ALL_FIN_ACTIONS_WERE_MAPPED = "Not all financial actions were mapped";
        public static readonly string NOT_ENOUGH_ACCOUNTS_WERE_CHOSEN_TO_CLASSIFY = "Not enough accounts were chosen to classify as assets, etc.";
        public static readonly string SOME_ACCOUNT_HEADS_ARE_EMPTY = "One or more account heads are empty";
        public static readonly string ERROR_SAVING_CHART_OF_ACCOUNTS = "An error occurred when saving the chart of accounts for Mifos";
        public static readonly string NO_MIFOS_VERSION_CHOSEN = "A version of Mifos was not chosen";
        public static readonly string ERROR_SAVING_FIN_ACTIONS_MAPPING = "Error saving financial actions mapping";
        public static readonly string NO_EXPORT_TARGET_CHOSEN = "No target was chosen to export accounting entries to";
        public static readonly string ERROR_FETCHING_ACCOUNTING_ENTRIES = "An error occurred fetching accounting entries from the database";
        public static readonly string UNABLE_TO_EXPORT_ACCOUNTING_ENTRIES = "An error occurred when exporting the accounting entries";
        public static readonly string NO_ACCOUNTING_ENTRIES_TO_EXPORT = "There are no entries to export";
}
}
