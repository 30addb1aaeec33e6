// Stand-in for DevExpress: DevExpress.Utils.ToolTipIconType.
namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
}
