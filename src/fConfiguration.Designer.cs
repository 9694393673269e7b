namespace paypal
{
    partial class fConfiguration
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbPaypalLogin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbReturnAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLogo = new System.Windows.Forms.TextBox();
            this.cbShowBuyerId = new System.Windows.Forms.CheckBox();
            this.cbShowItem = new System.Windows.Forms.CheckBox();
            this.cbShowTransactionId = new System.Windows.Forms.CheckBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "PayPal Login (email):";
            // 
            // tbPaypalLogin
            // 
            this.tbPaypalLogin.Location = new System.Drawing.Point(130, 12);
            this.tbPaypalLogin.Name = "tbPaypalLogin";
            this.tbPaypalLogin.Size = new System.Drawing.Size(300, 20);
            this.tbPaypalLogin.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Return Address:";
            // 
            // tbReturnAddress
            // 
            this.tbReturnAddress.AcceptsReturn = true;
            this.tbReturnAddress.Location = new System.Drawing.Point(130, 38);
            this.tbReturnAddress.Multiline = true;
            this.tbReturnAddress.Name = "tbReturnAddress";
            this.tbReturnAddress.Size = new System.Drawing.Size(300, 60);
            this.tbReturnAddress.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 107);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Logo File:";
            // 
            // tbLogo
            // 
            this.tbLogo.Location = new System.Drawing.Point(130, 104);
            this.tbLogo.Name = "tbLogo";
            this.tbLogo.Size = new System.Drawing.Size(300, 20);
            this.tbLogo.TabIndex = 5;
            // 
            // cbShowBuyerId
            // 
            this.cbShowBuyerId.AutoSize = true;
            this.cbShowBuyerId.Location = new System.Drawing.Point(130, 132);
            this.cbShowBuyerId.Name = "cbShowBuyerId";
            this.cbShowBuyerId.TabIndex = 6;
            this.cbShowBuyerId.Text = "Show buyer ID on labels";
            this.cbShowBuyerId.UseVisualStyleBackColor = true;
            // 
            // cbShowItem
            // 
            this.cbShowItem.AutoSize = true;
            this.cbShowItem.Location = new System.Drawing.Point(130, 155);
            this.cbShowItem.Name = "cbShowItem";
            this.cbShowItem.TabIndex = 7;
            this.cbShowItem.Text = "Show item on labels";
            this.cbShowItem.UseVisualStyleBackColor = true;
            // 
            // cbShowTransactionId
            // 
            this.cbShowTransactionId.AutoSize = true;
            this.cbShowTransactionId.Location = new System.Drawing.Point(130, 178);
            this.cbShowTransactionId.Name = "cbShowTransactionId";
            this.cbShowTransactionId.TabIndex = 8;
            this.cbShowTransactionId.Text = "Show transaction ID on labels";
            this.cbShowTransactionId.UseVisualStyleBackColor = true;
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(274, 204);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 9;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(355, 204);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 10;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // fConfiguration
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(444, 239);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.cbShowTransactionId);
            this.Controls.Add(this.cbShowItem);
            this.Controls.Add(this.cbShowBuyerId);
            this.Controls.Add(this.tbLogo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbReturnAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPaypalLogin);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.fConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPaypalLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbReturnAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbLogo;
        private System.Windows.Forms.CheckBox cbShowBuyerId;
        private System.Windows.Forms.CheckBox cbShowItem;
        private System.Windows.Forms.CheckBox cbShowTransactionId;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
    }
}
