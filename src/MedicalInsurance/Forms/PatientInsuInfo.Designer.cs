namespace MedicalInsurance.Forms
{
    partial class PatientInsuInfo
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
            this.lblBaseInfo = new Sunny.UI.UILabel();
            this.dgvInsuInfo = new Sunny.UI.UIDataGridView();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBaseInfo
            // 
            this.lblBaseInfo.Location = new System.Drawing.Point(12, 9);
            this.lblBaseInfo.Name = "lblBaseInfo";
            this.lblBaseInfo.Size = new System.Drawing.Size(660, 40);
            this.lblBaseInfo.TabIndex = 0;
            // 
            // dgvInsuInfo
            // 
            this.dgvInsuInfo.AllowUserToAddRows = false;
            this.dgvInsuInfo.MultiSelect = false;
            this.dgvInsuInfo.ReadOnly = true;
            this.dgvInsuInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsuInfo.Location = new System.Drawing.Point(12, 55);
            this.dgvInsuInfo.Name = "dgvInsuInfo";
            this.dgvInsuInfo.Size = new System.Drawing.Size(660, 250);
            this.dgvInsuInfo.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(492, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(587, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // PatientInsuInfo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.lblBaseInfo);
            this.Controls.Add(this.dgvInsuInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "PatientInsuInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "患者参保信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblBaseInfo;
        public Sunny.UI.UIDataGridView dgvInsuInfo;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
