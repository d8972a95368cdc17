/*
 * Holds one search hit: identifiers, type, building and venue, a location, categories and a floor
 * label derived from Floor.
 */
using System;
using System.Collections.Generic;
using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.ViewModels
{
    public class SearchResult
    {
        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public int Floor { get; set; }

        /// <summary>
        /// Integer division groups floors by tens: Floor 25 gives 25 / 10 + 1 = 3, so the label is
        /// Floor: 3, and Floor 0 through 9 all give Floor: 1.
        /// </summary>
        public string FloorDetails
        {
            get
            {
                int level = Floor / 10 + 1;
                return "Floor: " + level.ToString();
            }
        }

        public string ImageSrc { get; set; }

        public string Type { get; set; }

        public string Building { get; set; }

        public string Venue { get; set; }

        public bool IsInsideBuilding { get; set; }

        public Location Location { get; set; } = new Location();

        public List<string> Categories { get; set; } = new List<string>();
    }
}
