/*
 * Fills Sunny.UI combo boxes from Iris service queries. Each public method builds an input
 * JObject. queryTable sends it and turns the result array into a string-typed DataTable through
 * toDataTable and tokenText. bind then attaches that table as the combo's data source. A failed
 * query is logged and gives an empty table that still has the expected columns, so binding still
 * works and the combo is simply empty.
 */
using System.Data;
using System.Windows.Forms;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace MedicalInsurance.FormSetter
{
    public class ComboxSetter
    {
        /// <summary>
        /// 绑定本院的医保接口，选中当前接口（GlobalVariables.interfaceDr），没有则选第一个
        /// </summary>
        public void setCbxInterfaceDataSource(UIComboBox cbx)
        {
            // InterfaceDr is sent as 0 instead of GlobalVariables.interfaceDr, and the current
            // interface is then picked from the returned rows below.
            JObject input = new JObject { { "HospitalDr", GlobalVariables.hospitalDr }, { "InterfaceDr", 0 } };
            DataTable dt = queryTable("09010080", input, "查询医保接口", "ID", "InterfaceID", "HospitalDr", "HospitalNO",
                "HospitalName", "HospitalLevel", "CenterURL", "AreaCode", "DLLName");
            bind(cbx, dt, "InterfaceID", "ID");

            // Falls back to the first row when no ID matches the current interface, and to -1 (no
            // selection) when the table is empty. IDs are compared as text, so interfaceDr 5
            // matches "5".
            int index = dt.Rows.Count > 0 ? 0 : -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["ID"].ToString() == GlobalVariables.interfaceDr.ToString())
                {
                    index = i;
                    break;
                }
            }
            // Guards against the bound list having fewer items than the table has rows.
            if (index < cbx.Items.Count)
                cbx.SelectedIndex = index;
        }

        /// <summary>
        /// 绑定接口的某类字典（Code、Name），不选中任何项
        /// </summary>
        public void setCbxDictionaryDataSource(string interfaceDr, string type, UIComboBox cbx)
        {
            int dr;
            // A numeric interfaceDr is sent as a JSON number and anything else as a string, so
            // "12" becomes 12 while "A1" stays "A1".
            JObject input = new JObject { { "InterfaceDr", int.TryParse(interfaceDr, out dr) ? dr : (JToken)interfaceDr }, { "Type", type } };
            DataTable dt = queryTable("09010081", input, "查询字典(" + type + ")", "Code", "Name");
            bind(cbx, dt, "Name", "Code");

            // 绑定后控件会默认选中第一项，数据绑定的下拉框需要置两次才能清空
            cbx.SelectedIndex = -1;
            cbx.SelectedIndex = -1;
            if (cbx.Text != "")
                cbx.Text = "";
        }

        private static void bind(UIComboBox cbx, DataTable dt, string displayMember, string valueMember)
        {
            // 尚未放到窗体上的控件没有 BindingContext，数据源不会生成列表项
            if (cbx.BindingContext == null)
                cbx.BindingContext = new BindingContext();
            // DataSource is cleared first and set last, so the new table is bound only after both
            // member names point at its columns.
            cbx.DataSource = null;
            cbx.DisplayMember = displayMember;
            cbx.ValueMember = valueMember;
            cbx.DataSource = dt;
        }

        private static DataTable queryTable(string code, JObject input, string desc, params string[] columns)
        {
            JObject joParam = JsonHelper.getIrisServiceInparamBaseJson(code, input);
            InvokeHelper invokeHelper = new InvokeHelper();
            JObject rtn = invokeHelper.invokeInsuService(joParam.ToString(), desc);

            string err;
            if (JsonHelper.parseBusinessJson(rtn, out err) != 0)
            {
                GlobalVariables.writeLog(desc + "失败：" + err);
                // An empty table with the requested columns is returned so that the display and
                // value member names still exist when the table is bound.
                return toDataTable(null, columns);
            }
            return toDataTable(rtn["result"], columns);
        }

        /// <summary>
        /// 对象数组转为 DataTable：先建给定的列，再按记录补齐其余字段；值都按文本保存
        /// </summary>
        internal static DataTable toDataTable(JToken rows, params string[] columns)
        {
            // The requested columns come first, in the given order, even when no rows come back.
            DataTable dt = new DataTable();
            foreach (string column in columns)
                dt.Columns.Add(column, typeof(string));

            JArray ja = rows as JArray;
            if (ja == null)
                return dt;

            // Array elements that are not objects are skipped. A property that first appears on a
            // later record adds a column, and earlier rows hold DBNull in it.
            foreach (JObject jo in ja.Children<JObject>())
            {
                DataRow dr = dt.NewRow();
                foreach (JProperty p in jo.Properties())
                {
                    if (!dt.Columns.Contains(p.Name))
                        dt.Columns.Add(p.Name, typeof(string));
                    dr[p.Name] = tokenText(p.Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Turns a JSON value into a cell value. Null or undefined becomes DBNull, and a date
        /// becomes "yyyy-MM-dd HH:mm:ss". Other scalars become invariant-culture text, so 1.5 stays
        /// "1.5" on any locale. Objects and arrays become compact JSON text.
        /// </summary>
        internal static object tokenText(JToken value)
        {
            if (value == null || value.Type == JTokenType.Null || value.Type == JTokenType.Undefined)
                return System.DBNull.Value;
            if (value.Type == JTokenType.Date)
                return ((System.DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            if (value is JValue)
                return ((JValue)value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return value.ToString(Formatting.None);
        }
    }
}
