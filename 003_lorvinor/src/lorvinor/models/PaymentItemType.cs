/*
 * Defines three tiers, Normal, Silver and Gold, as shared instances of a haxe.lang.Enum subclass,
 * each holding its position as its index.
 */
using System;

namespace lorvinor.models {
	public class PaymentItemType : haxe.lang.Enum {
		
		public PaymentItemType(int index) : base(index) {
		}
		
		
		public static readonly string[] __hx_constructs = new string[]{"Normal", "Silver", "Gold"};
		
		
		public static readonly global::lorvinor.models.PaymentItemType Normal = new global::lorvinor.models.PaymentItemType(0);
		
		public static readonly global::lorvinor.models.PaymentItemType Silver = new global::lorvinor.models.PaymentItemType(1);
		
		public static readonly global::lorvinor.models.PaymentItemType Gold = new global::lorvinor.models.PaymentItemType(2);
		
		
		/// <summary>
		/// Looks up the tag by index, so Gold, with index 2, returns "Gold". The array order must
		/// match the indices, and an index outside 0..2 throws.
		/// </summary>
		public override string getTag() { return global::lorvinor.models.PaymentItemType.__hx_constructs[this.index]; } 
		
	}
}
