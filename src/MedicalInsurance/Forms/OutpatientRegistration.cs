/*
 * A dialog that fills two dictionary combo boxes for the current interface record, shows a
 * diagnosis table the caller supplies through DtDiagnose, and on OK copies the chosen codes into
 * public fields for the caller to read after the dialog closes. Each field stays an empty string
 * when nothing is picked, and the medical type is taken only while its combo box is enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MedicalInsurance.Common;
using MedicalInsurance.FormSetter;

namespace MedicalInsurance.Forms
{
    /// <summary>
    /// 门诊登记：选择险种类型、医疗类别，显示诊断信息
    /// </summary>
    public partial class OutpatientRegistration : Form
    {
        public string insuType = "";
        public string med_type = "";
        public string med_type_name = "";

        public OutpatientRegistration()
        {
            InitializeComponent();
            ComboxSetter comboxSetter = new ComboxSetter();
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "insutype", this.dblkcbxInsuranceType);
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "med_type", this.dblkcbxMedicalType);
        }

        /// <summary>诊断信息</summary>
        public DataTable DtDiagnose
        {
            get { return (DataTable)dgvDiagnose.DataSource; }
            set { dgvDiagnose.DataSource = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dblkcbxInsuranceType.SelectedIndex >= 0)
                insuType = Convert.ToString(dblkcbxInsuranceType.SelectedValue);
            if (dblkcbxMedicalType.Enabled && dblkcbxMedicalType.SelectedIndex >= 0)
            {
                med_type = Convert.ToString(dblkcbxMedicalType.SelectedValue);
                med_type_name = dblkcbxMedicalType.Text;
            }
            // The fields are filled before DialogResult is set, because setting it ends a modal
            // ShowDialog and the caller reads them right after.
            this.DialogResult = DialogResult.OK;
        }
    }
}
