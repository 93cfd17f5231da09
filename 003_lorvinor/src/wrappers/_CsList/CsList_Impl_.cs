/*
 * Adapts a C# List to the Haxe hasNext/next protocol. The iterator reads the list live by index,
 * so items added during iteration are visited and removing items shifts later ones past the index.
 */
namespace wrappers._CsList
{
	public sealed class CsList_Impl_
	{
		/// <summary>
		/// A Haxe iterator (hasNext/next) over a C# list.
		/// </summary>
		public static object iterator<T>(global::System.Collections.Generic.List<T> list)
		{
			return new global::wrappers._CsList.CsListIterator<T>(list);
		}
		
		
	}
	
	
	public class CsListIterator<T> : global::haxe.lang.HxObject
	{
		public CsListIterator(global::System.Collections.Generic.List<T> list)
		{
			this.list = list;
			this.index = 0;
		}
		
		
		public global::System.Collections.Generic.List<T> list;
		
		/// <summary>
		/// Position of the next item; it starts at 0 and only grows.
		/// </summary>
		public int index;
		
		public virtual bool hasNext()
		{
			return ( this.index < this.list.Count );
		}
		
		
		public virtual T next()
		{
			// There is no bounds check here: calling next after hasNext returns false lets the
			// List indexer throw ArgumentOutOfRangeException.
			return this.list[this.index++];
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			// Dynamic calls arrive by field-name hash. The two cases dispatch to hasNext and next,
			// and every other hash goes to the base class.
			switch (hash)
			{
				case 407283053:
				{
					return this.hasNext();
				}
				
				
				case 1224901875:
				{
					return this.next();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
		
	}
}
