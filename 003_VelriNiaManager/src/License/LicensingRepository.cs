/*
 * Stores licence records in the Firestore collection named lifetime. Add, Update, Delete, Get and
 * GetAll pass straight to a FirestoreRepository built for that collection. Add1 and Add2 instead
 * write a document directly through the database and block until the write completes.
 */
using VelriNia.Manager.License.Firestore;
using Google.Cloud.Firestore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelriNia.Manager.License
{
    class LicensingRepository : IFirestoreInterface<FirestoreLicenseRecord>
    {
        private FirestoreRepository repo;
        private FirestoreDb _database;
        public LicensingRepository(FirestoreDb database)
        {
            _database = database;
            // Field initializers run before the constructor body, so collectionName is already set
            // here even though it is declared below.
            repo = new FirestoreRepository(collectionName, _database);
        }
        private string collectionName = "lifetime";
        public FirestoreLicenseRecord Add(FirestoreLicenseRecord record)
        {
            return repo.Add<FirestoreLicenseRecord>(record);
        }

        public void Add1(FirestoreLicenseRecord record)
        {
            // The document is named by record.Id. SetAsync without merge options replaces any
            // existing document of that name with exactly these nine fields.
            DocumentReference docRef = _database.Collection(collectionName).Document(record.Id);
            Dictionary<string, object> city = new Dictionary<string, object>
                {
                    { "cancel_url", record.CancelUrl },
                    { "created_at", record.CreatedAt },
                    { "email", record.Email },
                    { "next_bill_date", record.NextBillDate },
                    { "plan_id", record.PlanId },
                    { "productkey", record.ProductKey },
                    { "status", record.Status },
                    { "subscription_id", record.SubscriptionId },
                    { "update_url", record.UpdateUrl }
                };
            // Wait rethrows a failed write wrapped in an AggregateException.
            docRef.SetAsync(city).Wait();
        }

        public void Add2(FirestoreLicenseRecord record)
        {
            var recordType = record.GetType();
            // A property marked FirestoreDocumentId names the document when one exists; otherwise
            // record.Id does.
            var idProp = recordType.GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(FirestoreDocumentIdAttribute))).FirstOrDefault();

            string documentName = idProp != null ? idProp.GetValue(record) as string : record.Id;
            // Each property carrying FirestoreProperty is written under the attribute's name, or
            // under the property name if the attribute gives none. Two properties mapping to the
            // same name make Dictionary.Add throw.
            var props = recordType.GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(FirestorePropertyAttribute)));
            DocumentReference docRef = _database.Collection(collectionName).Document(documentName);
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (var prop in props)
            {
                var fieldName = prop.GetCustomAttribute<FirestorePropertyAttribute>().Name ?? prop.Name;
                dict.Add(fieldName, prop.GetValue(record));
            }            
            docRef.SetAsync(dict).Wait();
        }

        public bool Update(FirestoreLicenseRecord record)
        {
            return repo.Update<FirestoreLicenseRecord>(record);
        }

        public bool Delete(FirestoreLicenseRecord record)
        {
            return repo.Delete<FirestoreLicenseRecord>(record);
        }
        public FirestoreLicenseRecord Get(FirestoreLicenseRecord record)
        {
            return repo.Get<FirestoreLicenseRecord>(record);

        }
        public List<FirestoreLicenseRecord> GetAll()
        {
            return repo.GetAll<FirestoreLicenseRecord>();
        }
    }
}
