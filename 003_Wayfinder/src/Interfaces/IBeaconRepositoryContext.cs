/*
 * Disposable database context that initializes its database and commits changes asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace Wayfinder.Interfaces
{
    public interface IBeaconRepositoryContext : IDisposable
    {
        Task CommitChangesToDbAsync();

        void InitializeDB();
    }
}
