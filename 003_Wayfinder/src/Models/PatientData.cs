/*
 * Plain holder for a patient location string and a patient number input string.
 */
namespace Wayfinder.Models
{
    public class PatientData
    {
        public string PatientLocation { get; set; }
        public string PatientNumberInput { get; set; }
    }
}
