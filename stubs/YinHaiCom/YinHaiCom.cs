// Stand-in for the print device control (YinHaiCom). No device is driven: Init marks the control
// ready and Print answers "0|" with the length of the text it was given.
namespace MedicalInsurance.Helper
{
    public class YinHaiCom
    {
        private bool ready;

        public void Init()
        {
            ready = true;
        }

        public void Print(string input, out string output)
        {
            if (!ready)
            {
                output = "-1|not initialised";
                return;
            }
            output = "0|" + (input ?? "").Length;
        }
    }
}
