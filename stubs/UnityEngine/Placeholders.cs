// Placeholders for namespaces that the scripts name only in using lines: the store's receipt
// validation, the Unity Ads network and the sdkbox plugin. Nothing calls them.
namespace UnityEngine.Purchasing.Security
{
    public class Placeholder
    {
    }
}

namespace UnityEngine.Advertisements
{
    public class Placeholder
    {
    }
}

namespace sdkbox
{
    public class Placeholder
    {
    }
}
