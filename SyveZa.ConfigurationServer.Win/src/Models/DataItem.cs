namespace SyveZa.ConfigurationServer.Win.Models
{
    /// <summary>
    /// A combo box entry: the text shown and the value used.
    /// </summary>
    public class DataItem
    {
        public string text { get; set; }

        public string value { get; set; }

        public override string ToString()
        {
            return text;
        }
    }
}
