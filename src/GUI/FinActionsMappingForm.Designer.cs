namespace Mibooks.GUI
{
    partial class FinActionsMappingForm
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
            this.mifosVersionLabel = new System.Windows.Forms.Label();
            this.mifosVersionComboBox = new System.Windows.Forms.ComboBox();
            this.finActionsDataGridView = new System.Windows.Forms.DataGridView();
            this.financialActionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitAccountColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.creditAccountColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.saveFileLabel = new System.Windows.Forms.Label();
            this.saveFileTextBox = new System.Windows.Forms.TextBox();
            this.browseSaveFileButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.messageDisplayControl1 = new Mibooks.GUI.MessageDisplayControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.finActionsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mifosVersionLabel
            // 
            this.mifosVersionLabel.AutoSize = true;
            this.mifosVersionLabel.Location = new System.Drawing.Point(12, 15);
            this.mifosVersionLabel.Name = "mifosVersionLabel";
            this.mifosVersionLabel.Size = new System.Drawing.Size(75, 13);
            this.mifosVersionLabel.TabIndex = 0;
            this.mifosVersionLabel.Text = "Mifos version:";
            // 
            // mifosVersionComboBox
            // 
            this.mifosVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mifosVersionComboBox.FormattingEnabled = true;
            this.mifosVersionComboBox.Location = new System.Drawing.Point(140, 12);
            this.mifosVersionComboBox.Name = "mifosVersionComboBox";
            this.mifosVersionComboBox.Size = new System.Drawing.Size(200, 21);
            this.mifosVersionComboBox.TabIndex = 1;
            this.mifosVersionComboBox.SelectedIndexChanged += new System.EventHandler(this.mifosVersionComboBox_SelectedIndexChanged);
            // 
            // finActionsDataGridView
            // 
            this.finActionsDataGridView.AllowUserToAddRows = false;
            this.finActionsDataGridView.AllowUserToDeleteRows = false;
            this.finActionsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.finActionsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.financialActionColumn,
            this.debitAccountColumn,
            this.creditAccountColumn});
            this.finActionsDataGridView.Location = new System.Drawing.Point(12, 45);
            this.finActionsDataGridView.Name = "finActionsDataGridView";
            this.finActionsDataGridView.Size = new System.Drawing.Size(643, 330);
            this.finActionsDataGridView.TabIndex = 2;
            // 
            // financialActionColumn
            // 
            this.financialActionColumn.HeaderText = "Financial Action";
            this.financialActionColumn.Name = "financialActionColumn";
            this.financialActionColumn.ReadOnly = true;
            this.financialActionColumn.Width = 240;
            // 
            // debitAccountColumn
            // 
            this.debitAccountColumn.HeaderText = "Debit";
            this.debitAccountColumn.Name = "debitAccountColumn";
            this.debitAccountColumn.Width = 170;
            // 
            // creditAccountColumn
            // 
            this.creditAccountColumn.HeaderText = "Credit";
            this.creditAccountColumn.Name = "creditAccountColumn";
            this.creditAccountColumn.Width = 170;
            // 
            // saveFileLabel
            // 
            this.saveFileLabel.AutoSize = true;
            this.saveFileLabel.Location = new System.Drawing.Point(12, 390);
            this.saveFileLabel.Name = "saveFileLabel";
            this.saveFileLabel.Size = new System.Drawing.Size(47, 13);
            this.saveFileLabel.TabIndex = 3;
            this.saveFileLabel.Text = "Save to:";
            // 
            // saveFileTextBox
            // 
            this.saveFileTextBox.Location = new System.Drawing.Point(140, 387);
            this.saveFileTextBox.Name = "saveFileTextBox";
            this.saveFileTextBox.Size = new System.Drawing.Size(430, 20);
            this.saveFileTextBox.TabIndex = 4;
            // 
            // browseSaveFileButton
            // 
            this.browseSaveFileButton.Location = new System.Drawing.Point(580, 385);
            this.browseSaveFileButton.Name = "browseSaveFileButton";
            this.browseSaveFileButton.Size = new System.Drawing.Size(75, 23);
            this.browseSaveFileButton.TabIndex = 5;
            this.browseSaveFileButton.Text = "Browse...";
            this.browseSaveFileButton.UseVisualStyleBackColor = true;
            this.browseSaveFileButton.Click += new System.EventHandler(this.browseSaveFileButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(140, 415);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // messageDisplayControl1
            // 
            this.messageDisplayControl1.Location = new System.Drawing.Point(645, 445);
            this.messageDisplayControl1.Name = "messageDisplayControl1";
            this.messageDisplayControl1.Size = new System.Drawing.Size(10, 10);
            this.messageDisplayControl1.TabIndex = 7;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // FinActionsMappingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 460);
            this.Controls.Add(this.mifosVersionLabel);
            this.Controls.Add(this.mifosVersionComboBox);
            this.Controls.Add(this.finActionsDataGridView);
            this.Controls.Add(this.saveFileLabel);
            this.Controls.Add(this.saveFileTextBox);
            this.Controls.Add(this.browseSaveFileButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.messageDisplayControl1);
            this.Name = "FinActionsMappingForm";
            this.Text = "Financial Action Mappings";
            ((System.ComponentModel.ISupportInitialize)(this.finActionsDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mifosVersionLabel;
        private System.Windows.Forms.ComboBox mifosVersionComboBox;
        private System.Windows.Forms.DataGridView finActionsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn financialActionColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn debitAccountColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn creditAccountColumn;
        private System.Windows.Forms.Label saveFileLabel;
        private System.Windows.Forms.TextBox saveFileTextBox;
        private System.Windows.Forms.Button browseSaveFileButton;
        private System.Windows.Forms.Button saveButton;
        private MessageDisplayControl messageDisplayControl1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
