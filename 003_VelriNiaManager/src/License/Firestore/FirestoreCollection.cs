using Google.Cloud.Firestore;

namespace VelriNia.Manager.License.Firestore
{
    /// <summary>
    /// A record kept as one document of a Firestore collection; Id is the document's name.
    /// </summary>
    public abstract class FirestoreCollection
    {
        [FirestoreDocumentId]
        public string Id { get; set; }
    }
}
