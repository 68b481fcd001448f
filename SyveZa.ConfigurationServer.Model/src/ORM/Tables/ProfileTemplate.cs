/*
 * Names a profile as a template. IsDefault marks the default one, and ProfileId points to its
 * settings.
 */
namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class ProfileTemplate
    {
        public int Id { get; set; }

        public string TemplateId { get; set; }

        public string TemplateName { get; set; }

        public bool IsDefault { get; set; }

        public string ProfileId { get; set; }
    }
}
