using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Cloud.Firestore;

namespace VelriNia.Manager.License.Firestore
{
    /// <summary>
    /// Reads and writes the records of one Firestore collection. A record's fields are its
    /// properties marked [FirestoreProperty], under the name the attribute gives.
    /// </summary>
    public class FirestoreRepository
    {
        private readonly string _collectionName;
        private readonly FirestoreDb _database;

        public FirestoreRepository(string collectionName, FirestoreDb database)
        {
            _collectionName = collectionName;
            _database = database;
        }

        /// <summary>
        /// Writes the record; throws when the database refuses it.
        /// </summary>
        public T Add<T>(T record) where T : FirestoreCollection
        {
            GetDocument(record).SetAsync(ToFields(record)).Wait();
            return record;
        }

        /// <summary>
        /// Writes the record's fields over the stored ones; false when the database refuses it.
        /// </summary>
        public bool Update<T>(T record) where T : FirestoreCollection
        {
            try
            {
                GetDocument(record).SetAsync(ToFields(record), SetOptions.MergeAll).Wait();
                return true;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the record; false when the database refuses it.
        /// </summary>
        public bool Delete<T>(T record) where T : FirestoreCollection
        {
            try
            {
                GetDocument(record).DeleteAsync().Wait();
                return true;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>
        /// The stored record with the Id of the given one; null when there is none.
        /// </summary>
        public T Get<T>(T record) where T : FirestoreCollection
        {
            var snapshot = GetDocument(record).GetSnapshotAsync().Result;
            return snapshot.Exists ? ToRecord<T>(snapshot) : null;
        }

        public List<T> GetAll<T>() where T : FirestoreCollection
        {
            return _database.Collection(_collectionName).GetSnapshotAsync().Result.Documents
                .Where(snapshot => snapshot.Exists)
                .Select(ToRecord<T>)
                .ToList();
        }

        private DocumentReference GetDocument(FirestoreCollection record) => _database.Collection(_collectionName).Document(record.Id);

        private static T ToRecord<T>(DocumentSnapshot snapshot) where T : FirestoreCollection
        {
            var record = snapshot.ConvertTo<T>();
            record.Id = snapshot.Id;
            return record;
        }

        private static Dictionary<string, object> ToFields(object record)
        {
            return record.GetType().GetProperties()
                .Where(property => Attribute.IsDefined(property, typeof(FirestorePropertyAttribute)))
                .ToDictionary(property => property.GetCustomAttribute<FirestorePropertyAttribute>().Name ?? property.Name, property => property.GetValue(record));
        }
    }
}
