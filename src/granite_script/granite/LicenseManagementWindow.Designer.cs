namespace WindowsFormsApplication1
{
    partial class LicenseManagementWindow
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
            this.label_existing = new System.Windows.Forms.Label();
            this.existing_data_grid = new System.Windows.Forms.DataGridView();
            this.ok_existing_button = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hasExpirationDateCheckbox = new System.Windows.Forms.CheckBox();
            this.contract_comboBox = new System.Windows.Forms.ComboBox();
            this.slots_numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_slots = new System.Windows.Forms.Label();
            this.label_contract = new System.Windows.Forms.Label();
            this.label_key = new System.Windows.Forms.Label();
            this.label_new = new System.Windows.Forms.Label();
            this.ok_new_button = new System.Windows.Forms.Button();
            this.comment_textBox = new System.Windows.Forms.TextBox();
            this.key_textBox = new System.Windows.Forms.TextBox();
            this.expiration_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label_comments = new System.Windows.Forms.Label();
            this.label_expiration_date = new System.Windows.Forms.Label();
            this.cancel_button = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.filter_checkBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.existing_data_grid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slots_numericUpDown1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_existing
            // 
            this.label_existing.AutoSize = true;
            this.label_existing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_existing.Location = new System.Drawing.Point(3, 0);
            this.label_existing.Name = "label_existing";
            this.label_existing.Size = new System.Drawing.Size(81, 13);
            this.label_existing.TabIndex = 0;
            this.label_existing.Text = "--> Existing ?";
            // 
            // existing_data_grid
            // 
            this.existing_data_grid.AllowUserToAddRows = false;
            this.existing_data_grid.AllowUserToDeleteRows = false;
            this.existing_data_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.existing_data_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.existing_data_grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.existing_data_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.existing_data_grid.Location = new System.Drawing.Point(3, 33);
            this.existing_data_grid.MultiSelect = false;
            this.existing_data_grid.Name = "existing_data_grid";
            this.existing_data_grid.ReadOnly = true;
            this.existing_data_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.existing_data_grid.Size = new System.Drawing.Size(493, 187);
            this.existing_data_grid.TabIndex = 1;
            this.existing_data_grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.existing_data_grid_CellDoubleClick);
            this.existing_data_grid.MouseLeave += new System.EventHandler(this.existing_data_grid_MouseLeave);
            this.existing_data_grid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.existing_data_grid_MouseMove);
            // 
            // ok_existing_button
            // 
            this.ok_existing_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok_existing_button.Location = new System.Drawing.Point(421, 226);
            this.ok_existing_button.Name = "ok_existing_button";
            this.ok_existing_button.Size = new System.Drawing.Size(75, 23);
            this.ok_existing_button.TabIndex = 15;
            this.ok_existing_button.Text = "Ok";
            this.ok_existing_button.UseVisualStyleBackColor = true;
            this.ok_existing_button.Click += new System.EventHandler(this.ok_existing_button_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.hasExpirationDateCheckbox);
            this.panel1.Controls.Add(this.contract_comboBox);
            this.panel1.Controls.Add(this.slots_numericUpDown1);
            this.panel1.Controls.Add(this.label_slots);
            this.panel1.Controls.Add(this.label_contract);
            this.panel1.Controls.Add(this.label_key);
            this.panel1.Controls.Add(this.label_new);
            this.panel1.Controls.Add(this.ok_new_button);
            this.panel1.Controls.Add(this.comment_textBox);
            this.panel1.Controls.Add(this.key_textBox);
            this.panel1.Controls.Add(this.expiration_dateTimePicker);
            this.panel1.Controls.Add(this.label_comments);
            this.panel1.Controls.Add(this.label_expiration_date);
            this.panel1.Location = new System.Drawing.Point(12, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 202);
            this.panel1.TabIndex = 16;
            // 
            // hasExpirationDateCheckbox
            // 
            this.hasExpirationDateCheckbox.AutoSize = true;
            this.hasExpirationDateCheckbox.Location = new System.Drawing.Point(9, 46);
            this.hasExpirationDateCheckbox.Name = "hasExpirationDateCheckbox";
            this.hasExpirationDateCheckbox.Size = new System.Drawing.Size(15, 14);
            this.hasExpirationDateCheckbox.TabIndex = 31;
            this.hasExpirationDateCheckbox.UseVisualStyleBackColor = true;
            this.hasExpirationDateCheckbox.CheckedChanged += new System.EventHandler(this.hasExpirationDateCheckbox_CheckedChanged);
            // 
            // contract_comboBox
            // 
            this.contract_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contract_comboBox.FormattingEnabled = true;
            this.contract_comboBox.Location = new System.Drawing.Point(119, 15);
            this.contract_comboBox.Name = "contract_comboBox";
            this.contract_comboBox.Size = new System.Drawing.Size(208, 21);
            this.contract_comboBox.Sorted = true;
            this.contract_comboBox.TabIndex = 30;
            // 
            // slots_numericUpDown1
            // 
            this.slots_numericUpDown1.Location = new System.Drawing.Point(450, 16);
            this.slots_numericUpDown1.Name = "slots_numericUpDown1";
            this.slots_numericUpDown1.Size = new System.Drawing.Size(46, 20);
            this.slots_numericUpDown1.TabIndex = 29;
            this.slots_numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_slots
            // 
            this.label_slots.AutoSize = true;
            this.label_slots.Location = new System.Drawing.Point(361, 18);
            this.label_slots.Name = "label_slots";
            this.label_slots.Size = new System.Drawing.Size(80, 13);
            this.label_slots.TabIndex = 28;
            this.label_slots.Text = "Number of slots";
            // 
            // label_contract
            // 
            this.label_contract.AutoSize = true;
            this.label_contract.Location = new System.Drawing.Point(6, 18);
            this.label_contract.Name = "label_contract";
            this.label_contract.Size = new System.Drawing.Size(47, 13);
            this.label_contract.TabIndex = 26;
            this.label_contract.Text = "Contract";
            // 
            // label_key
            // 
            this.label_key.AutoSize = true;
            this.label_key.Location = new System.Drawing.Point(3, 71);
            this.label_key.Name = "label_key";
            this.label_key.Size = new System.Drawing.Size(31, 13);
            this.label_key.TabIndex = 21;
            this.label_key.Text = "Key :";
            // 
            // label_new
            // 
            this.label_new.AutoSize = true;
            this.label_new.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_new.Location = new System.Drawing.Point(3, 0);
            this.label_new.Name = "label_new";
            this.label_new.Size = new System.Drawing.Size(62, 13);
            this.label_new.TabIndex = 18;
            this.label_new.Text = "--> New ?";
            // 
            // ok_new_button
            // 
            this.ok_new_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok_new_button.Location = new System.Drawing.Point(421, 168);
            this.ok_new_button.Name = "ok_new_button";
            this.ok_new_button.Size = new System.Drawing.Size(75, 23);
            this.ok_new_button.TabIndex = 25;
            this.ok_new_button.Text = "Ok";
            this.ok_new_button.UseVisualStyleBackColor = true;
            this.ok_new_button.Click += new System.EventHandler(this.ok_new_button_Click);
            // 
            // comment_textBox
            // 
            this.comment_textBox.Location = new System.Drawing.Point(119, 135);
            this.comment_textBox.Multiline = true;
            this.comment_textBox.Name = "comment_textBox";
            this.comment_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.comment_textBox.Size = new System.Drawing.Size(272, 56);
            this.comment_textBox.TabIndex = 24;
            // 
            // key_textBox
            // 
            this.key_textBox.Location = new System.Drawing.Point(119, 68);
            this.key_textBox.Multiline = true;
            this.key_textBox.Name = "key_textBox";
            this.key_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.key_textBox.Size = new System.Drawing.Size(272, 61);
            this.key_textBox.TabIndex = 23;
            // 
            // expiration_dateTimePicker
            // 
            this.expiration_dateTimePicker.Enabled = false;
            this.expiration_dateTimePicker.Location = new System.Drawing.Point(119, 42);
            this.expiration_dateTimePicker.Name = "expiration_dateTimePicker";
            this.expiration_dateTimePicker.Size = new System.Drawing.Size(272, 20);
            this.expiration_dateTimePicker.TabIndex = 19;
            // 
            // label_comments
            // 
            this.label_comments.AutoSize = true;
            this.label_comments.Location = new System.Drawing.Point(3, 138);
            this.label_comments.Name = "label_comments";
            this.label_comments.Size = new System.Drawing.Size(62, 13);
            this.label_comments.TabIndex = 22;
            this.label_comments.Text = "Comments :";
            // 
            // label_expiration_date
            // 
            this.label_expiration_date.AutoSize = true;
            this.label_expiration_date.Location = new System.Drawing.Point(30, 47);
            this.label_expiration_date.Name = "label_expiration_date";
            this.label_expiration_date.Size = new System.Drawing.Size(83, 13);
            this.label_expiration_date.TabIndex = 20;
            this.label_expiration_date.Text = "Epriration Date :";
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancel_button.Location = new System.Drawing.Point(12, 477);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 26;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.filter_checkBox);
            this.panel2.Controls.Add(this.existing_data_grid);
            this.panel2.Controls.Add(this.label_existing);
            this.panel2.Controls.Add(this.ok_existing_button);
            this.panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(501, 254);
            this.panel2.TabIndex = 28;
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            // 
            // filter_checkBox
            // 
            this.filter_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filter_checkBox.AutoSize = true;
            this.filter_checkBox.Location = new System.Drawing.Point(395, 3);
            this.filter_checkBox.Name = "filter_checkBox";
            this.filter_checkBox.Size = new System.Drawing.Size(105, 17);
            this.filter_checkBox.TabIndex = 16;
            this.filter_checkBox.Text = "Current Software";
            this.filter_checkBox.UseVisualStyleBackColor = true;
            this.filter_checkBox.CheckedChanged += new System.EventHandler(this.current_software_filter_CheckedChanged);
            // 
            // LicenseManagementWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Sienna;
            this.ClientSize = new System.Drawing.Size(525, 512);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cancel_button);
            this.MinimumSize = new System.Drawing.Size(533, 514);
            this.Name = "LicenseManagementWindow";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.LicenseManagementWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.existing_data_grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slots_numericUpDown1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label_existing;
        private System.Windows.Forms.DataGridView existing_data_grid;
        private System.Windows.Forms.Button ok_existing_button;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown slots_numericUpDown1;
        private System.Windows.Forms.Label label_slots;
        private System.Windows.Forms.Label label_contract;
        private System.Windows.Forms.Label label_key;
        private System.Windows.Forms.Label label_new;
        private System.Windows.Forms.Button ok_new_button;
        private System.Windows.Forms.TextBox comment_textBox;
        private System.Windows.Forms.TextBox key_textBox;
        private System.Windows.Forms.DateTimePicker expiration_dateTimePicker;
        private System.Windows.Forms.Label label_comments;
        private System.Windows.Forms.Label label_expiration_date;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox contract_comboBox;
        private System.Windows.Forms.CheckBox hasExpirationDateCheckbox;
        private System.Windows.Forms.CheckBox filter_checkBox;
    }
}
