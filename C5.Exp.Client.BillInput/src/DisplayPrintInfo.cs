/*
 * Pairs a text meant for display with a separate value used for printing, as two independent
 * strings that start null and are stored unchecked.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 打印图片纸张显示信息
    /// </summary>
    public class DisplayPrintInfo
    {
        private string displayValue;

        public string DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; }
        }

        private string printValue;

        public string PrintValue
        {
            get { return printValue; }
            set { printValue = value; }
        }
    }
}
