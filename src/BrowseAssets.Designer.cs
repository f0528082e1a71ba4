namespace Selmetra.MetrLink
{
    partial class BrowseAssets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseAssets));
            this.AdapterGrid = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkUpdateCompass = new System.Windows.Forms.CheckBox();
            this.labelCounter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AdapterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // AdapterGrid
            // 
            this.AdapterGrid.AllowUserToAddRows = false;
            this.AdapterGrid.AllowUserToDeleteRows = false;
            this.AdapterGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdapterGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.AdapterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AdapterGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.AdapterGrid.Location = new System.Drawing.Point(12, 12);
            this.AdapterGrid.MultiSelect = false;
            this.AdapterGrid.Name = "AdapterGrid";
            this.AdapterGrid.Size = new System.Drawing.Size(673, 318);
            this.AdapterGrid.TabIndex = 0;
            this.AdapterGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AdapterGrid_CellDoubleClick);
            this.AdapterGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.AdapterGrid_RowEnter);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(610, 339);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "*&OK*";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkUpdateCompass
            // 
            this.checkUpdateCompass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUpdateCompass.AutoSize = true;
            this.checkUpdateCompass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkUpdateCompass.Location = new System.Drawing.Point(414, 343);
            this.checkUpdateCompass.Name = "checkUpdateCompass";
            this.checkUpdateCompass.Size = new System.Drawing.Size(190, 17);
            this.checkUpdateCompass.TabIndex = 1;
            this.checkUpdateCompass.Text = "*&Update Information in COMPASS*";
            this.checkUpdateCompass.UseVisualStyleBackColor = true;
            // 
            // labelCounter
            // 
            this.labelCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCounter.AutoSize = true;
            this.labelCounter.Location = new System.Drawing.Point(9, 344);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(24, 13);
            this.labelCounter.TabIndex = 3;
            this.labelCounter.Text = "0/0";
            // 
            // BrowseAssets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 370);
            this.Controls.Add(this.labelCounter);
            this.Controls.Add(this.checkUpdateCompass);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.AdapterGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BrowseAssets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*Select MET/TRACK Asset*";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseAssets_FormClosing);
            this.Load += new System.EventHandler(this.BrowseAssets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AdapterGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView AdapterGrid;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkUpdateCompass;
        private System.Windows.Forms.Label labelCounter;
    }
}
