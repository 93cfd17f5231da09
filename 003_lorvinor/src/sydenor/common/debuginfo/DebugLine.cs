/*
 * Holds one colored text line for a debug display, with a priority and a visibility flag, and can
 * refresh that line on a fixed frame cadence. The constructor fills in defaults: empty text, and
 * the shared info color when no color is given. It also decides whether the line is frozen and
 * primes the frame counter so that the first update call already triggers a refresh. Each unfrozen
 * update advances _framesAfterUpdate, and when the counter reaches _samplesRateInFrame it calls
 * the overridable updateDebugLine hook and resets the counter. updateText and updateInternal
 * replace the displayed LineWithColor. The __hx_* members expose the same fields and methods to
 * dynamic lookup by field-name hash.
 */
using System;
using Evtero;
using haxe.lang;
using global::System;

namespace sydenor.common.debuginfo
{
	public class DebugLine : global::haxe.lang.HxObject, global::momo.IComparable<object>, global::haxe.lang.IGenericObject
	{
		static DebugLine()
		{
			// Builds the shared DEBUG_COLORS palette from three RGBA colors. Each has alpha 160 of
			// 255, so all three are partly transparent. The constructor and updateText read the
			// info color from this palette, so it must exist before any instance is built.
			global::sydenor.common.debuginfo.DebugLine.DEBUG_COLORS = new global::sydenor.common.debuginfo.DebugColors(new global::Evtero.Color(((byte) (255) ), ((byte) (255) ), ((byte) (255) ), ((byte) (160) )), new global::Evtero.Color(((byte) (255) ), ((byte) (127) ), ((byte) (0) ), ((byte) (160) )), new global::Evtero.Color(((byte) (255) ), ((byte) (0) ), ((byte) (0) ), ((byte) (160) )));
		}
		
		
		/// <summary>
		/// Leaves every field at its CLR default (no text, counter 0, not visible) and skips all
		/// initializing logic. __hx_createEmpty uses this constructor.
		/// </summary>
		public  DebugLine(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// Forwards all arguments to the static initializer, which does the real setup.
		/// </summary>
		public  DebugLine(global::haxe.lang.Null<bool> freeze, int priority, int samplesRateInFrame, string text, global::haxe.lang.Null<global::Evtero.Color> color)
		{
			global::sydenor.common.debuginfo.DebugLine.__hx_ctor_sf_common_debuginfo_DebugLine(this, freeze, priority, samplesRateInFrame, text, color);
		}
		
		
		/// <summary>
		/// Sets up a fresh instance in order. It normalizes text and color first, then sets
		/// priority and visibility, then settles the freeze flag, and only then primes the counter
		/// and stores the initial line. The fields are assigned here rather than by the public
		/// constructor, so the same logic can run on any DebugLine instance passed in.
		/// </summary>
		public static void __hx_ctor_sf_common_debuginfo_DebugLine(global::sydenor.common.debuginfo.DebugLine __temp_me488, global::haxe.lang.Null<bool> freeze, int priority, int samplesRateInFrame, string text, global::haxe.lang.Null<global::Evtero.Color> color)
		{
			#line 11 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488._freeze = false;
			#line 14 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488._samplesRateInFrame = 0;
			#line 21 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488.isVisible = false;
			#line 23 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488.priority = 0;
			#line 20 "sydenor/common/debuginfo/DebugLine.hx"
			// A null text becomes the empty string, so the initial LineWithColor never carries a
			// null text from this path.
			if (string.Equals(text, default(string)))
			{
				#line 22 "sydenor/common/debuginfo/DebugLine.hx"
				text = string.Empty;
			}
			
			#line 20 "sydenor/common/debuginfo/DebugLine.hx"
			// A missing color falls back to the palette's info color, so the color.value read
			// below is always set.
			if (( ! (color).hasValue ))
			{
				#line 26 "sydenor/common/debuginfo/DebugLine.hx"
				color = new global::haxe.lang.Null<global::Evtero.Color>(global::sydenor.common.debuginfo.DebugLine.DEBUG_COLORS.get_infoColor(), true);
			}
			
			#line 28 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488.priority = priority;
			#line 31 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488.isVisible = true;
			#line 33 "sydenor/common/debuginfo/DebugLine.hx"
			// An explicit freeze value wins. Otherwise the line is frozen exactly when
			// samplesRateInFrame is 0. If freeze is passed as false with a rate of 0, the counter
			// starts at -1, the first update brings it to 0 and fires the hook once, and later
			// counts (1, 2, …) never return to 0.
			if ((freeze).hasValue)
			{
				#line 35 "sydenor/common/debuginfo/DebugLine.hx"
				__temp_me488._freeze = freeze.value;
			}
			else
			{
				#line 37 "sydenor/common/debuginfo/DebugLine.hx"
				__temp_me488._freeze = ( samplesRateInFrame == 0 );
			}
			
			#line 41 "sydenor/common/debuginfo/DebugLine.hx"
			__temp_me488._samplesRateInFrame = samplesRateInFrame;
			#line 42 "sydenor/common/debuginfo/DebugLine.hx"
			// Priming the counter to rate - 1 makes the very first update reach the rate. Example
			// with rate 4: the counter starts at 3, the first update makes it 4, which refreshes
			// and resets it to 0. After that the counter goes 1, 2, 3, 4, so every fourth call
			// refreshes.
			__temp_me488.set_framesAfterUpdate(( samplesRateInFrame - 1 ));
			#line 44 "sydenor/common/debuginfo/DebugLine.hx"
			// Stores the line through the setter, using the already-defaulted text and color.
			__temp_me488.set_lineWithColor(new global::sydenor.common.debuginfo.LineWithColor(text, color.value));
		}
		
		
		/// <summary>
		/// Returns this instance unchanged, whatever T_c is.
		/// </summary>
		public virtual object momo_IComparable_cast<T_c>()
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			return this;
		}
		
		
		/// <summary>
		/// Builds an instance through the empty constructor, so no defaults, colors or counter
		/// priming are applied.
		/// </summary>
		public static object __hx_createEmpty()
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			return new global::sydenor.common.debuginfo.DebugLine(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Rebuilds an instance from a dynamic argument array in constructor order: freeze
		/// (nullable bool), priority, samples rate, text, then color (nullable). It then runs the
		/// full initializer.
		/// </summary>
		public static object __hx_create(global::Array arr)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			return new global::sydenor.common.debuginfo.DebugLine(global::haxe.lang.Null<object>.ofDynamic<bool>(arr[0]), ((int) (global::haxe.lang.Runtime.toInt(arr[1])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[2])) ), ((string) (global::haxe.lang.Runtime.toString(arr[3])) ), global::haxe.lang.Null<object>.ofDynamic<global::Evtero.Color>(arr[4]));
		}
		
		
		/// <summary>
		/// A frozen line does nothing here: the counter is not advanced and the hook is not called.
		/// frameTime reaches updateDebugLine only on refresh frames.
		/// </summary>
		public virtual void update(double frameTime)
		{
			#line 48 "sydenor/common/debuginfo/DebugLine.hx"
			if ( ! (this._freeze) )
			{
				#line 50 "sydenor/common/debuginfo/DebugLine.hx"
				int i = this.get_framesAfterUpdate();
				#line 50 "sydenor/common/debuginfo/DebugLine.hx"
				int ii = ( i + 1 );
				#line 50 "sydenor/common/debuginfo/DebugLine.hx"
				global::sydenor.common.debuginfo.DebugLine __temp_stmt1126 = this;
				#line 50 "sydenor/common/debuginfo/DebugLine.hx"
				__temp_stmt1126.set_framesAfterUpdate(ii);
				#line 52 "sydenor/common/debuginfo/DebugLine.hx"
				// This is an equality test, so the counter must land exactly on
				// _samplesRateInFrame. A counter already past it, for example after a reflective
				// write, keeps climbing without ever refreshing.
				if (( this.get_framesAfterUpdate() == this._samplesRateInFrame ))
				{
					#line 54 "sydenor/common/debuginfo/DebugLine.hx"
					this.updateDebugLine(frameTime);
					#line 56 "sydenor/common/debuginfo/DebugLine.hx"
					// The reset comes after the hook, so code inside updateDebugLine still sees
					// framesAfterUpdate equal to the rate.
					this.set_framesAfterUpdate(0);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Replaces the displayed line. A missing color falls back to the palette's info color.
		/// Unlike the constructor, text is not normalized here, so a null text reaches the new
		/// LineWithColor unchanged.
		/// </summary>
		public virtual void updateText(string text, global::haxe.lang.Null<global::Evtero.Color> color)
		{
			#line 70 "sydenor/common/debuginfo/DebugLine.hx"
			global::Evtero.Color color1 = default(global::Evtero.Color);
			#line 69 "sydenor/common/debuginfo/DebugLine.hx"
			global::haxe.lang.Null<global::Evtero.Color> color2 = color;
			#line 69 "sydenor/common/debuginfo/DebugLine.hx"
			if ((color2).hasValue)
			{
				#line 71 "sydenor/common/debuginfo/DebugLine.hx"
				color1 = color2.value;
			}
			else
			{
				#line 73 "sydenor/common/debuginfo/DebugLine.hx"
				color1 = global::sydenor.common.debuginfo.DebugLine.DEBUG_COLORS.get_infoColor();
			}
			
			#line 75 "sydenor/common/debuginfo/DebugLine.hx"
			this.updateInternal(new global::sydenor.common.debuginfo.LineWithColor(text, color1));
		}
		
		
		/// <summary>
		/// The only route by which updateText changes the line. Because it is virtual, a subclass
		/// can intercept every text change in one place.
		/// </summary>
		public virtual void updateInternal(global::sydenor.common.debuginfo.LineWithColor lineWithColor)
		{
			#line 79 "sydenor/common/debuginfo/DebugLine.hx"
			this.set_lineWithColor(lineWithColor);
		}
		
		
		/// <summary>
		/// Empty in this class. A non-frozen DebugLine therefore counts frames but changes nothing
		/// unless a subclass overrides this hook.
		/// </summary>
		public virtual void updateDebugLine(double gameTime)
		{
		}
		
		
		public virtual global::sydenor.common.debuginfo.LineWithColor get_lineWithColor()
		{
			#line 83 "sydenor/common/debuginfo/DebugLine.hx"
			return this._lineWithColor;
		}
		
		
		/// <summary>
		/// Returns the value it stored, so the setter can be used inside an expression, as the
		/// reflective invoke does.
		/// </summary>
		public virtual global::sydenor.common.debuginfo.LineWithColor set_lineWithColor(global::sydenor.common.debuginfo.LineWithColor value)
		{
			#line 84 "sydenor/common/debuginfo/DebugLine.hx"
			this._lineWithColor = value;
			#line 84 "sydenor/common/debuginfo/DebugLine.hx"
			return value;
		}
		
		
		public virtual int get_framesAfterUpdate()
		{
			#line 85 "sydenor/common/debuginfo/DebugLine.hx"
			return this._framesAfterUpdate;
		}
		
		
		/// <summary>
		/// The constructor, update and reflective writes to framesAfterUpdate all go through this
		/// setter. Writes to _framesAfterUpdate bypass it.
		/// </summary>
		public virtual int set_framesAfterUpdate(int value)
		{
			#line 86 "sydenor/common/debuginfo/DebugLine.hx"
			this._framesAfterUpdate = value;
			#line 86 "sydenor/common/debuginfo/DebugLine.hx"
			return value;
		}
		
		
		/// <summary>
		/// Handles numeric writes by name hash. The framesAfterUpdate property goes through its
		/// setter, while the backing fields and priority are written directly. The double is
		/// truncated by the int cast, e.g. 2.9 becomes 2. Unknown hashes fall through to the base
		/// class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 38026047:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.set_framesAfterUpdate(((int) (value) ));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 1431953408:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._framesAfterUpdate = ((int) (value) );
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 672764062:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._samplesRateInFrame = ((int) (value) );
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 993950564:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.priority = ((int) (value) );
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				default:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Handles object-valued writes for all eight names. Property names route through their
		/// setters; field names are assigned directly. A lineWithColor value that is not a
		/// LineWithColor makes the cast throw InvalidCastException.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 38026047:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.set_framesAfterUpdate(((int) (global::haxe.lang.Runtime.toInt(value)) ));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 1431953408:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._framesAfterUpdate = global::haxe.lang.Runtime.toInt(value);
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 1343942442:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._lineWithColor = ((global::sydenor.common.debuginfo.LineWithColor) (value) );
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 496737270:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._freeze = global::haxe.lang.Runtime.toBool(value);
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 672764062:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this._samplesRateInFrame = global::haxe.lang.Runtime.toInt(value);
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 298385129:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.set_lineWithColor(((global::sydenor.common.debuginfo.LineWithColor) (value) ));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 656602536:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.isVisible = global::haxe.lang.Runtime.toBool(value);
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				case 993950564:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.priority = global::haxe.lang.Runtime.toInt(value);
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return value;
				}
				
				
				default:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Method names return a Closure bound to this instance. Field names return current values,
		/// and property names go through their getters. Anything else is passed to the base class
		/// with the same flags.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 1425738786:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "set_framesAfterUpdate", 1425738786);
				}
				
				
				case 15875606:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "get_framesAfterUpdate", 15875606);
				}
				
				
				case 1000792652:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "set_lineWithColor", 1000792652);
				}
				
				
				case 406391360:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "get_lineWithColor", 406391360);
				}
				
				
				case 2055834782:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "updateDebugLine", 2055834782);
				}
				
				
				case 1570789990:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "updateInternal", 1570789990);
				}
				
				
				case 95336278:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "updateText", 95336278);
				}
				
				
				case 117802505:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return new global::haxe.lang.Closure(this, "update", 117802505);
				}
				
				
				case 38026047:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.get_framesAfterUpdate();
				}
				
				
				case 1431953408:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this._framesAfterUpdate;
				}
				
				
				case 1343942442:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this._lineWithColor;
				}
				
				
				case 496737270:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this._freeze;
				}
				
				
				case 672764062:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this._samplesRateInFrame;
				}
				
				
				case 298385129:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.get_lineWithColor();
				}
				
				
				case 656602536:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.isVisible;
				}
				
				
				case 993950564:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.priority;
				}
				
				
				default:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Returns the numeric fields widened to double. bool and object fields are not listed
		/// here, so reads of those go to the base class.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 38026047:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return ((double) (this.get_framesAfterUpdate()) );
				}
				
				
				case 1431953408:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return ((double) (this._framesAfterUpdate) );
				}
				
				
				case 672764062:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return ((double) (this._samplesRateInFrame) );
				}
				
				
				case 993950564:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return ((double) (this.priority) );
				}
				
				
				default:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls methods by name hash. Getters and setters return their value. The void methods
		/// break out of the switch and end with a null result. The second argument of updateText is
		/// wrapped as a nullable color, so a missing argument selects the info color.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			switch (hash)
			{
				case 1425738786:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.set_framesAfterUpdate(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ));
				}
				
				
				case 15875606:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.get_framesAfterUpdate();
				}
				
				
				case 1000792652:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.set_lineWithColor(((global::sydenor.common.debuginfo.LineWithColor) (dynargs[0]) ));
				}
				
				
				case 406391360:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return this.get_lineWithColor();
				}
				
				
				case 2055834782:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.updateDebugLine(global::haxe.lang.Runtime.toDouble(dynargs[0]));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					break;
				}
				
				
				case 1570789990:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.updateInternal(((global::sydenor.common.debuginfo.LineWithColor) (dynargs[0]) ));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					break;
				}
				
				
				case 95336278:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.updateText(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Null<object>.ofDynamic<global::Evtero.Color>(dynargs[1]));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					break;
				}
				
				
				case 117802505:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					this.update(global::haxe.lang.Runtime.toDouble(dynargs[0]));
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					break;
				}
				
				
				default:
				{
					#line 8 "sydenor/common/debuginfo/DebugLine.hx"
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			return default(object);
		}
		
		
		/// <summary>
		/// Lists both the property names and their backing-field names, then appends the base
		/// class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("framesAfterUpdate");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("_framesAfterUpdate");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("_lineWithColor");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("_freeze");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("_samplesRateInFrame");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("lineWithColor");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("isVisible");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			baseArr.push("priority");
			#line 8 "sydenor/common/debuginfo/DebugLine.hx"
			base.__hx_getFields(baseArr);
		}
		
		
		/// <summary>
		/// Shared by every DebugLine and assigned once in the static constructor.
		/// </summary>
		public static global::sydenor.common.debuginfo.DebugColors DEBUG_COLORS;
		
		
		/// <summary>
		/// Stored by the constructor and exposed reflectively; no method in this class reads it.
		/// </summary>
		public int priority;
		
		/// <summary>
		/// Set true by the constructor; no method in this class reads it.
		/// </summary>
		public bool isVisible;
		
		/// <summary>
		/// Number of update calls between refreshes. A value of 0 freezes the line unless freeze is
		/// given explicitly.
		/// </summary>
		public int _samplesRateInFrame;
		
		/// <summary>
		/// When true, update returns immediately without counting frames.
		/// </summary>
		public bool _freeze;
		
		/// <summary>
		/// Backing store for lineWithColor; replaced wholesale, never modified in place here.
		/// </summary>
		public global::sydenor.common.debuginfo.LineWithColor _lineWithColor;
		
		/// <summary>
		/// Backing store for framesAfterUpdate; counts update calls since the last refresh.
		/// </summary>
		public int _framesAfterUpdate;
	}
}
