/*
 * Contract for raising a local notification from a title and body.
 */
using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.Interfaces
{
    public interface ILocalNotificationService
    {
        void CreateLocalNotification(string title, string body);
    }
}
