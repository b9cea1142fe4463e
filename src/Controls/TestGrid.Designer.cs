namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    partial class TestGrid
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.testDataGrid = new Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls.CareSuiteDataGridView();
            this.testNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonColumn = new Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls.CareSuiteDataGridViewButtonColumn();
            this.testDetailsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.testDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // testDataGrid
            // 
            this.testDataGrid.AllowUserToAddRows = false;
            this.testDataGrid.AllowUserToDeleteRows = false;
            this.testDataGrid.AllowUserToResizeRows = false;
            this.testDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.testDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.testDataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.testDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.testDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.testDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.testNameColumn,
            this.buttonColumn,
            this.testDetailsColumn});
            this.testDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testDataGrid.Location = new System.Drawing.Point(0, 0);
            this.testDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.testDataGrid.Name = "testDataGrid";
            this.testDataGrid.ReadOnly = true;
            this.testDataGrid.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(190)))), ((int)(((byte)(223)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.testDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.testDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.testDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.testDataGrid.Size = new System.Drawing.Size(514, 149);
            this.testDataGrid.TabIndex = 0;
            // 
            // testNameColumn
            // 
            this.testNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.testNameColumn.HeaderText = "Test name";
            this.testNameColumn.Name = "testNameColumn";
            this.testNameColumn.ReadOnly = true;
            this.testNameColumn.Width = 91;
            // 
            // buttonColumn
            // 
            this.buttonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.buttonColumn.HeaderText = "";
            this.buttonColumn.MinimumWidth = 18;
            this.buttonColumn.Name = "buttonColumn";
            this.buttonColumn.ReadOnly = true;
            this.buttonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.buttonColumn.Width = 18;
            // 
            // testDetailsColumn
            // 
            this.testDetailsColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.testDetailsColumn.HeaderText = "Details";
            this.testDetailsColumn.Name = "testDetailsColumn";
            this.testDetailsColumn.ReadOnly = true;
            // 
            // TestGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.testDataGrid);
            this.Name = "TestGrid";
            this.Size = new System.Drawing.Size(514, 149);
            ((System.ComponentModel.ISupportInitialize)(this.testDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CareSuiteDataGridView testDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn testNameColumn;
        private CareSuiteDataGridViewButtonColumn buttonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testDetailsColumn;
    }
}
