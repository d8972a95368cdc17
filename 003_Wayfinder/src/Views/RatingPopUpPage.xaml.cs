/*
 * Asks the user to rate the app with five star buttons and records the outcome in Preferences. Any
 * star sets "Did_Leave_Rating" to true and fills the stars up to the one tapped. One to three
 * stars show a thank-you alert and close the popup, while four or five close it and open the
 * platform's store review page. Dismiss and remind-later close it and store a next date under
 * "Rating_Date_Key", five days and one day ahead. The popup can only be left through these
 * buttons, since both the back button and background taps are refused.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using Application = Xamarin.Forms.Application;
using Uri = System.Uri;
using Xamarin.Essentials;

namespace Wayfinder.Views {
   public partial class RatingPopUpPage : PopupPage {
      [Preserve(AllMembers=true)]
      private static Timer RatingTimer { get; set; } = new Timer();

      public RatingPopUpPage() {
         InitializeComponent();
      }

      private async Task ClosePopUpAsync(object sender, EventArgs e) {
         // Popping only when the stack holds a popup avoids an error when no popup is left to
         // remove.
         if (PopupNavigation.Instance.PopupStack.Count > 0) {
            await PopupNavigation.Instance.PopAsync();
         }
      }
      
      protected override void OnAppearing() {
         base.OnAppearing();
         // Platforms other than Android and iOS keep the sizes set in XAML.
         if (Device.RuntimePlatform == "Android") {
            StatusBox.HeightRequest = 350;
            StatusBox.WidthRequest = 325;
         }
         if (Device.RuntimePlatform == "iOS") {
            // iOS gets a box 10 units taller than Android, and 40-unit-high stars with zero
            // padding.
            StatusBox.HeightRequest = 360;
            StatusBox.WidthRequest = 325;
            StarButton1.HeightRequest = 40;
            StarButton1.Padding = new Thickness(0);
            StarButton2.HeightRequest = 40;
            StarButton2.Padding = new Thickness(0);
            StarButton3.HeightRequest = 40;
            StarButton3.Padding = new Thickness(0);
            StarButton4.HeightRequest = 40;
            StarButton4.Padding = new Thickness(0);
            StarButton5.HeightRequest = 40;
            StarButton5.Padding = new Thickness(0);
         }
      }

      protected override void OnDisappearing() {
         base.OnDisappearing();
      }

      protected override void OnAppearingAnimationBegin() {
         base.OnAppearingAnimationBegin();
      }

      protected override void OnAppearingAnimationEnd() {
         base.OnAppearingAnimationEnd();
      }

      protected override void OnDisappearingAnimationBegin() {
         base.OnDisappearingAnimationBegin();
      }

      protected override void OnDisappearingAnimationEnd() {
         base.OnDisappearingAnimationEnd();
      }

      protected override Task OnAppearingAnimationBeginAsync() {
         return base.OnAppearingAnimationBeginAsync();
      }

      protected override Task OnAppearingAnimationEndAsync() {
         return base.OnAppearingAnimationEndAsync();
      }

      protected override Task OnDisappearingAnimationBeginAsync() {
         return base.OnDisappearingAnimationBeginAsync();
      }

      protected override Task OnDisappearingAnimationEndAsync() {
         return base.OnDisappearingAnimationEndAsync();
      }

      protected override bool OnBackButtonPressed() {
         // Returning true marks the back press as handled, so the hardware back button leaves the
         // popup open.
         return true;
      }

      protected override bool OnBackgroundClicked() {
         // Return false if you don't want to close this popup page when a background of the popup page is clicked
         return false;
      }
      private async void StarButton1_OnClicked(object sender, EventArgs e) {
         // The flag is stored first, before any await, so the rating counts even if a later step
         // throws.
         Preferences.Set("Did_Leave_Rating", true);
         StarButton1.ImageSource = "star_filled.png";
         StarButton2.ImageSource = "star_empty.png";
         StarButton3.ImageSource = "star_empty.png";
         StarButton4.ImageSource = "star_empty.png";
         StarButton5.ImageSource = "star_empty.png";
         // The alert is awaited, so the popup closes only after the user taps OK.
         await DisplayAlert("Thank You!", "Thank you for your feedback", "OK");
         await ClosePopUpAsync(sender, e);
         // Stars are cleared after the popup has closed, so a reused instance opens with all five
         // empty.
         ResetStars();
      }

      private async void DismissButton_OnClicked(object sender, EventArgs e) {
         await ClosePopUpAsync(sender, e);
         // This is stored as a DateTime five days from now, so dismissing at 10:00 stores 10:00
         // five days later.
         Preferences.Set("Rating_Date_Key", DateTime.Now.AddDays(5));
      }

      private async void StarButton2_OnClicked(object sender, EventArgs e) {
         Preferences.Set("Did_Leave_Rating", true);
         StarButton1.ImageSource = "star_filled.png";
         StarButton2.ImageSource = "star_filled.png";
         StarButton3.ImageSource = "star_empty.png";
         StarButton4.ImageSource = "star_empty.png";
         StarButton5.ImageSource = "star_empty.png";
         await DisplayAlert("Thank You!", "Thank you for your feedback", "OK");
         await ClosePopUpAsync(sender, e);
         ResetStars();
      }
      
      private async void StarButton3_OnClicked(object sender, EventArgs e) {
        Preferences.Set("Did_Leave_Rating", true);
        StarButton1.ImageSource = "star_filled.png";
         StarButton2.ImageSource = "star_filled.png";
         StarButton3.ImageSource = "star_filled.png";
         StarButton4.ImageSource = "star_empty.png";
         StarButton5.ImageSource = "star_empty.png";
         await DisplayAlert("Thank You!", "Thank you for your feedback", "OK");
         await ClosePopUpAsync(sender, e);
         ResetStars();
      }

      private async void StarButton4_OnClicked(object sender, EventArgs e) {
         Preferences.Set("Did_Leave_Rating", true);
         StarButton1.ImageSource = "star_filled.png";
         StarButton2.ImageSource = "star_filled.png";
         StarButton3.ImageSource = "star_filled.png";
         StarButton4.ImageSource = "star_filled.png";
         StarButton5.ImageSource = "star_empty.png";
         // Four or five stars skip the thank-you alert and go to the store page instead.
         await FeedbackExternalBrowser(sender, e);
         ResetStars();
      }
      
      private async void StarButton5_OnClicked(object sender, EventArgs e) {
         Preferences.Set("Did_Leave_Rating", true);
         StarButton1.ImageSource = "star_filled.png";
         StarButton2.ImageSource = "star_filled.png";
         StarButton3.ImageSource = "star_filled.png";
         StarButton4.ImageSource = "star_filled.png";
         StarButton5.ImageSource = "star_filled.png";
         await FeedbackExternalBrowser(sender, e);
         ResetStars();
      }
      
      private async Task FeedbackExternalBrowser(object sender, EventArgs e) {
         await ClosePopUpAsync(sender, e);

         // On a platform other than iOS or Android the popup is still closed, but no page opens.
         switch (Device.RuntimePlatform) {
            case "iOS":
               // The iOS path calls Browser directly, so a failure here is not caught by
               // OpenBrowser's handler and propagates to the star handler.
               await Browser.OpenAsync("https://apps.apple.com/app/idYOUR_APP_ID?action=write-review", BrowserLaunchMode.SystemPreferred);
               break;
            case "Android":
               var uri = new Uri("https://play.google.com/store/apps/details?id=com.example.wayfinder");
               // Android goes through OpenBrowser, which logs any exception instead of throwing.
               await OpenBrowser(uri);
               break;
         }
      }

      /// <summary>
      /// Failures to launch the browser are written to the console and swallowed, so callers
      /// continue on to ResetStars.
      /// </summary>
      public async Task OpenBrowser(Uri uri) {
         try {
            await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
         } catch (Exception exception) {
            Console.WriteLine("***EXCEPTION: " + exception);
         }
      }

      private void ResetStars() {
         StarButton1.ImageSource = "star_empty.png";
         StarButton2.ImageSource = "star_empty.png";
         StarButton3.ImageSource = "star_empty.png";
         StarButton4.ImageSource = "star_empty.png";
         StarButton5.ImageSource = "star_empty.png";
      }
      private async void RemindLaterButton_OnClicked(object sender, EventArgs e) {
         // The date is one day ahead, against five for Dismiss, and it is stored before the popup
         // is popped, which is the reverse of Dismiss's order.
         Preferences.Set("Rating_Date_Key", DateTime.Now.AddDays(1));
         if (PopupNavigation.Instance.PopupStack.Count > 0) {
            await PopupNavigation.Instance.PopAsync();
         }
      }
   }
}
