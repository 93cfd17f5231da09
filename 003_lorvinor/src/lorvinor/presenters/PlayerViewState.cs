/*
 * Defines the nine player view states as an enum-like class. Each state is one shared instance
 * built once in the static constructor with an index from 0 to 8, and getTag maps that index back
 * to its name through __hx_constructs. Because each value is a single instance, code such as the
 * REBUY check in the chip-change handler compares states by reference.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class PlayerViewState : global::haxe.lang.Enum
	{
		static PlayerViewState()
		{
			// The names must stay in the same order as the indexes below, because getTag uses the
			// index to pick the name; for example, index 7 gives WIN_SMALL.
			lorvinor.presenters.PlayerViewState.__hx_constructs = new string[]{@"EMPTY", @"JOIN_INVITE", @"WAIT", @"REGULAR", @"FOLD", @"SHOWDOWN", @"WIN", @"WIN_SMALL", @"REBUY"};
			global::lorvinor.presenters.PlayerViewState __temp_EMPTY1166 = new global::lorvinor.presenters.PlayerViewState(0);
			lorvinor.presenters.PlayerViewState.EMPTY = __temp_EMPTY1166;
			global::lorvinor.presenters.PlayerViewState __temp_JOIN_INVITE1168 = new global::lorvinor.presenters.PlayerViewState(1);
			lorvinor.presenters.PlayerViewState.JOIN_INVITE = __temp_JOIN_INVITE1168;
			global::lorvinor.presenters.PlayerViewState __temp_WAIT1169 = new global::lorvinor.presenters.PlayerViewState(2);
			lorvinor.presenters.PlayerViewState.WAIT = __temp_WAIT1169;
			global::lorvinor.presenters.PlayerViewState __temp_REGULAR1170 = new global::lorvinor.presenters.PlayerViewState(3);
			lorvinor.presenters.PlayerViewState.REGULAR = __temp_REGULAR1170;
			global::lorvinor.presenters.PlayerViewState __temp_FOLD1171 = new global::lorvinor.presenters.PlayerViewState(4);
			lorvinor.presenters.PlayerViewState.FOLD = __temp_FOLD1171;
			global::lorvinor.presenters.PlayerViewState __temp_SHOWDOWN1172 = new global::lorvinor.presenters.PlayerViewState(5);
			lorvinor.presenters.PlayerViewState.SHOWDOWN = __temp_SHOWDOWN1172;
			global::lorvinor.presenters.PlayerViewState __temp_WIN1173 = new global::lorvinor.presenters.PlayerViewState(6);
			lorvinor.presenters.PlayerViewState.WIN = __temp_WIN1173;
			global::lorvinor.presenters.PlayerViewState __temp_WIN_SMALL1174 = new global::lorvinor.presenters.PlayerViewState(7);
			lorvinor.presenters.PlayerViewState.WIN_SMALL = __temp_WIN_SMALL1174;
			global::lorvinor.presenters.PlayerViewState __temp_REBUY1175 = new global::lorvinor.presenters.PlayerViewState(8);
			lorvinor.presenters.PlayerViewState.REBUY = __temp_REBUY1175;
		}
		
		
		public PlayerViewState(int index) : base(index)
		{
		}
		
		
		/// <summary>
		/// An index outside 0 to 8 makes the array lookup throw IndexOutOfRangeException.
		/// </summary>
		public override string getTag()
		{
			return lorvinor.presenters.PlayerViewState.__hx_constructs[this.index];
		}
		
		
		/// <summary>
		/// The state names, in index order, read by getTag.
		/// </summary>
		public static readonly string[] __hx_constructs;
		
		/// <summary>
		/// EMPTY has index 0, and the other states follow in __hx_constructs order.
		/// </summary>
		public static readonly global::lorvinor.presenters.PlayerViewState EMPTY;
		
		public static readonly global::lorvinor.presenters.PlayerViewState JOIN_INVITE;
		
		public static readonly global::lorvinor.presenters.PlayerViewState WAIT;
		
		public static readonly global::lorvinor.presenters.PlayerViewState REGULAR;
		
		public static readonly global::lorvinor.presenters.PlayerViewState FOLD;
		
		public static readonly global::lorvinor.presenters.PlayerViewState SHOWDOWN;
		
		public static readonly global::lorvinor.presenters.PlayerViewState WIN;
		
		public static readonly global::lorvinor.presenters.PlayerViewState WIN_SMALL;
		
		/// <summary>
		/// REBUY has index 8 and is the state in which the chip-change handler leaves the total
		/// unchanged.
		/// </summary>
		public static readonly global::lorvinor.presenters.PlayerViewState REBUY;
		
	}
}
