// Part of the Aspose.Email replacement: a contact as the mailbox keeps it.
namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string EmailAddress { get; set; }
        public string BusinessPhone { get; set; }
        public string HomePhone { get; set; }
        public string MobilePhone { get; set; }
    }
}
