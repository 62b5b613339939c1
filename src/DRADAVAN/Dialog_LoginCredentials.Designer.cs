namespace DRADAVAN
{
    partial class Dialog_LoginCredentials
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
            this.L_UserID = new System.Windows.Forms.Label();
            this.L_Password = new System.Windows.Forms.Label();
            this.T_UserID = new System.Windows.Forms.TextBox();
            this.T_Password = new System.Windows.Forms.TextBox();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // L_UserID
            // 
            this.L_UserID.AutoSize = true;
            this.L_UserID.Location = new System.Drawing.Point(13, 13);
            this.L_UserID.Name = "L_UserID";
            this.L_UserID.Size = new System.Drawing.Size(43, 13);
            this.L_UserID.TabIndex = 0;
            this.L_UserID.Text = "UserID:";
            // 
            // L_Password
            // 
            this.L_Password.AutoSize = true;
            this.L_Password.Location = new System.Drawing.Point(13, 40);
            this.L_Password.Name = "L_Password";
            this.L_Password.Size = new System.Drawing.Size(56, 13);
            this.L_Password.TabIndex = 1;
            this.L_Password.Text = "Password:";
            // 
            // T_UserID
            // 
            this.T_UserID.Location = new System.Drawing.Point(74, 9);
            this.T_UserID.Name = "T_UserID";
            this.T_UserID.Size = new System.Drawing.Size(236, 20);
            this.T_UserID.TabIndex = 2;
            // 
            // T_Password
            // 
            this.T_Password.Location = new System.Drawing.Point(74, 36);
            this.T_Password.Name = "T_Password";
            this.T_Password.Size = new System.Drawing.Size(236, 20);
            this.T_Password.UseSystemPasswordChar = true;
            this.T_Password.TabIndex = 3;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(16, 70);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 4;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(98, 70);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // LoginCredentialsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 105);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.T_Password);
            this.Controls.Add(this.T_UserID);
            this.Controls.Add(this.L_Password);
            this.Controls.Add(this.L_UserID);
            this.Name = "LoginCredentialsDialog";
            this.Text = "Login Credentials";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label L_UserID;
        private System.Windows.Forms.Label L_Password;
        private System.Windows.Forms.TextBox T_UserID;
        private System.Windows.Forms.TextBox T_Password;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
    }
}
