/*
 * Menu page identifiers numbered from zero in declaration order, plus alias members that reuse
 * existing values.
 */
namespace Wayfinder.Models
{
    public enum MenuItemType
    {
        GoogleMap,
        SearchPage,
        PatientTracking,
        PatientTrackingResultPage,
        LaunchExternalNavigation,
        Home,
        SettingsPage,
        EmployeePortalPage,
        EmployeeTermsPage,
        EdPatientTrackingPage,
        EdPatientTrackingResultsPage,
        PatientWaitingTrackingPage,
        PatientWaitingTrackingResultsPage,
        OpenSchedulingPage,
        VamsConsentPage,
        // Entries of the same menu under the names the menu code compares against.
        MapView = GoogleMap,
        ListView = SearchPage,
        Navigation = LaunchExternalNavigation,
        ListSettings = SettingsPage,
        /// <summary>
        /// BrowseListView and ListSettings both equal SettingsPage, so a switch cannot list them as
        /// separate cases.
        /// </summary>
        BrowseListView = SettingsPage
    }
}
