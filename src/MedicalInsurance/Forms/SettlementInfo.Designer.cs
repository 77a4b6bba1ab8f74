namespace MedicalInsurance.Forms
{
    partial class SettlementInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvSetlInfo = new Sunny.UI.UIDataGridView();
            this.dgvSetlDetail = new Sunny.UI.UIDataGridView();
            this.lblMessage = new Sunny.UI.UILabel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSetlInfo
            // 
            this.dgvSetlInfo.AllowUserToAddRows = false;
            this.dgvSetlInfo.ReadOnly = true;
            this.dgvSetlInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSetlInfo.Location = new System.Drawing.Point(12, 12);
            this.dgvSetlInfo.Name = "dgvSetlInfo";
            this.dgvSetlInfo.Size = new System.Drawing.Size(560, 300);
            this.dgvSetlInfo.TabIndex = 0;
            // 
            // dgvSetlDetail
            // 
            this.dgvSetlDetail.AllowUserToAddRows = false;
            this.dgvSetlDetail.ReadOnly = true;
            this.dgvSetlDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSetlDetail.Location = new System.Drawing.Point(12, 320);
            this.dgvSetlDetail.Name = "dgvSetlDetail";
            this.dgvSetlDetail.Size = new System.Drawing.Size(560, 130);
            this.dgvSetlDetail.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 462);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(370, 23);
            this.lblMessage.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(392, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(487, 458);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            // 
            // SettlementInfo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 500);
            this.Controls.Add(this.dgvSetlInfo);
            this.Controls.Add(this.dgvSetlDetail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "SettlementInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结算信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlDetail)).EndInit();
            this.ResumeLayout(false);
        }

        public Sunny.UI.UIDataGridView dgvSetlInfo;
        public Sunny.UI.UIDataGridView dgvSetlDetail;
        private Sunny.UI.UILabel lblMessage;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnClose;
    }
}
