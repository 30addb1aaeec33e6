namespace C5.Mdm.Client.Common
{
    public class CustomerType
    {
        public CustomerType()
        { }

        /// <summary>
        /// 政企
        /// </summary>
        public static string EN = "EN";

        /// <summary>
        /// 散客
        /// </summary>
        public static string SK = "SK";
    }
}
