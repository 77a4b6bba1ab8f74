namespace MedicalInsurance.Forms
{
    partial class OutpatientRegistration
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
            this.lblInsuranceType = new Sunny.UI.UILabel();
            this.dblkcbxInsuranceType = new Sunny.UI.UIComboBox();
            this.lblMedicalType = new Sunny.UI.UILabel();
            this.dblkcbxMedicalType = new Sunny.UI.UIComboBox();
            this.dgvDiagnose = new Sunny.UI.UIDataGridView();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInsuranceType
            // 
            this.lblInsuranceType.Location = new System.Drawing.Point(12, 15);
            this.lblInsuranceType.Name = "lblInsuranceType";
            this.lblInsuranceType.Size = new System.Drawing.Size(70, 23);
            this.lblInsuranceType.TabIndex = 0;
            this.lblInsuranceType.Text = "险种类型";
            // 
            // dblkcbxInsuranceType
            // 
            this.dblkcbxInsuranceType.Location = new System.Drawing.Point(88, 12);
            this.dblkcbxInsuranceType.Name = "dblkcbxInsuranceType";
            this.dblkcbxInsuranceType.Size = new System.Drawing.Size(200, 23);
            this.dblkcbxInsuranceType.TabIndex = 1;
            // 
            // lblMedicalType
            // 
            this.lblMedicalType.Location = new System.Drawing.Point(312, 15);
            this.lblMedicalType.Name = "lblMedicalType";
            this.lblMedicalType.Size = new System.Drawing.Size(70, 23);
            this.lblMedicalType.TabIndex = 2;
            this.lblMedicalType.Text = "医疗类别";
            // 
            // dblkcbxMedicalType
            // 
            this.dblkcbxMedicalType.Location = new System.Drawing.Point(388, 12);
            this.dblkcbxMedicalType.Name = "dblkcbxMedicalType";
            this.dblkcbxMedicalType.Size = new System.Drawing.Size(200, 23);
            this.dblkcbxMedicalType.TabIndex = 3;
            // 
            // dgvDiagnose
            // 
            this.dgvDiagnose.AllowUserToAddRows = false;
            this.dgvDiagnose.ReadOnly = true;
            this.dgvDiagnose.Location = new System.Drawing.Point(12, 50);
            this.dgvDiagnose.Name = "dgvDiagnose";
            this.dgvDiagnose.Size = new System.Drawing.Size(660, 220);
            this.dgvDiagnose.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(492, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(587, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // OutpatientRegistration
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 324);
            this.Controls.Add(this.lblInsuranceType);
            this.Controls.Add(this.dblkcbxInsuranceType);
            this.Controls.Add(this.lblMedicalType);
            this.Controls.Add(this.dblkcbxMedicalType);
            this.Controls.Add(this.dgvDiagnose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "OutpatientRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "门诊登记";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).EndInit();
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblInsuranceType;
        public Sunny.UI.UIComboBox dblkcbxInsuranceType;
        private Sunny.UI.UILabel lblMedicalType;
        public Sunny.UI.UIComboBox dblkcbxMedicalType;
        private Sunny.UI.UIDataGridView dgvDiagnose;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
