namespace paypal
{
    partial class details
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
            this.lTotalAmount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lFeeAmount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lNetAmount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lDateTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lPostalAddress = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lEbayBuyerID = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Total:";
            // 
            // lTotalAmount
            // 
            this.lTotalAmount.AutoSize = true;
            this.lTotalAmount.Location = new System.Drawing.Point(110, 12);
            this.lTotalAmount.Name = "lTotalAmount";
            this.lTotalAmount.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Fee:";
            // 
            // lFeeAmount
            // 
            this.lFeeAmount.AutoSize = true;
            this.lFeeAmount.Location = new System.Drawing.Point(110, 34);
            this.lFeeAmount.Name = "lFeeAmount";
            this.lFeeAmount.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Net:";
            // 
            // lNetAmount
            // 
            this.lNetAmount.AutoSize = true;
            this.lNetAmount.Location = new System.Drawing.Point(110, 56);
            this.lNetAmount.Name = "lNetAmount";
            this.lNetAmount.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 78);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Date:";
            // 
            // lDateTime
            // 
            this.lDateTime.AutoSize = true;
            this.lDateTime.Location = new System.Drawing.Point(110, 78);
            this.lDateTime.Name = "lDateTime";
            this.lDateTime.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 100);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Postal Address:";
            // 
            // lPostalAddress
            // 
            this.lPostalAddress.Location = new System.Drawing.Point(110, 100);
            this.lPostalAddress.Name = "lPostalAddress";
            this.lPostalAddress.Size = new System.Drawing.Size(300, 95);
            this.lPostalAddress.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 200);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "eBay Buyer ID:";
            // 
            // lEbayBuyerID
            // 
            this.lEbayBuyerID.AutoSize = true;
            this.lEbayBuyerID.Location = new System.Drawing.Point(110, 200);
            this.lEbayBuyerID.Name = "lEbayBuyerID";
            this.lEbayBuyerID.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 222);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Items:";
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Location = new System.Drawing.Point(12, 242);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.Size = new System.Drawing.Size(400, 120);
            this.dgvItems.TabIndex = 13;
            // 
            // details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 374);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lEbayBuyerID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lPostalAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lDateTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lNetAmount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lFeeAmount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lTotalAmount);
            this.Controls.Add(this.label1);
            this.Name = "details";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Transaction Details";
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lTotalAmount;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lFeeAmount;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lNetAmount;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lDateTime;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lPostalAddress;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lEbayBuyerID;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DataGridView dgvItems;
    }
}
