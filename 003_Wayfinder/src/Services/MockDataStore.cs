/*
 * In-memory IDataStore of Item backed by a single list, seeded with six items that get fresh GUID
 * ids each time an instance is constructed. Every method completes synchronously and wraps its
 * result in an already finished task. Data lives only as long as the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wayfinder.Models;

namespace Wayfinder.Services
{
    [Models.Preserve(AllMembers = true)]
    public class MockDataStore : IDataStore<Models.Item>
    {
        readonly List<Models.Item> items;

        public MockDataStore()
        {

            items = new List<Models.Item>()
            {
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "First item", Description="This is an item description." },
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "Second item", Description="This is an item description." },
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "Third item", Description="This is an item description." },
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "Fourth item", Description="This is an item description." },
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "Fifth item", Description="This is an item description." },
                new Models.Item { Id = Guid.NewGuid().ToString(), Text = "Sixth item", Description="This is an item description." },
            };
        }

        public async Task<bool> AddItemAsync(Models.Item item)
        {
            // Ids are not checked for duplicates. Adding an existing Id leaves two matching items,
            // and the lookups below find the first one.
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> UpdateItemAsync(Models.Item item)
        {
            // Update removes the old item and then appends the new one, so the item moves to the
            // end of the list. If no Id matches, Remove(null) removes nothing and the item is
            // still added, so an update also works as an insert.
            var oldItem = items.Where((Models.Item arg) => arg.Id == item.Id).FirstOrDefault();
            items.Remove(oldItem);
            items.Add(item);

            // Returns true whether or not an existing item matched.
            return await Task.FromResult(true);
        }

        public async Task<bool> DeleteItemAsync(string id)
        {
            // An unknown id removes nothing, but the method still returns true.
            var oldItem = items.Where((Models.Item arg) => arg.Id == id).FirstOrDefault();
            items.Remove(oldItem);

            return await Task.FromResult(true);
        }

        public async Task<Models.Item> GetItemAsync(string id)
        {
            // Returns null when no item has the given id.
            return await Task.FromResult(items.FirstOrDefault(s => s.Id == id));
        }

        public async Task<IEnumerable<Models.Item>> GetItemsAsync(bool forceRefresh = false)
        {
            // forceRefresh is ignored. The live list itself is returned, so callers see later adds
            // and removals.
            return await Task.FromResult(items);
        }
    }
}
