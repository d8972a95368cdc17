/*
 * Plain holder for a facility, location, color and a nullable timestamp, with no behavior.
 */
using System;

namespace Wayfinder.MobileAppService.Models
{
    public class PatientStatusResponse
    {
        public string Facility { get; set; }
        public string Location { get; set; }
        public string Color { get; set; }
        public DateTime? DateTime { get; set; }
    }
}
