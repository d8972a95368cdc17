/*
 * Fills Text and Description for one item when navigation supplies an ItemId. The QueryProperty
 * attribute copies the ItemId query value into that property, and its setter starts LoadItemId.
 */
using System;

using Wayfinder.Models;

using Xamarin.Forms;

namespace Wayfinder.ViewModels
{
    [QueryProperty(nameof(ItemId), nameof(ItemId))]
    public class ItemDetailViewModel : BaseViewModel
    {
        private string itemId;
        private string text;
        private string description;
        public string Id { get; set; }

        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }

        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        public string ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                itemId = value;
                LoadItemId(value);
            }
        }

        /// <summary>
        /// Being async void, it lets the setter return before the lookup ends. A null item or a
        /// failed lookup is swallowed, and the earlier values stay.
        /// </summary>
        public async void LoadItemId(string itemId)
        {
            try
            {
                var item = await DataStore.GetItemAsync(itemId);
                Id = item.Id;
                Text = item.Text;
                Description = item.Description;
            }
            catch (Exception)
            {
            }
        }
    }
}
