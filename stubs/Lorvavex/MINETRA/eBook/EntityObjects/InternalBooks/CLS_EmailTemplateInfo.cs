// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): an e-mail template (table
// dbEMAIL_TEMPLATES, see CLS_EmailTemplate).
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks
{
    public class CLS_EmailTemplateInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string EmailSender { get; set; }
        public string DisplayName { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
