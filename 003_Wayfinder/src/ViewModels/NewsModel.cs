namespace Wayfinder.ViewModels
{
    /// <summary>
    /// One news story of the home page: its summary, picture and link.
    /// </summary>
    public class NewsModel
    {
        public string Summary { get; set; }
        public string Image { get; set; }
        public string Url { get; set; }
    }
}
