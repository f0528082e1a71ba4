namespace Selmetra.MetrLink
{
    partial class Login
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
            this.labelDsn = new System.Windows.Forms.Label();
            this.labelUid = new System.Windows.Forms.Label();
            this.labelPwd = new System.Windows.Forms.Label();
            this.textDsn = new System.Windows.Forms.TextBox();
            this.textUid = new System.Windows.Forms.TextBox();
            this.textPwd = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDsn
            // 
            this.labelDsn.AutoSize = true;
            this.labelDsn.Location = new System.Drawing.Point(12, 15);
            this.labelDsn.Name = "labelDsn";
            this.labelDsn.Text = "&DSN:";
            // 
            // labelUid
            // 
            this.labelUid.AutoSize = true;
            this.labelUid.Location = new System.Drawing.Point(12, 41);
            this.labelUid.Name = "labelUid";
            this.labelUid.Text = "&User:";
            // 
            // labelPwd
            // 
            this.labelPwd.AutoSize = true;
            this.labelPwd.Location = new System.Drawing.Point(12, 67);
            this.labelPwd.Name = "labelPwd";
            this.labelPwd.Text = "&Password:";
            // 
            // textDsn
            // 
            this.textDsn.Location = new System.Drawing.Point(80, 12);
            this.textDsn.Name = "textDsn";
            this.textDsn.Size = new System.Drawing.Size(180, 20);
            this.textDsn.TabIndex = 0;
            // 
            // textUid
            // 
            this.textUid.Location = new System.Drawing.Point(80, 38);
            this.textUid.Name = "textUid";
            this.textUid.Size = new System.Drawing.Size(180, 20);
            this.textUid.TabIndex = 1;
            // 
            // textPwd
            // 
            this.textPwd.Location = new System.Drawing.Point(80, 64);
            this.textPwd.Name = "textPwd";
            this.textPwd.Size = new System.Drawing.Size(180, 20);
            this.textPwd.TabIndex = 2;
            this.textPwd.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(185, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // Login
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 130);
            this.Controls.Add(this.labelDsn);
            this.Controls.Add(this.labelUid);
            this.Controls.Add(this.labelPwd);
            this.Controls.Add(this.textDsn);
            this.Controls.Add(this.textUid);
            this.Controls.Add(this.textPwd);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MET/BASE Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDsn;
        private System.Windows.Forms.Label labelUid;
        private System.Windows.Forms.Label labelPwd;
        private System.Windows.Forms.TextBox textDsn;
        private System.Windows.Forms.TextBox textUid;
        private System.Windows.Forms.TextBox textPwd;
        private System.Windows.Forms.Button buttonOK;
    }
}
