/*
 * Hosts a master-detail shell that swaps its detail area between menu pages, creating each
 * NavigationPage on first use and caching it by menu id. The cache is static, so the pages and
 * their navigation stacks are shared by every MainPage instance and kept for the life of the
 * process. The constructor seeds id 0 with the detail page declared in XAML, and NavigateFromMenu
 * then builds, stores and shows the page for a given id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Wayfinder.Models;

namespace Wayfinder.Views
{
	[DesignTimeVisible(false)]
	[Preserve(AllMembers = true)]
	public partial class MainPage : MasterDetailPage
	{
		public static Dictionary<int, NavigationPage> MenuPages { get; set; } = new Dictionary<int, NavigationPage>();

		public MainPage()
		{
			try
			{
				InitializeComponent();

				MasterBehavior = MasterBehavior.SplitOnPortrait;

				// Only the first instance registers its XAML detail as id 0; later instances leave
				// the earlier cached page in place.
				NavigationPage mapsPage = MenuPages.ContainsKey(0) ? null : (NavigationPage)Detail;

				if (!MenuPages.ContainsKey(0))
				{
					MenuPages.Add(0, mapsPage);
				}

				Master.IconImageSource = "menu_50.png";
			}
			catch (Exception ex)
			{
				Console.WriteLine("***EXCEPTION: " + ex.ToString());
			}
		}

		public void NavigateFromMenu(int id)
		{
			try
			{
				if (!MenuPages.ContainsKey(id))
				{
					switch (id)
					{
						case 0:
							MenuPages.Add(id, new NavigationPage(new GoogleMapsPage()));
							break;
						case 1:
							MenuPages.Add(id, new NavigationPage(new SearchPage()));
							break;
						case 2:
							MenuPages.Add(id, new NavigationPage(new PatientTrackingPage()));
							break;
						case 3:
							MenuPages.Add(id, new NavigationPage(new PatientTrackingResultPage()));
							break;
						case 4:
							MenuPages.Add(id, new NavigationPage(new LaunchExternalNavigationPage()));
							break;
						case 5:
							MenuPages.Add(id, new NavigationPage(new HomePage()));
							break;
						case 6:
							MenuPages.Add(id, new NavigationPage(new SettingsPage()));
							break;
						case 7:
							MenuPages.Add(id, new NavigationPage(new EmployeePortalPage()));
							break;
						case 8:
							MenuPages.Add(id, new NavigationPage(new EmployeeTermsPage()));
							break;
						case 9:
							MenuPages.Add(id, new NavigationPage(new EdPatientTrackingPage()));
							break;
						case 10:
							MenuPages.Add(id, new NavigationPage(new EdPatientTrackingResultPage()));
							break;
						case 11:
							MenuPages.Add(id, new NavigationPage(new PatientWaitingTrackingPage()));
							break;
						case 12:
							MenuPages.Add(id, new NavigationPage(new PatientWaitingTrackingResultPage()));
							break;
						case 13:
							MenuPages.Add(id, new NavigationPage(new OpenSchedulingPage()));
							break;
						case 14:
							MenuPages.Add(id, new NavigationPage(new VamsConsentPage()));
							break;
					}
				}

				// Ids outside 0–14 get no entry, so this lookup throws KeyNotFoundException and
				// the catch below only logs it.
				NavigationPage newPage = MenuPages[id];
				// Assigning only on change leaves the current detail alone when its own id is
				// chosen again, and setting IsPresented to false closes the menu once the page has
				// switched.
				if (newPage != null && Detail != newPage)
				{
					Detail = newPage;

					IsPresented = false;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("***EXCEPTION: " + ex.ToString());
			}
		}
	}
}
