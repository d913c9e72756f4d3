// Stand-in for the Entitas.Unity namespace (library not available here): src only imports it and uses no member.
namespace Entitas.Unity {
    internal static class Placeholder { }
}
