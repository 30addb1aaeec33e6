// Stand-in for DevExpress: DevExpress.XtraEditors.Mask.MaskProperties, the input mask of a text editor.
// The text editor lets a Numeric mask take only digits, sign and decimal point, at most as many digits as a "99"-like mask has.
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>Whether a Numeric mask lets the key into the text.</summary>
        internal bool Accepts(char key, string text)
        {
            if (MaskType != MaskType.Numeric || char.IsControl(key)) return true;
            if (key == '.') return !text.Contains(".") && !IsInteger;
            if (key == '-') return text.Length == 0;
            if (!char.IsDigit(key)) return false;
            int digits = 0;
            foreach (char c in EditMask) if (c == '9' || c == '0' || c == '#') digits++;
            return !IsInteger || digits == 0 || text.Length < digits;
        }

        bool IsInteger => EditMask.Length > 0 && EditMask.Trim('9', '0', '#', 'd', 'D', 'n', 'N').Length == 0 && !EditMask.StartsWith("n");
    }
}
