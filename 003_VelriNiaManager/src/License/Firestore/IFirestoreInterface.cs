/*
 * Generic record-store contract: Get and Add return a record, while Update and Delete report a
 * bool.
 */
using System.Collections.Generic;

namespace VelriNia.Manager.License.Firestore
{
    public interface IFirestoreInterface<T>
    {
        T Get(T record);
        List<T> GetAll();
        T Add(T record);
        bool Update(T record);
        bool Delete(T record);
    }
}
