/*
 * Runs the app's side menu. The first MenuPage built stores itself and its list view in static
 * fields, and the static methods act on those. LoadMenu binds HomeMenuItem.MenuItems and
 * re-highlights the last chosen entry. Choosing an entry either goes straight to
 * RootPage.NavigateFromMenu or, for the map, list and navigation entries, first checks the stored
 * facility id and that facility's MapsIndoors key to decide which page opens. SetPage highlights a
 * visible entry and navigates on the main thread; currentIdSelected is the state shared by all
 * these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [DesignTimeVisible(false)]
    public partial class MenuPage : ContentPage
    {
        /// <summary>
        /// Null when the application's main page is not a MainPage; SetPage checks for that before
        /// navigating.
        /// </summary>
        public static MainPage RootPage { get => Application.Current.MainPage as MainPage; }
        public static MenuPage MainMenu { get; set; }
        public static ListView MenuListView { get; set; }

        /// <summary>
        /// Last menu id chosen by a tap or by SetPage, starting at 0; SetSelectedMenuItem uses it
        /// to restore the highlight after LoadMenu rebinds the list.
        /// </summary>
        private static int currentIdSelected { get; set; }

        /// <summary>
        /// Menu entry ids (HomeMenuItem.Id) that code outside the menu opens.
        /// </summary>
        public static class MenuPageId
        {
            public const int Directions = 4;
        }

        public MenuPage()
        {
            try
            {
                InitializeComponent();

                ListViewMenu.ItemSelected += MenuItemClick;

                // Only the first instance is registered, so later instances still handle their own
                // taps but every static call targets the first page and list.
                if (MainMenu == null)
                {
                    MainMenu = this;
                }

                if (MenuListView == null)
                {
                    MenuListView = ListViewMenu;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }

        public static void LoadMenu()
        {
            try
            {
                // Needs a MenuPage to have been constructed first, since MenuListView is set only
                // in the constructor; any exception here is caught and logged.
                MenuListView.ItemsSource = HomeMenuItem.MenuItems;
                SetSelectedMenuItem();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }

        private static void SetSelectedMenuItem()
        {
            try
            {
                // If no entry carries the remembered id, for example 0 before any choice, the
                // current selection is left as it is.
                var itemToSelect = HomeMenuItem.MenuItems.Where(c => c.Id == currentIdSelected).FirstOrDefault();

                if (itemToSelect != null)
                {
                    MenuListView.SelectedItem = itemToSelect;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }

        private static void MenuItemClick(object sender, SelectedItemChangedEventArgs e)
        {
            if (e != null && e.SelectedItem != null)
            {
                // The cast assumes the list's ItemsSource holds HomeMenuItem objects, as LoadMenu
                // binds it.
                currentIdSelected = ((HomeMenuItem)e.SelectedItem).Id;

                // The launch flag is set for Navigation and cleared for ListSettings; any other
                // entry leaves it unchanged.
                if (currentIdSelected == (int)MenuItemType.Navigation)
                {
                    LaunchExternalNavigationPage.DidPressLaunchNavButton = true;
                }
                if (currentIdSelected == (int)MenuItemType.ListSettings)
                {
                    LaunchExternalNavigationPage.DidPressLaunchNavButton = false;
                }

                if (currentIdSelected == (int)MenuItemType.MapView
                    || currentIdSelected == (int)MenuItemType.ListView
                    || currentIdSelected == (int)MenuItemType.Navigation)
                {
                    // With no stored facility the user is sent to ListSettings. If a facility is
                    // stored but the facility list is empty, or the value is not an int, nothing
                    // happens.
                    if (Application.Current.Properties.ContainsKey("SelectedFacilityId"))
                    {
                        int? SelectedFacilityId = Application.Current.Properties["SelectedFacilityId"] as int?;
                        if (SettingsPage.Facilities.Count > 0 && SelectedFacilityId != null)
                        {
                            string mapsIndoorsAPIKey = null;
                            try
                            {
                                // When no facility matches, FirstOrDefault returns null and
                                // reading the key throws. The catch then drops the stored id, so
                                // the next tap on these entries opens ListSettings.
                                mapsIndoorsAPIKey = SettingsPage.Facilities.Where(c => c.FacilityId == SelectedFacilityId).FirstOrDefault().MapsIndoorsAPIKey;
                            }
                            catch(Exception ex)
                            {
                                Application.Current.Properties.Remove("SelectedFacilityId");
                                Console.WriteLine($"***EXCEPTION: {ex}");
                            }

                            if (mapsIndoorsAPIKey != null)
                            {
                                // MapView also calls SetAllowBrowseMap before its page is opened.
                                if (currentIdSelected == (int)MenuItemType.MapView)
                                {
                                    GoogleMapsPage.SetAllowBrowseMap();
                                    MainMenu.SetPage((int)MenuItemType.MapView);
                                }
                                else if (currentIdSelected == (int)MenuItemType.ListView)
                                {
                                    MainMenu.SetPage((int)MenuItemType.ListView);
                                }
                                else if (currentIdSelected == (int)MenuItemType.Navigation)
                                {
                                    MainMenu.SetPage((int)MenuItemType.Navigation);
                                }
                            }
                            else if (currentIdSelected == (int)MenuItemType.MapView
                                    || currentIdSelected == (int)MenuItemType.ListView)
                            {
                                System.Threading.Thread.Sleep(300);
                                MainMenu.SetPage((int)MenuItemType.BrowseListView);
                            }
                            else if (currentIdSelected == (int)MenuItemType.Navigation)
                            {
                                MainMenu.SetPage((int)MenuItemType.Navigation);
                            }
                        }
                    }
                    else
                    {
                        MainMenu.SetPage((int)MenuItemType.ListSettings);
                        LaunchExternalNavigationPage.DidPressLaunchNavButton = false;
                    }
                }
                else
                {
                    // All other entries navigate directly, with no facility check.
                    RootPage.NavigateFromMenu(currentIdSelected);
                }
            }
        }

        public void SetPage(int menuItemId)
        {
            try
            {
                // The selection and navigation run on the UI thread, as changes to the list view
                // require.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // The whole step is skipped if the menu is empty or the list view or root page
                    // is missing.
                    if (HomeMenuItem.MenuItems != null && HomeMenuItem.MenuItems.Count() > 0 && ListViewMenu != null && RootPage != null)
                    {
                        var itemToSelect = HomeMenuItem.MenuItems.Where(c => c.Id == menuItemId).FirstOrDefault();

                        if(itemToSelect != null)
                        {
                            // Hidden entries are neither highlighted nor remembered, but
                            // navigation below still happens for them.
                            if (itemToSelect.IsVisible)
                            {
                                currentIdSelected = itemToSelect.Id;
                                // When this changes the selection, the list raises ItemSelected,
                                // so MenuItemClick also runs for this id.
                                ListViewMenu.SelectedItem = itemToSelect;
                            }
                        }

                        RootPage.NavigateFromMenu(menuItemId);
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }
    }
}
