/*
 * Generic async store for T: add or update items, fetch or delete them by string id, and list all,
 * optionally forcing a refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wayfinder.Models;

namespace Wayfinder.Services
{
    [Preserve(AllMembers = true)]
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(string id);
        Task<T> GetItemAsync(string id);
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
