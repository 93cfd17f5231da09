/*
 * Enum-like type with two shared instances, Success at index 0 and Error at index 1. getTag maps
 * an index back to its name through __hx_constructs, so an instance built with an index outside
 * 0–1 makes getTag throw.
 */
using haxe.lang;
using System;

namespace lorvinor.controllers
{
	public class GetStoreResultType : haxe.lang.Enum
	{
		public GetStoreResultType(int index) : base(index)
		{
		}
		
		
		public static readonly string[] __hx_constructs = new string[]{"Success", "Error"};
		
		public static readonly GetStoreResultType Success = new GetStoreResultType(0);
		
		public static readonly GetStoreResultType Error = new GetStoreResultType(1);
		
		public override string getTag()
		{
			unchecked 
			{
				return GetStoreResultType.__hx_constructs[this.index];
			}
		}
	}
}
