/*
 * Maps one licence document in Firestore onto a class. FirestoreData lets the Firestore client
 * convert documents to and from this type, and each FirestoreProperty attribute binds a property
 * to the snake_case field it names. Every field is kept as a string, including dates and the plan
 * id, so callers parse values themselves, as sign-in does with PlanId.
 */
using VelriNia.Manager.Helpers;
using VelriNia.Manager.License.Firestore;
using Google.Cloud.Firestore;

namespace VelriNia.Manager.License
{
    /// <summary>
    /// The repository names documents by Id, a member this class inherits from FirestoreCollection.
    /// </summary>
    [FirestoreData]
    class FirestoreLicenseRecord : FirestoreCollection
    {
        /// <summary>
        /// {$cancel_url}
        /// </summary>
        [FirestoreProperty("cancel_url")]
        public string CancelUrl { get; set; }

        /// <summary>
        /// {$created_at}
        /// </summary>
        [FirestoreProperty("created_at")]
        public string CreatedAt { get; set; }

        /// <summary>
        /// {$email}
        /// </summary>
        [FirestoreProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// {$next_bill_date}
        /// </summary>
        [FirestoreProperty("next_bill_date")]
        public string NextBillDate { get; set; }

        /// <summary>
        /// {$plan_id}
        /// </summary>
        [FirestoreProperty("plan_id")]
        public string PlanId { get; set; }

        /// <summary>
        /// {$productkey}
        /// </summary>
        [FirestoreProperty("productkey")]
        public string ProductKey { get; set; }

        /// <summary>
        /// {$status}
        /// </summary>
        [FirestoreProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// {$subscription_id}
        /// </summary>
        [FirestoreProperty("subscription_id")]
        public string SubscriptionId { get; set; }

        /// <summary>
        /// {$update_url}
        /// </summary>
        [FirestoreProperty("update_url")]
        public string UpdateUrl { get; set; }


    }
}
