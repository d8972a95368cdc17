/*
 * Status codes start at 1, so the default value of zero matches no named member.
 */
namespace Wayfinder.Models
{
    public enum BluetoothErrorEnum
    {
        Connected = 1,
        BluetoothError = 2,
        InternetConnectionIssue = 3
    }
}
