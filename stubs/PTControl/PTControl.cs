// Stand-in for the hospital's print/exception control library (PTControl.dll): a settlement
// checklist dialog that shows the admission it was given, and a plain exception-handling dialog.
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace PTControl.ClassLibrary
{
    public class SettlementChecklist : Form
    {
        public TextBox tbInsuAdm;

        public SettlementChecklist() : this(null) { }

        public SettlementChecklist(JObject insuAdmObj)
        {
            Text = "结算清单";
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;

            tbInsuAdm = new TextBox
            {
                Name = "tbInsuAdm",
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Location = new Point(12, 12),
                Size = new Size(456, 296),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Text = insuAdmObj == null ? "" : insuAdmObj.ToString()
            };
            Button btOK = new Button
            {
                Name = "btOK",
                Text = "确定",
                DialogResult = DialogResult.OK,
                Location = new Point(393, 320),
                Size = new Size(75, 28),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            Controls.Add(tbInsuAdm);
            Controls.Add(btOK);
            AcceptButton = btOK;
        }
    }

    public class HandleException : Form
    {
        public HandleException()
        {
            Text = "异常处理";
            ClientSize = new Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;

            Label lbMessage = new Label
            {
                Name = "lbMessage",
                Text = "没有待处理的异常。",
                Location = new Point(12, 20),
                Size = new Size(296, 40)
            };
            Button btOK = new Button
            {
                Name = "btOK",
                Text = "确定",
                DialogResult = DialogResult.OK,
                Location = new Point(233, 80),
                Size = new Size(75, 28)
            };
            Controls.Add(lbMessage);
            Controls.Add(btOK);
            AcceptButton = btOK;
        }
    }
}
