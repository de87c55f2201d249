using System;
using System.Windows.Forms;
using Mibooks.App;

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
    }
}
