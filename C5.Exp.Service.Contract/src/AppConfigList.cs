/*
 * Holds a single shared settings object, created when the class is first used and reached through
 * Instance; callers read and set its rate.
 */
namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单录入的应用配置
    /// </summary>
    public class AppConfigList
    {
        private static readonly AppConfigList instance = new AppConfigList();

        public static AppConfigList Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 大包裹代收的拆费比例
        /// </summary>
        public double CollectionFeeRate { get; set; }
    }
}
