/*
 * The client's own settings (the skin chosen on the login and main windows), kept in
 * CoreManagerSettings.config like the other settings stores.
 */
namespace NORRAREL.Framework.Client.CoreManager.Properties
{
    public class Settings : NORRAREL.Framework.Client.CoreManager.Settings
    {
        public Settings()
        {
            ConfigName = "CoreManagerSettings.config";
            m_defaultValues = new[,] { { "Skins", "RoyalGirth" } };
            m_filePath = GetFilePath();
            Read();
        }
    }
}
