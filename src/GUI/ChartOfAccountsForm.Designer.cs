namespace Mibooks.GUI
{
    partial class ChartOfAccountsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.packageLabel = new System.Windows.Forms.Label();
            this.packageComboBox = new System.Windows.Forms.ComboBox();
            this.coaFileLabel = new System.Windows.Forms.Label();
            this.coaFileTextBox = new System.Windows.Forms.TextBox();
            this.browseCoaFileButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.accountsDataGridView = new System.Windows.Forms.DataGridView();
            this.accountNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountHeadColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.mifosVersionLabel = new System.Windows.Forms.Label();
            this.mifosVersionComboBox = new System.Windows.Forms.ComboBox();
            this.saveFileLabel = new System.Windows.Forms.Label();
            this.saveFileTextBox = new System.Windows.Forms.TextBox();
            this.browseSaveFileButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.messageDisplayControl1 = new Mibooks.GUI.MessageDisplayControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // packageLabel
            // 
            this.packageLabel.AutoSize = true;
            this.packageLabel.Location = new System.Drawing.Point(12, 15);
            this.packageLabel.Name = "packageLabel";
            this.packageLabel.Size = new System.Drawing.Size(53, 13);
            this.packageLabel.TabIndex = 0;
            this.packageLabel.Text = "Package:";
            // 
            // packageComboBox
            // 
            this.packageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.packageComboBox.FormattingEnabled = true;
            this.packageComboBox.Location = new System.Drawing.Point(140, 12);
            this.packageComboBox.Name = "packageComboBox";
            this.packageComboBox.Size = new System.Drawing.Size(200, 21);
            this.packageComboBox.TabIndex = 1;
            // 
            // coaFileLabel
            // 
            this.coaFileLabel.AutoSize = true;
            this.coaFileLabel.Location = new System.Drawing.Point(12, 45);
            this.coaFileLabel.Name = "coaFileLabel";
            this.coaFileLabel.Size = new System.Drawing.Size(118, 13);
            this.coaFileLabel.TabIndex = 2;
            this.coaFileLabel.Text = "Chart of accounts file:";
            // 
            // coaFileTextBox
            // 
            this.coaFileTextBox.Location = new System.Drawing.Point(140, 42);
            this.coaFileTextBox.Name = "coaFileTextBox";
            this.coaFileTextBox.Size = new System.Drawing.Size(330, 20);
            this.coaFileTextBox.TabIndex = 3;
            // 
            // browseCoaFileButton
            // 
            this.browseCoaFileButton.Location = new System.Drawing.Point(480, 40);
            this.browseCoaFileButton.Name = "browseCoaFileButton";
            this.browseCoaFileButton.Size = new System.Drawing.Size(75, 23);
            this.browseCoaFileButton.TabIndex = 4;
            this.browseCoaFileButton.Text = "Browse...";
            this.browseCoaFileButton.UseVisualStyleBackColor = true;
            this.browseCoaFileButton.Click += new System.EventHandler(this.browseCoaFileButton_Click);
            // 
            // readButton
            // 
            this.readButton.Location = new System.Drawing.Point(140, 70);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(75, 23);
            this.readButton.TabIndex = 5;
            this.readButton.Text = "Read";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // accountsDataGridView
            // 
            this.accountsDataGridView.AllowUserToAddRows = false;
            this.accountsDataGridView.AllowUserToDeleteRows = false;
            this.accountsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.accountsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.accountNameColumn,
            this.accountHeadColumn});
            this.accountsDataGridView.Location = new System.Drawing.Point(12, 105);
            this.accountsDataGridView.Name = "accountsDataGridView";
            this.accountsDataGridView.Size = new System.Drawing.Size(543, 250);
            this.accountsDataGridView.TabIndex = 6;
            // 
            // accountNameColumn
            // 
            this.accountNameColumn.HeaderText = "Account";
            this.accountNameColumn.Name = "accountNameColumn";
            this.accountNameColumn.ReadOnly = true;
            this.accountNameColumn.Width = 300;
            // 
            // accountHeadColumn
            // 
            this.accountHeadColumn.HeaderText = "Head";
            this.accountHeadColumn.Name = "accountHeadColumn";
            this.accountHeadColumn.Width = 180;
            // 
            // mifosVersionLabel
            // 
            this.mifosVersionLabel.AutoSize = true;
            this.mifosVersionLabel.Location = new System.Drawing.Point(12, 370);
            this.mifosVersionLabel.Name = "mifosVersionLabel";
            this.mifosVersionLabel.Size = new System.Drawing.Size(75, 13);
            this.mifosVersionLabel.TabIndex = 7;
            this.mifosVersionLabel.Text = "Mifos version:";
            // 
            // mifosVersionComboBox
            // 
            this.mifosVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mifosVersionComboBox.FormattingEnabled = true;
            this.mifosVersionComboBox.Location = new System.Drawing.Point(140, 367);
            this.mifosVersionComboBox.Name = "mifosVersionComboBox";
            this.mifosVersionComboBox.Size = new System.Drawing.Size(200, 21);
            this.mifosVersionComboBox.TabIndex = 8;
            // 
            // saveFileLabel
            // 
            this.saveFileLabel.AutoSize = true;
            this.saveFileLabel.Location = new System.Drawing.Point(12, 400);
            this.saveFileLabel.Name = "saveFileLabel";
            this.saveFileLabel.Size = new System.Drawing.Size(47, 13);
            this.saveFileLabel.TabIndex = 9;
            this.saveFileLabel.Text = "Save to:";
            // 
            // saveFileTextBox
            // 
            this.saveFileTextBox.Location = new System.Drawing.Point(140, 397);
            this.saveFileTextBox.Name = "saveFileTextBox";
            this.saveFileTextBox.Size = new System.Drawing.Size(330, 20);
            this.saveFileTextBox.TabIndex = 10;
            // 
            // browseSaveFileButton
            // 
            this.browseSaveFileButton.Location = new System.Drawing.Point(480, 395);
            this.browseSaveFileButton.Name = "browseSaveFileButton";
            this.browseSaveFileButton.Size = new System.Drawing.Size(75, 23);
            this.browseSaveFileButton.TabIndex = 11;
            this.browseSaveFileButton.Text = "Browse...";
            this.browseSaveFileButton.UseVisualStyleBackColor = true;
            this.browseSaveFileButton.Click += new System.EventHandler(this.browseSaveFileButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(140, 425);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 12;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // messageDisplayControl1
            // 
            this.messageDisplayControl1.Location = new System.Drawing.Point(545, 455);
            this.messageDisplayControl1.Name = "messageDisplayControl1";
            this.messageDisplayControl1.Size = new System.Drawing.Size(10, 10);
            this.messageDisplayControl1.TabIndex = 13;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // ChartOfAccountsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 470);
            this.Controls.Add(this.packageLabel);
            this.Controls.Add(this.packageComboBox);
            this.Controls.Add(this.coaFileLabel);
            this.Controls.Add(this.coaFileTextBox);
            this.Controls.Add(this.browseCoaFileButton);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.accountsDataGridView);
            this.Controls.Add(this.mifosVersionLabel);
            this.Controls.Add(this.mifosVersionComboBox);
            this.Controls.Add(this.saveFileLabel);
            this.Controls.Add(this.saveFileTextBox);
            this.Controls.Add(this.browseSaveFileButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.messageDisplayControl1);
            this.Name = "ChartOfAccountsForm";
            this.Text = "Chart of Accounts";
            ((System.ComponentModel.ISupportInitialize)(this.accountsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label packageLabel;
        private System.Windows.Forms.ComboBox packageComboBox;
        private System.Windows.Forms.Label coaFileLabel;
        private System.Windows.Forms.TextBox coaFileTextBox;
        private System.Windows.Forms.Button browseCoaFileButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.DataGridView accountsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountNameColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn accountHeadColumn;
        private System.Windows.Forms.Label mifosVersionLabel;
        private System.Windows.Forms.ComboBox mifosVersionComboBox;
        private System.Windows.Forms.Label saveFileLabel;
        private System.Windows.Forms.TextBox saveFileTextBox;
        private System.Windows.Forms.Button browseSaveFileButton;
        private System.Windows.Forms.Button saveButton;
        private MessageDisplayControl messageDisplayControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
