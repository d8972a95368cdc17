/*
 * Plain name and value string pair with no behavior.
 */
namespace Wayfinder.Models
{
    public class ScanDataElement
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
