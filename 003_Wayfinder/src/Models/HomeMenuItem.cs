/*
 * Defines a menu entry with an Id, title, image file name, visibility flag and sort position,
 * along with a shared static list of twelve such entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Wayfinder.Models
{
    public class HomeMenuItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Id values are neither contiguous nor in display order (5, 4, 0, 1, ...), while OrderNum
        /// runs from 1 to 12 as a separate position field. Looking up by Id and sorting by OrderNum
        /// are therefore different operations. Three entries share lockIcon.png. Because the list
        /// is static and settable, every user of HomeMenuItem sees the same instance and any change
        /// made to it.
        /// </summary>
        public static List<HomeMenuItem> MenuItems { get; set; } = new List<HomeMenuItem>()
        {
            new HomeMenuItem {Id = 5, MyImagePath="home.png", Title="Home", OrderNum = 1 },
            new HomeMenuItem {Id = 4, MyImagePath="menuCar.png", Title="Directions", OrderNum = 2 },
            new HomeMenuItem {Id = 0, MyImagePath="marker_50.png", Title="Indoor Navigation", OrderNum = 3 },
            new HomeMenuItem {Id =1, MyImagePath="search_50.png", Title="Search", OrderNum = 4 },
            new HomeMenuItem {Id = 9, MyImagePath="erImageIcon.png", Title="ER Status Tracking", OrderNum = 5 },
            new HomeMenuItem {Id = 11, MyImagePath="clockIcon.png", Title="Waiting Room Status", OrderNum = 6 },
            new HomeMenuItem {Id = 2, MyImagePath="personIcon_50.png", Title="Surgery Status Tracking", OrderNum = 7 },
            new HomeMenuItem {Id = 13, MyImagePath="calendarIcon.png", Title="Open Scheduling", OrderNum = 8 },
            new HomeMenuItem {Id = 6, MyImagePath="settingsIcon.png", Title="Settings", OrderNum = 9 },
            new HomeMenuItem {Id = 14, MyImagePath="lockIcon.png", Title="Emp VAMS Consent", OrderNum = 10 },
            new HomeMenuItem {Id = 8, MyImagePath="lockIcon.png", Title="Emp Assessment", OrderNum = 11 },
            new HomeMenuItem {Id = 7, MyImagePath="lockIcon.png", Title="Employee Portal", OrderNum = 12 }
        };

        public int Id { get; set; }
        public string Title { get; set; }
        public string MyImagePath { get; set; }
        /// <summary>
        /// Defaults to true, so every entry in the seeded list starts visible.
        /// </summary>
        public bool IsVisible { get; set; } = true;
        public int OrderNum { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
