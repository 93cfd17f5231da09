// Stands in for the namespace haxe.root, where the Haxe C# target puts Haxe's top-level classes. Here they stand in the
// global namespace (global::Array, global::Std...), which the generated code calls; the files that import haxe.root
// (using haxe.root;) find this marker.
namespace haxe.root
{
	internal static class Namespace { }
}
