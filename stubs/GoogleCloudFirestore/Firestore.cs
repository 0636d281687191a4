// Stand-in for Google.Cloud.Firestore, Google's client of the Firestore document database, with
// the members the licence code calls. The database it opens holds no documents: every document
// reads as missing, every collection as empty, and every write or delete is refused with
// PermissionDenied, as Firestore answers a client without the rights to change the data.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Google.Cloud.Firestore
{
    public sealed class FirestoreDb
    {
        private FirestoreDb(string projectId)
        {
            ProjectId = projectId;
        }

        public string ProjectId { get; }

        public static FirestoreDb Create(string projectId = null) => new FirestoreDb(projectId);

        public CollectionReference Collection(string path) => new CollectionReference(this, path);
    }

    public sealed class CollectionReference
    {
        internal CollectionReference(FirestoreDb database, string id)
        {
            Database = database;
            Id = id;
        }

        public FirestoreDb Database { get; }

        public string Id { get; }

        public DocumentReference Document(string path) => new DocumentReference(this, path);

        public Task<QuerySnapshot> GetSnapshotAsync() => Task.FromResult(new QuerySnapshot());
    }

    public sealed class DocumentReference
    {
        internal DocumentReference(CollectionReference parent, string id)
        {
            Parent = parent;
            Id = id;
        }

        public CollectionReference Parent { get; }

        public string Id { get; }

        public Task<DocumentSnapshot> GetSnapshotAsync() => Task.FromResult(new DocumentSnapshot(this));

        public Task<WriteResult> SetAsync(object documentData, SetOptions options = null) => Refuse();

        public Task<WriteResult> DeleteAsync() => Refuse();

        private Task<WriteResult> Refuse()
        {
            var completion = new TaskCompletionSource<WriteResult>();
            completion.SetException(new RpcException("PermissionDenied: Missing or insufficient permissions. (" + Parent.Id + "/" + Id + ")"));
            return completion.Task;
        }
    }

    public sealed class DocumentSnapshot
    {
        internal DocumentSnapshot(DocumentReference reference)
        {
            Reference = reference;
        }

        public DocumentReference Reference { get; }

        public string Id => Reference.Id;

        /// <summary>
        /// Always false: the stand-in's database holds no documents.
        /// </summary>
        public bool Exists => false;

        /// <summary>
        /// Like the library, the default of T for a missing document.
        /// </summary>
        public T ConvertTo<T>() => default(T);
    }

    public sealed class QuerySnapshot
    {
        public IReadOnlyList<DocumentSnapshot> Documents { get; } = new List<DocumentSnapshot>();

        public int Count => Documents.Count;
    }

    public sealed class WriteResult
    {
        public DateTime UpdateTime { get; } = DateTime.UtcNow;
    }

    public sealed class SetOptions
    {
        private SetOptions()
        {
        }

        public static SetOptions MergeAll { get; } = new SetOptions();
    }

    /// <summary>
    /// The error of a call the database refuses.
    /// </summary>
    public sealed class RpcException : Exception
    {
        public RpcException(string message) : base(message)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class FirestoreDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FirestorePropertyAttribute : Attribute
    {
        public FirestorePropertyAttribute()
        {
        }

        public FirestorePropertyAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The field name in the document; null for the member's own name.
        /// </summary>
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FirestoreDocumentIdAttribute : Attribute
    {
    }
}
