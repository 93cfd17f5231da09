/*
 * Defines a two-case enumeration, Lobby and GameTable, as shared static instances whose integer
 * index picks their tag name.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
	public  class PanelForm : haxe.lang.Enum {

		public PanelForm(int index) : base(index) {
		}


		public override string getTag ()
		{
			// Index 0 gives "Lobby" and index 1 gives "GameTable".
			return __hx_constructs[this.index];
		}


		/// <summary>
		/// Entry order must match the indices passed to the constructors below.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"Lobby", "GameTable"};


		public static readonly lorvinor.presenters.PanelForm Lobby = new lorvinor.presenters.PanelForm(((int) (0) ));


		public static readonly lorvinor.presenters.PanelForm GameTable = new lorvinor.presenters.PanelForm(((int) (1) ));

	}
}
