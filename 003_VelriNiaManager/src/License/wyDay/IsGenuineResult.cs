/*
 * Outcomes of a genuineness check, keeping failure, virtual-machine and connectivity cases
 * separate.
 */
namespace VelriNia.Manager.License.wyDay
{
    public enum IsGenuineResult
    {
        Genuine,
        GenuineFeaturesChanged,
        NotGenuine,
        NotGenuineInVM,
        InternetError
    }
}
