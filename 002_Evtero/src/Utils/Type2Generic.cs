/*
 * Turns a runtime Type into a generic type argument. Only types[0] is examined and matched against
 * eight supported types, and the matching Function<T> is called with the context. An empty array
 * calls the non-generic Function instead, so {float, int} reaches Function<float>.
 */
using System;

namespace Evtero.Utils
{
	public static class Type2Generic
	{
		public static TResult Process<TContext, TResult>(Type[] types, TContext context, IGenericFunctions<TContext, TResult> functions)
		{
			if (types.Length == 0) {
				return functions.Function(context);
			}
			var type = types[0];
			if (type == typeof(bool)) {
				return functions.Function<bool>(context);
			}
			if (type == typeof(int)) {
				return functions.Function<int>(context);
			}
			if (type == typeof(float)) {
				return functions.Function<float>(context);
			}
			if (type == typeof(Color)) {
				return functions.Function<Color>(context);
			}
			if (type == typeof(Vector2D)) {
				return functions.Function<Vector2D>(context);
			}
			if (type == typeof(Size)) {
				return functions.Function<Size>(context);
			}
			if (type == typeof(Rectangle)) {
				return functions.Function<Rectangle>(context);
			}
			if (type == typeof(string)) {
				return functions.Function<string>(context);
			}
			// Any other first type throws NotImplementedException.
			throw new NotImplementedException();
		}
	}
}
