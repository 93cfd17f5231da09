// Stands in for the thx library's packages thx.core, thx.format and thx.collections: the game imports them (using) but
// calls none of their members, so each namespace holds only a marker.
namespace thx.core
{
	internal static class Namespace { }
}

namespace thx.format
{
	internal static class Namespace { }
}

namespace thx.collections
{
	internal static class Namespace { }
}
