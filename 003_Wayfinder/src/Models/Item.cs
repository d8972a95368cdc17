/*
 * Plain item with a string Id, text and description, stored by MockDataStore.
 */
namespace Wayfinder.Models
{
    public class Item
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
