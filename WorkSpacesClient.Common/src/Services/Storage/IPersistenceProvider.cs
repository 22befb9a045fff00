/*
 * Stores, fetches and removes objects of reference type T by string key, in both async and
 * blocking forms.
 */
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Services.Storage
{
    public interface IPersistenceProvider<T> where T : class
    {
        Task<bool> SaveAsync(string key, T content);
        Task<T> RetrieveAsync(string key);
        Task<bool> RemoveAsync(string key);
        T Retrieve(string key);
        bool Save(string key, T content);
    }
}
