/*
 * Sends a single report mail through an SmtpClient configured from the application config,
 * addressed back to the message's own From address.
 */
using System.Net.Mail;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 发送问题报告邮件：SMTP 服务器与收发地址取自程序配置文件的 system.net/mailSettings，
    /// 邮件发往该配置的 from 地址（支持邮箱）
    /// </summary>
    public class SendCommonMail
    {
        public SendCommonMail()
        {
            Subject = "客户端问题报告";
        }

        public string Subject { get; set; }

        public string Body { get; set; }

        public bool SendMail()
        {
            using (var client = new SmtpClient())
            using (var message = new MailMessage())
            {
                message.To.Add(message.From);
                message.Subject = Subject;
                message.Body = Body;
                client.Send(message);
            }
            // True is returned only after Send completes; any failure from Send propagates as an
            // exception rather than as a false result.
            return true;
        }
    }
}
