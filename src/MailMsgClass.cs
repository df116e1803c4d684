/*
 * Plain holder for one outgoing mail: sender address and password, recipient, subject and body.
 */
namespace EleInvoicePrint
{
    /// <summary>
    ///     一封待发送邮件的信息
    /// </summary>
    public class MailMsgClass
    {
        public string fromEmail;
        public string fromEmailPwd;
        public string toEmail;
        public string subject;
        public string body;
    }
}
