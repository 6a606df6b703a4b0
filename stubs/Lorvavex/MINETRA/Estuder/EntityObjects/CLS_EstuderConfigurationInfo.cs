// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the client configuration of an
// installation (outgoing mail server and the main window's background image), stored in the table
// dbESTUDER_CONFIG; see CLS_ClientConfiguration.
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_EstuderConfigurationInfo
    {
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        public string SmtpLogin { get; set; }
        public string SmtpPass { get; set; }
        public bool SmtpSSL { get; set; }
        public string BackgroundImage { get; set; }
    }
}
