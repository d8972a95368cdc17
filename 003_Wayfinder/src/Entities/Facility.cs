namespace UniversalBeacon.Library.Core.Entities
{
    /// <summary>
    /// A hospital facility as the server lists it. The spellings Latititude and
    /// StartNavLatititude are the server's field names.
    /// </summary>
    public class Facility
    {
        public int FacilityId { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public double Latititude { get; set; }
        public double Longitude { get; set; }
        public double StartNavLatititude { get; set; }
        public double StartNavLongitude { get; set; }
        public int StartFloor { get; set; }
        public float HeadingInDegrees { get; set; }
        public string MapsIndoorsAPIKey { get; set; }
        public string StreetAddress { get; set; }
        public string City { get; set; }
        public string ImageUrl { get; set; }
    }
}
