/*
 * Opens a location in Google Maps or Apple Maps, each call returning an awaited bool.
 */
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Models;

namespace Wayfinder.Interfaces
{
    public interface IOpenAppService
    {
       
        Task<bool> LaunchGoogleMaps(Location location);
        Task<bool> LaunchAppleMaps(Location location);
    }
}
