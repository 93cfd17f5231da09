/*
 * Maps a table image identifier to one of nine table background view types. The image string is
 * parsed as an integer index into a fixed list built at construction. An unparsable string falls
 * back to index 0, and an index past the end of the list also falls back to the first entry.
 * getDefaultTableBackground returns a separate default type that is not in that list.
 */
namespace lorvinor.data.providers
{
    public class TableBackgroundProvider : global::haxe.lang.HxObject
    {
        /// <summary>
        /// Holds System.Type values, not view instances, in order from TableBackgroundView_0 to
        /// TableBackgroundView_8; callers create the view themselves from the returned type.
        /// </summary>
        public global::Array<object> _backgrounds;
        
        public TableBackgroundProvider(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        /// <summary>
        /// Runs the static initializer, which is what fills the list; the empty constructor leaves
        /// it null.
        /// </summary>
        public TableBackgroundProvider() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 15 "/data/providers/TableBackgroundProvider.hx"
				global::lorvinor.data.providers.TableBackgroundProvider.__hx_ctor_pf_data_providers_TableBackgroundProvider(this);
			}
        }
        
        
        /// <summary>
        /// Fills the list with nine types, so the valid indexes are 0 through 8 and each index
        /// matches the numeric suffix of its type.
        /// </summary>
        public static   void __hx_ctor_pf_data_providers_TableBackgroundProvider(global::lorvinor.data.providers.TableBackgroundProvider __temp_me338)
        {
			unchecked 
			{
				#line 16 "/data/providers/TableBackgroundProvider.hx"
				global::Array<object> __temp_stmt205 = default(global::Array<object>);
				#line 16 "/data/providers/TableBackgroundProvider.hx"
				global::Array<object> __temp_stmt206 = default(global::Array<object>);
				#line 16 "/data/providers/TableBackgroundProvider.hx"
				__temp_stmt205 = new global::Array<object>(new object[]{typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_0), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_1), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_2), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_3), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_4), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_5), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_6), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_7), typeof(global::lorvinor.presenters.tablebackground.TableBackgroundView_8)});
				#line 16 "/data/providers/TableBackgroundProvider.hx"
				__temp_stmt206 = __temp_stmt205;
				#line 16 "/data/providers/TableBackgroundProvider.hx"
				__temp_me338._backgrounds = __temp_stmt206;
			}
        }
        
        
        /// <summary>
        /// Leaves _backgrounds null, so the lookup methods cannot be used until the list is set by
        /// name.
        /// </summary>
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 13 "/data/providers/TableBackgroundProvider.hx"
				return new global::lorvinor.data.providers.TableBackgroundProvider(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 13 "/data/providers/TableBackgroundProvider.hx"
				return new global::lorvinor.data.providers.TableBackgroundProvider();
			}
        }
        
        
        /// <summary>
        /// Std.parseInt gives null for text that is not a number, and that case returns 0. For
        /// example, "4" gives 4 and "wood" gives 0.
        /// </summary>
        public virtual   int getTableIndexByImage(string image)
        {
			unchecked 
			{
				#line 34 "/data/providers/TableBackgroundProvider.hx"
				global::haxe.lang.Null<int> num = global::Std.parseInt(image);
				#line 36 "/data/providers/TableBackgroundProvider.hx"
				if (( ! (num.hasValue) )) 
				{
					#line 36 "/data/providers/TableBackgroundProvider.hx"
					return 0;
				}
				
				#line 39 "/data/providers/TableBackgroundProvider.hx"
				return num.@value;
			}
        }
        
        
        /// <summary>
        /// Chains the two lookups so that any image string resolves to some type. "4" gives
        /// TableBackgroundView_4, and "12" gives TableBackgroundView_0 through the out-of-range
        /// fallback.
        /// </summary>
        public virtual   global::System.Type getTableBackground(string image)
        {
			unchecked 
			{
				#line 43 "/data/providers/TableBackgroundProvider.hx"
				int __temp_prop203 = this.getTableIndexByImage(image);
				#line 44 "/data/providers/TableBackgroundProvider.hx"
				return this.getTableBackgroundByIndex(__temp_prop203);
			}
        }
        
        
        /// <summary>
        /// With nine entries, length minus one is 8, so an index of 9 or more returns the first
        /// type instead of reading past the end of the list.
        /// </summary>
        public virtual   global::System.Type getTableBackgroundByIndex(int tableIndex)
        {
			unchecked 
			{
				#line 49 "/data/providers/TableBackgroundProvider.hx"
				if (( tableIndex > ( this._backgrounds.length - 1 ) )) 
				{
					#line 49 "/data/providers/TableBackgroundProvider.hx"
					return ((global::System.Type) (this._backgrounds[0]) );
				}
				
				#line 53 "/data/providers/TableBackgroundProvider.hx"
				return ((global::System.Type) (this._backgrounds[tableIndex]) );
			}
        }
        
        
        /// <summary>
        /// Does not read _backgrounds at all; it always returns the same default view type.
        /// </summary>
        public virtual   global::System.Type getDefaultTableBackground()
        {
			unchecked 
			{
				#line 61 "/data/providers/TableBackgroundProvider.hx"
				return typeof(global::lorvinor.presenters.tablebackground.DefaultTableBackgroundView);
			}
        }
        
        
        /// <summary>
        /// Replaces the whole list by hash. After that, the valid index range and the fallback
        /// entry follow the new list.
        /// </summary>
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 432900806:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    this._backgrounds = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Returns a bound Closure for each lookup method and the list reference for _backgrounds.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 335754001:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return new global::haxe.lang.Closure(this, "getDefaultTableBackground", 335754001);
                }
                
                
                case 914039989:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return new global::haxe.lang.Closure(this, "getTableBackgroundByIndex", 914039989);
                }
                
                
                case 1568132518:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return new global::haxe.lang.Closure(this, "getTableBackground", 1568132518);
                }
                
                
                case 1426372810:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return new global::haxe.lang.Closure(this, "getTableIndexByImage", 1426372810);
                }
                
                
                case 432900806:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return this._backgrounds;
                }
                
                
                default:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Converts dynargs[0] to the int or string that each lookup expects before calling it.
        /// </summary>
        public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            switch (hash)
            {
                case 335754001:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return this.getDefaultTableBackground();
                }
                
                
                case 914039989:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return this.getTableBackgroundByIndex(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ));
                }
                
                
                case 1568132518:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return this.getTableBackground(global::haxe.lang.Runtime.toString(dynargs[0]));
                }
                
                
                case 1426372810:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return this.getTableIndexByImage(global::haxe.lang.Runtime.toString(dynargs[0]));
                }
                
                
                default:
                {
                    #line 13 "/data/providers/TableBackgroundProvider.hx"
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
        }
        
        
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 13 "/data/providers/TableBackgroundProvider.hx"
            baseArr.push("_backgrounds");
            #line 13 "/data/providers/TableBackgroundProvider.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
