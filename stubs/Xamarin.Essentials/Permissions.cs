// Stand-in for Xamarin.Essentials' Android permissions: a permission is granted when the app's
// manifest asks for every Android permission it needs, as a phone grants it once the user agrees.
using Android.Content.Res;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        public abstract class BasePermission
        {
            public abstract string[] RequiredPermissions { get; }

            public PermissionStatus Status =>
                RequiredPermissions.All(AppResources.RequestedPermissions.Contains) ? PermissionStatus.Granted : PermissionStatus.Denied;
        }

        public class LocationWhenInUse : BasePermission
        {
            public override string[] RequiredPermissions =>
                new[] { "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION" };
        }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(new TPermission().Status);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(new TPermission().Status);

        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new() => false;
    }
}
