/*
 * Wraps list-item creation and binding as Haxe runtime `Function` objects that a
 * `LeagueTableBinding` can hand out as callbacks. The two zero-argument functions build a player
 * row or a separator row through the binding's `_uiFactory`. Player rows also get the binding's
 * `_listCache` through `setupWebImage`. The three-argument function later fills whichever row it
 * receives with the matching model.
 */
using haxe.lang;
using Evtero.MVC;
using lorvinor.models;

namespace lorvinor.presenters {
	public class LeagueTableBinding_registers_347__Fun : Function {
		public LeagueTableBinding _g;

		public LeagueTableBinding_registers_347__Fun(LeagueTableBinding _g) : base(0, 0) {
			this._g = _g;
		}

		public override object __hx_invoke0_o() { 
			// The view is configured with the shared list cache before being returned, so the
			// caller receives a ready row.
			LeaguePlayerView _g_1 = this._g._uiFactory.createAndInitialize<LeaguePlayerView>(typeof(LeaguePlayerView));
                _g_1.setupWebImage(this._g._listCache);
                return _g_1;

			}

		}
        

	public class LeagueTableBinding_registers_352__Fun : Function {
		public LeagueTableBinding _g;

		public LeagueTableBinding_registers_352__Fun(LeagueTableBinding _g) : base(0, 0) {
			this._g = _g;
		}

        public override object __hx_invoke0_o() { 
			LeagueSeparatorView _g_10 = this._g._uiFactory.createAndInitialize<LeagueSeparatorView>(typeof(LeagueSeparatorView));
                return _g_10;
			}
        

		}


        public class LeagueTableBinding_bind_361__Fun :Function {
	

		public static LeagueTableBinding_bind_361__Fun __hx_current;

		public LeagueTableBinding_bind_361__Fun() : base(3, 0) {
		}
            public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
            // Each argument arrives as a double slot plus an object slot. When the object slot
            // equals `Runtime.undefined`, the value was passed in the numeric slot instead.
            int x = ((@__fn_dyn3 == Runtime.undefined) ? ((int)(@__fn_float3)) : Runtime.toInt(@__fn_dyn3));
            object x1 = ((@__fn_dyn2 == Runtime.undefined) ? ((object)@__fn_float2) : @__fn_dyn2);
            

				IScrollItem __temp_cond3_272 = ((@__fn_dyn1 == Runtime.undefined) ? ((IScrollItem)((object)@__fn_float1)) : ((IScrollItem)(@__fn_dyn1)));
				// Rows are dispatched by concrete type, and an item of any other type is left
				// unchanged. A model that doesn't match its row type makes the cast throw
				// `InvalidCastException`.
				if ((__temp_cond3_272 is LeaguePlayerView l2)) {
					l2.setData(((LeaguePlayerModel)(x1)));
				} else if ((__temp_cond3_272 is LeagueSeparatorView l3)) {
					l3.setData(((LeagueSeparatorModel)(x1)));
				}
				
            return null;
            }
            }
}
