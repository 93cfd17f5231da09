/*
 * Keeps per-session client state: a ping duration, a dynamic config source, the result of a client
 * tracking call, and league details. The setters store what callers hand in. While no tracking
 * result is set, the getters fall back to fixed defaults: an empty array or -1.
 * getStringFromConfig has no such fallback and needs setDynamicConfig to have been called first.
 * The static constructor records runtime type information that marks the class injectable with a
 * parameterless constructor, and __instantiate__ builds an instance from that. The hash-switched
 * overrides expose each listed member to the runtime's by-name access.
 */
namespace lorvinor.data.providers
{
    public class SessionDataProvider : global::haxe.lang.HxObject, global::hxautofac.IInjectable
    {
        /// <summary>
        /// Runs once, before the type is first used. It records no constructor arguments and no
        /// variable, function or property entries, lists hxautofac.IInjectable as both implemented
        /// and owned, and publishes the result in typeInfo.
        /// </summary>
        static SessionDataProvider()
        {
			global::rtdti.data.TypeInfo __temp_typeInfo193 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.SessionDataProvider));
			__temp_typeInfo193.__set_constructor_args(new global::Array<object>(new object[]{}));
			__temp_typeInfo193.__set_implementation(new global::Array<object>(new object[]{((global::System.Type) (global::Type.resolveClass("hxautofac.IInjectable")) )}));
			__temp_typeInfo193.__set_owned_implementation(new global::Array<object>(new object[]{((global::System.Type) (global::Type.resolveClass("hxautofac.IInjectable")) )}));
			__temp_typeInfo193.__set_var_infos(new global::Array<object>(new object[]{}));
			__temp_typeInfo193.__set_func_infos(new global::Array<object>(new object[]{}));
			__temp_typeInfo193.__set_prop_infos(new global::Array<object>(new object[]{}));
			global::lorvinor.data.providers.SessionDataProvider.typeInfo = __temp_typeInfo193;
        }
        
        
        /// <summary>
        /// Shared by all instances; it is filled by the static constructor above.
        /// </summary>
        public static new global::rtdti.data.TypeInfo typeInfo;
        
        /// <summary>
        /// Null from construction until assigned from outside; get_isTopLeague treats null as not a
        /// top league.
        /// </summary>
        public global::lorvinor.data.dto.division.DivisionInfoDTO leagueInfo;
        
        /// <summary>
        /// Starts null. Nothing in this class fills it, so readers must expect null until something
        /// assigns it, directly or through __hx_setField.
        /// </summary>
        public global::Array<object> leaguePlayersList;
        
        /// <summary>
        /// Not set by the constructor, so it stays null until written, for example through the
        /// by-name setter.
        /// </summary>
        public global::Date _lastLoginTime;
        
        /// <summary>
        /// Starts at 1000 and changes only through setPingDuration or the by-name setters. No range
        /// check is made, so zero or negative values are stored as given.
        /// </summary>
        public double _pingDuration;
        
        /// <summary>
        /// Null until setDynamicConfig is called; getStringFromConfig dereferences it without a
        /// check.
        /// </summary>
        public global::dynamicconfig.IDynamicConfig _dynamicConfig;
        
        /// <summary>
        /// Null means no tracking result yet. The permission and campaign getters test for this
        /// before they read its result member.
        /// </summary>
        public global::lorvinor.data.dto.PostClientTrackingResultDTO _trackingData;
        
        public SessionDataProvider(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        public SessionDataProvider() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 23 "/data/providers/SessionDataProvider.hx"
				global::lorvinor.data.providers.SessionDataProvider.__hx_ctor_pf_data_providers_SessionDataProvider(this);
			}
        }
        
        
        /// <summary>
        /// Assigns defaults in order: tracking data null, ping duration 1000, players list null,
        /// league info null. Each pair of temporaries only carries the default through to its
        /// field.
        /// </summary>
        public static   void __hx_ctor_pf_data_providers_SessionDataProvider(global::lorvinor.data.providers.SessionDataProvider __temp_me336)
        {
			unchecked 
			{
				#line 31 "/data/providers/SessionDataProvider.hx"
				global::lorvinor.data.dto.PostClientTrackingResultDTO __temp_stmt194 = default(global::lorvinor.data.dto.PostClientTrackingResultDTO);
				#line 31 "/data/providers/SessionDataProvider.hx"
				global::lorvinor.data.dto.PostClientTrackingResultDTO __temp_stmt195 = default(global::lorvinor.data.dto.PostClientTrackingResultDTO);
				#line 31 "/data/providers/SessionDataProvider.hx"
				__temp_stmt194 = default(global::lorvinor.data.dto.PostClientTrackingResultDTO);
				#line 31 "/data/providers/SessionDataProvider.hx"
				__temp_stmt195 = __temp_stmt194;
				#line 31 "/data/providers/SessionDataProvider.hx"
				__temp_me336._trackingData = __temp_stmt195;
			}
			unchecked 
			{
				#line 33 "/data/providers/SessionDataProvider.hx"
				__temp_me336._pingDuration = ((double) (1000) );
			}
			unchecked 
			{
				#line 35 "/data/providers/SessionDataProvider.hx"
				global::Array<object> __temp_stmt196 = default(global::Array<object>);
				#line 35 "/data/providers/SessionDataProvider.hx"
				global::Array<object> __temp_stmt197 = default(global::Array<object>);
				#line 35 "/data/providers/SessionDataProvider.hx"
				__temp_stmt196 = default(global::Array<object>);
				#line 35 "/data/providers/SessionDataProvider.hx"
				__temp_stmt197 = __temp_stmt196;
				#line 35 "/data/providers/SessionDataProvider.hx"
				__temp_me336.leaguePlayersList = __temp_stmt197;
			}
			unchecked 
			{
				#line 37 "/data/providers/SessionDataProvider.hx"
				global::lorvinor.data.dto.division.DivisionInfoDTO __temp_stmt198 = default(global::lorvinor.data.dto.division.DivisionInfoDTO);
				#line 37 "/data/providers/SessionDataProvider.hx"
				global::lorvinor.data.dto.division.DivisionInfoDTO __temp_stmt199 = default(global::lorvinor.data.dto.division.DivisionInfoDTO);
				#line 37 "/data/providers/SessionDataProvider.hx"
				__temp_stmt198 = default(global::lorvinor.data.dto.division.DivisionInfoDTO);
				#line 37 "/data/providers/SessionDataProvider.hx"
				__temp_stmt199 = __temp_stmt198;
				#line 37 "/data/providers/SessionDataProvider.hx"
				__temp_me336.leagueInfo = __temp_stmt199;
			}
        }
        
        
        /// <summary>
        /// Ignores constructorArgs, which matches the empty argument list recorded in typeInfo. It
        /// runs the full constructor, so the defaults above apply.
        /// </summary>
        public static   object __instantiate__(global::Array constructorArgs)
        {
			unchecked 
			{
				#line 23 "/data/providers/SessionDataProvider.hx"
				return new global::lorvinor.data.providers.SessionDataProvider();
			}
        }
        
        
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 23 "/data/providers/SessionDataProvider.hx"
				return new global::lorvinor.data.providers.SessionDataProvider(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 23 "/data/providers/SessionDataProvider.hx"
				return new global::lorvinor.data.providers.SessionDataProvider();
			}
        }
        
        
        /// <summary>
        /// Stores the duration exactly as given; getPingDuration returns it unchanged.
        /// </summary>
        public virtual   void setPingDuration(double duration)
        {
			unchecked 
			{
				#line 52 "/data/providers/SessionDataProvider.hx"
				this._pingDuration = duration;
			}
        }
        
        
        public virtual   double getPingDuration()
        {
			unchecked 
			{
				#line 57 "/data/providers/SessionDataProvider.hx"
				return this._pingDuration;
			}
        }
        
        
        /// <summary>
        /// Replaces any earlier config. Passing null brings back the state in which
        /// getStringFromConfig throws.
        /// </summary>
        public virtual   void setDynamicConfig(global::dynamicconfig.IDynamicConfig config)
        {
			unchecked 
			{
				#line 62 "/data/providers/SessionDataProvider.hx"
				this._dynamicConfig = config;
			}
        }
        
        
        /// <summary>
        /// Requires setDynamicConfig to have been called first; with a null config this throws
        /// NullReferenceException. The returned string is whatever the config yields for the key,
        /// null included.
        /// </summary>
        public virtual   string getStringFromConfig(string key)
        {
			unchecked 
			{
				#line 67 "/data/providers/SessionDataProvider.hx"
				string data = this._dynamicConfig.getString(key);
				#line 68 "/data/providers/SessionDataProvider.hx"
				return data;
			}
        }
        
        
        /// <summary>
        /// With no tracking result, returns a new empty array so callers can iterate without a null
        /// check. Otherwise it returns the list stored in the result, and that list is not checked
        /// for null.
        /// </summary>
        public virtual   global::Array<object> getFBReadPermissions()
        {
			unchecked 
			{
				#line 72 "/data/providers/SessionDataProvider.hx"
				if (( this._trackingData == default(global::lorvinor.data.dto.PostClientTrackingResultDTO) )) 
				{
					#line 74 "/data/providers/SessionDataProvider.hx"
					return new global::Array<object>(new object[]{});
				}
				
				#line 77 "/data/providers/SessionDataProvider.hx"
				return this._trackingData.result.FbReadPermissions;
			}
        }
        
        
        /// <summary>
        /// Same rule as getFBReadPermissions, applied to the write list: an empty array when no
        /// tracking result exists, otherwise the stored list.
        /// </summary>
        public virtual   global::Array<object> getFBWritePermissions()
        {
			unchecked 
			{
				#line 81 "/data/providers/SessionDataProvider.hx"
				if (( this._trackingData == default(global::lorvinor.data.dto.PostClientTrackingResultDTO) )) 
				{
					#line 83 "/data/providers/SessionDataProvider.hx"
					return new global::Array<object>(new object[]{});
				}
				
				#line 86 "/data/providers/SessionDataProvider.hx"
				return this._trackingData.result.FbWritePermissions;
			}
        }
        
        
        /// <summary>
        /// Returns -1 when no tracking result exists. Otherwise it reads the "type" parameter from
        /// the invite string, passing "-1" as the third argument, and parses the text as an
        /// integer.
        /// </summary>
        public virtual   int getCompaignType()
        {
			unchecked 
			{
				#line 90 "/data/providers/SessionDataProvider.hx"
				if (( this._trackingData == default(global::lorvinor.data.dto.PostClientTrackingResultDTO) )) 
				{
					#line 92 "/data/providers/SessionDataProvider.hx"
					return -1;
				}
				
				#line 94 "/data/providers/SessionDataProvider.hx"
				return global::Std.parseInt(global::lorvinor.utils.TextUtils.getParamValue(this._trackingData.result.PreLoginInviteString, "type", "-1")).@value;
			}
        }
        
        
        /// <summary>
        /// Mirrors getCompaignType but reads the "goal" parameter. -1 still marks the case where no
        /// tracking data is stored.
        /// </summary>
        public virtual   int getCompaignGoal()
        {
			unchecked 
			{
				#line 97 "/data/providers/SessionDataProvider.hx"
				if (( this._trackingData == default(global::lorvinor.data.dto.PostClientTrackingResultDTO) )) 
				{
					#line 99 "/data/providers/SessionDataProvider.hx"
					return -1;
				}
				
				#line 101 "/data/providers/SessionDataProvider.hx"
				return global::Std.parseInt(global::lorvinor.utils.TextUtils.getParamValue(this._trackingData.result.PreLoginInviteString, "goal", "-1")).@value;
			}
        }
        
        
        /// <summary>
        /// Replaces any earlier result. Passing null returns the provider to the state in which the
        /// getters above use their defaults.
        /// </summary>
        public virtual   void setTrackingResult(global::lorvinor.data.dto.PostClientTrackingResultDTO dto)
        {
			unchecked 
			{
				#line 105 "/data/providers/SessionDataProvider.hx"
				this._trackingData = dto;
			}
        }
        
        
        /// <summary>
        /// True only when league info exists and its promotion text is null. A missing leagueInfo
        /// gives false instead of throwing, and so does a promotionText of "Top 3 promote" or even
        /// "", since an empty string is not null.
        /// </summary>
        public virtual   bool get_isTopLeague()
        {
			unchecked 
			{
				#line 115 "/data/providers/SessionDataProvider.hx"
				return ( this.leagueInfo != default(global::lorvinor.data.dto.division.DivisionInfoDTO) ) && ( string.Equals(this.leagueInfo.promotionText, default(string)) );
			}
        }
        
        
        /// <summary>
        /// Unboxed write path for doubles. Only the ping duration is handled here; every other hash
        /// goes to the base class.
        /// </summary>
        public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
        {
            switch (hash)
            {
                case 1858671301:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this._pingDuration = value;
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return base.__hx_setField_f(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 1827824608:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this._trackingData = ((global::lorvinor.data.dto.PostClientTrackingResultDTO) (value) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                case 611681250:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this._dynamicConfig = ((global::dynamicconfig.IDynamicConfig) (value) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                case 1858671301:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this._pingDuration = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                case 1271399713:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this._lastLoginTime = ((global::Date) (value) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                case 787827713:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this.leaguePlayersList = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                case 1605842877:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this.leagueInfo = ((global::lorvinor.data.dto.division.DivisionInfoDTO) (value) );
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Method names return a Closure bound to this instance, and field names return the stored
        /// value. The case that calls get_isTopLeague directly serves reads of the isTopLeague
        /// property, which is computed fresh on every read.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 2114827889:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_isTopLeague", 2114827889);
                }
                
                
                case 196873910:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "setTrackingResult", 196873910);
                }
                
                
                case 137942919:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getCompaignGoal", 137942919);
                }
                
                
                case 282607918:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getCompaignType", 282607918);
                }
                
                
                case 1460688215:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getFBWritePermissions", 1460688215);
                }
                
                
                case 1170080156:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getFBReadPermissions", 1170080156);
                }
                
                
                case 527794355:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getStringFromConfig", 527794355);
                }
                
                
                case 646326943:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "setDynamicConfig", 646326943);
                }
                
                
                case 793040284:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getPingDuration", 793040284);
                }
                
                
                case 722490024:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "setPingDuration", 722490024);
                }
                
                
                case 1827824608:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this._trackingData;
                }
                
                
                case 611681250:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this._dynamicConfig;
                }
                
                
                case 1858671301:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this._pingDuration;
                }
                
                
                case 1271399713:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this._lastLoginTime;
                }
                
                
                case 1026293466:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.get_isTopLeague();
                }
                
                
                case 787827713:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.leaguePlayersList;
                }
                
                
                case 1605842877:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.leagueInfo;
                }
                
                
                default:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Unboxed read path for doubles; only the ping duration is served here.
        /// </summary>
        public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
        {
            switch (hash)
            {
                case 1858671301:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this._pingDuration;
                }
                
                
                default:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Converts each dynargs entry to the parameter type of the target method before calling
        /// it. Methods that return nothing break out of the switch, and the method then returns
        /// null.
        /// </summary>
        public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            switch (hash)
            {
                case 2114827889:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.get_isTopLeague();
                }
                
                
                case 196873910:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this.setTrackingResult(((global::lorvinor.data.dto.PostClientTrackingResultDTO) (dynargs[0]) ));
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    break;
                }
                
                
                case 137942919:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.getCompaignGoal();
                }
                
                
                case 282607918:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.getCompaignType();
                }
                
                
                case 1460688215:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return ((global::Array<object>) (this.getFBWritePermissions()) );
                }
                
                
                case 1170080156:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return ((global::Array<object>) (this.getFBReadPermissions()) );
                }
                
                
                case 527794355:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.getStringFromConfig(global::haxe.lang.Runtime.toString(dynargs[0]));
                }
                
                
                case 646326943:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this.setDynamicConfig(((global::dynamicconfig.IDynamicConfig) (dynargs[0]) ));
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    break;
                }
                
                
                case 793040284:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return this.getPingDuration();
                }
                
                
                case 722490024:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    this.setPingDuration(global::haxe.lang.Runtime.toDouble(dynargs[0]));
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    break;
                }
                
                
                default:
                {
                    #line 17 "/data/providers/SessionDataProvider.hx"
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            #line 17 "/data/providers/SessionDataProvider.hx"
            return default(object);
        }
        
        
        /// <summary>
        /// Adds this class's member names, including the isTopLeague property, before the base
        /// class adds its own.
        /// </summary>
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("_trackingData");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("_dynamicConfig");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("_pingDuration");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("_lastLoginTime");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("isTopLeague");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("leaguePlayersList");
            #line 17 "/data/providers/SessionDataProvider.hx"
            baseArr.push("leagueInfo");
            #line 17 "/data/providers/SessionDataProvider.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
