// Stand-ins for namespaces that the game only names in `using` lines (MiniJSON, GamepadInput,
// MadLevelManager, Boo, Boo.Lang, UnityScript). Each holds one internal placeholder so the namespace exists.
namespace MiniJSON { internal static class NamespacePlaceholder { } }
namespace GamepadInput { internal static class NamespacePlaceholder { } }
namespace MadLevelManager { internal static class NamespacePlaceholder { } }
namespace Boo { internal static class NamespacePlaceholder { } }
namespace Boo.Lang { internal static class NamespacePlaceholder { } }
namespace UnityScript { internal static class NamespacePlaceholder { } }
