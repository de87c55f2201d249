/*
 * A Windows Forms user control that reports errors by joining a list of messages into one string
 * and showing it in a modal message box titled Error. The separator and the reset mode are fixed
 * when the control is built. The parameterless constructor keeps the default separator of a comma
 * and a space, with reset mode off. An empty list shows no message box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Mibooks.GUI
{
    public class MessageDisplayControl : UserControl
    {
        public const string DEFAULT_SEPARATOR = ", ";
        public const bool RESET_ERROR_DEFAULT_MODE = false;

        private readonly bool resetErrorDisplay;
        private readonly string errorSeparator = DEFAULT_SEPARATOR;

        public MessageDisplayControl() { }
        public MessageDisplayControl(string messageSeparator, bool resetErrorMode)
        {
            this.resetErrorDisplay = resetErrorMode;
            // A null separator keeps the default instead of replacing it.
            if (messageSeparator != null)
            {
                this.errorSeparator = messageSeparator;
            }
        }

        public bool ResetErrorDisplay { get { return resetErrorDisplay; } }
        public string ErrorSeparator { get { return errorSeparator; } }

        public void displayErrors(IList<string> errors)
        {
            // Uses the reset mode chosen at construction.
            displayErrors(errors, resetErrorDisplay);
        }

        public void displayErrors(IList<string> errors, bool resetDisplay)
        {
            clearErrors(resetDisplay);
            if (errors.Count == 0)
            {
                if (resetDisplay)
                    clearErrors();
            }
            else
                setErrors(errors);
        }
        private void setErrors(IList<string> errors)
        {
            StringBuilder errorStringBuilder = new StringBuilder();
            // Stays true until the first item is appended, so the separator goes before every item
            // but the first: A, B and C with the default separator give A, B, C.
            bool isFirstChar = true;
            foreach (string errorItem in errors)
            {
                if (!isFirstChar)
                {
                    errorStringBuilder.Append(errorSeparator);
                }
                errorStringBuilder.Append(errorItem);
                isFirstChar = false;
            }
            // Show blocks until the user presses OK.
            MessageBox.Show(errorStringBuilder.ToString(), "Error", MessageBoxButtons.OK);
        }

        private void clearErrors(bool resetErrors)
        {
            if (resetErrorDisplay)
            {
                clearErrors();
            }
        }
        public void clearErrors()
        {
        }
    }
}
