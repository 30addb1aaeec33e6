/*
 * Key -1 with "--请选择--" marks the placeholder row in combo lists.
 */
namespace C5.ET.Client.ElectronicTicket.BaseData
{
    public class ComboCommonValue
    {
       public static int ComboAllKey = -1;
       public static string ComboAllValue = "--请选择--";
    }
}
