namespace Mibooks.GUI
{
    partial class ExportEntriesForm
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
            this.fromDateLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromDateBoundComboBox = new System.Windows.Forms.ComboBox();
            this.toDateLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateBoundComboBox = new System.Windows.Forms.ComboBox();
            this.exportTargetLabel = new System.Windows.Forms.Label();
            this.exportTargetComboBox = new System.Windows.Forms.ComboBox();
            this.saveFileLabel = new System.Windows.Forms.Label();
            this.saveFileTextBox = new System.Windows.Forms.TextBox();
            this.browseSaveFileButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.messageDisplayControl1 = new Mibooks.GUI.MessageDisplayControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.AutoSize = true;
            this.fromDateLabel.Location = new System.Drawing.Point(12, 46);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(56, 13);
            this.fromDateLabel.TabIndex = 2;
            this.fromDateLabel.Text = "From date:";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromDateTimePicker.Location = new System.Drawing.Point(140, 42);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.ShowCheckBox = true;
            this.fromDateTimePicker.Checked = false;
            this.fromDateTimePicker.Size = new System.Drawing.Size(200, 20);
            this.fromDateTimePicker.TabIndex = 3;
            // 
            // fromDateBoundComboBox
            // 
            this.fromDateBoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromDateBoundComboBox.FormattingEnabled = true;
            this.fromDateBoundComboBox.Location = new System.Drawing.Point(355, 42);
            this.fromDateBoundComboBox.Name = "fromDateBoundComboBox";
            this.fromDateBoundComboBox.Size = new System.Drawing.Size(140, 21);
            this.fromDateBoundComboBox.TabIndex = 4;
            // 
            // toDateLabel
            // 
            this.toDateLabel.AutoSize = true;
            this.toDateLabel.Location = new System.Drawing.Point(12, 76);
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Size = new System.Drawing.Size(46, 13);
            this.toDateLabel.TabIndex = 5;
            this.toDateLabel.Text = "To date:";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toDateTimePicker.Location = new System.Drawing.Point(140, 72);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.ShowCheckBox = true;
            this.toDateTimePicker.Checked = false;
            this.toDateTimePicker.Size = new System.Drawing.Size(200, 20);
            this.toDateTimePicker.TabIndex = 6;
            // 
            // toDateBoundComboBox
            // 
            this.toDateBoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toDateBoundComboBox.FormattingEnabled = true;
            this.toDateBoundComboBox.Location = new System.Drawing.Point(355, 72);
            this.toDateBoundComboBox.Name = "toDateBoundComboBox";
            this.toDateBoundComboBox.Size = new System.Drawing.Size(140, 21);
            this.toDateBoundComboBox.TabIndex = 7;
            // 
            // exportTargetLabel
            // 
            this.exportTargetLabel.AutoSize = true;
            this.exportTargetLabel.Location = new System.Drawing.Point(12, 106);
            this.exportTargetLabel.Name = "exportTargetLabel";
            this.exportTargetLabel.Size = new System.Drawing.Size(55, 13);
            this.exportTargetLabel.TabIndex = 8;
            this.exportTargetLabel.Text = "Export to:";
            // 
            // exportTargetComboBox
            // 
            this.exportTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exportTargetComboBox.FormattingEnabled = true;
            this.exportTargetComboBox.Location = new System.Drawing.Point(140, 102);
            this.exportTargetComboBox.Name = "exportTargetComboBox";
            this.exportTargetComboBox.Size = new System.Drawing.Size(200, 21);
            this.exportTargetComboBox.TabIndex = 9;
            // 
            // saveFileLabel
            // 
            this.saveFileLabel.AutoSize = true;
            this.saveFileLabel.Location = new System.Drawing.Point(12, 136);
            this.saveFileLabel.Name = "saveFileLabel";
            this.saveFileLabel.Size = new System.Drawing.Size(47, 13);
            this.saveFileLabel.TabIndex = 10;
            this.saveFileLabel.Text = "Save to:";
            // 
            // saveFileTextBox
            // 
            this.saveFileTextBox.Location = new System.Drawing.Point(140, 133);
            this.saveFileTextBox.Name = "saveFileTextBox";
            this.saveFileTextBox.Size = new System.Drawing.Size(270, 20);
            this.saveFileTextBox.TabIndex = 11;
            // 
            // browseSaveFileButton
            // 
            this.browseSaveFileButton.Location = new System.Drawing.Point(420, 131);
            this.browseSaveFileButton.Name = "browseSaveFileButton";
            this.browseSaveFileButton.Size = new System.Drawing.Size(75, 23);
            this.browseSaveFileButton.TabIndex = 12;
            this.browseSaveFileButton.Text = "Browse...";
            this.browseSaveFileButton.UseVisualStyleBackColor = true;
            this.browseSaveFileButton.Click += new System.EventHandler(this.browseSaveFileButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(140, 163);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 13;
            this.exportButton.Text = "Export";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // messageDisplayControl1
            // 
            this.messageDisplayControl1.Location = new System.Drawing.Point(485, 190);
            this.messageDisplayControl1.Name = "messageDisplayControl1";
            this.messageDisplayControl1.Size = new System.Drawing.Size(10, 10);
            this.messageDisplayControl1.TabIndex = 14;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // ExportEntriesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 205);
            this.Controls.Add(this.mifosVersionLabel);
            this.Controls.Add(this.mifosVersionComboBox);
            this.Controls.Add(this.fromDateLabel);
            this.Controls.Add(this.fromDateTimePicker);
            this.Controls.Add(this.fromDateBoundComboBox);
            this.Controls.Add(this.toDateLabel);
            this.Controls.Add(this.toDateTimePicker);
            this.Controls.Add(this.toDateBoundComboBox);
            this.Controls.Add(this.exportTargetLabel);
            this.Controls.Add(this.exportTargetComboBox);
            this.Controls.Add(this.saveFileLabel);
            this.Controls.Add(this.saveFileTextBox);
            this.Controls.Add(this.browseSaveFileButton);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.messageDisplayControl1);
            this.Name = "ExportEntriesForm";
            this.Text = "Export Accounting Entries";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mifosVersionLabel;
        private System.Windows.Forms.ComboBox mifosVersionComboBox;
        private System.Windows.Forms.Label fromDateLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.ComboBox fromDateBoundComboBox;
        private System.Windows.Forms.Label toDateLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.ComboBox toDateBoundComboBox;
        private System.Windows.Forms.Label exportTargetLabel;
        private System.Windows.Forms.ComboBox exportTargetComboBox;
        private System.Windows.Forms.Label saveFileLabel;
        private System.Windows.Forms.TextBox saveFileTextBox;
        private System.Windows.Forms.Button browseSaveFileButton;
        private System.Windows.Forms.Button exportButton;
        private MessageDisplayControl messageDisplayControl1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
