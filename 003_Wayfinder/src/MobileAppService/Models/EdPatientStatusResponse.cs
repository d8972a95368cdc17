/*
 * Plain holder for a department, status, location, color and a nullable creation time, with no
 * behavior.
 */
using System;

namespace Wayfinder.MobileAppService.Models
{
    public class EdPatientStatusResponse
    {
        public string Department { get; set; }
        public string Status { get; set; }
        public string Location { get; set; }
        public string Color { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
