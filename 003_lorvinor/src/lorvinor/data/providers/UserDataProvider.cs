/*
 * Holds the signed-in user's identity, access token, key and progress figures. set_userData is the
 * entry point after login. Storing a non-null user also derives the numeric id, publishes it to
 * the analytics user-data holder, caches the user key that getSecretkey returns, and appends a
 * login line to the shared log. updateUserInfo later copies progress figures from a player record
 * into the owned UserInfo, and the bonus getters and setter read or write through that object. A
 * null or empty access token marks the user as a guest.
 */
namespace lorvinor.data.providers
{
    public class UserDataProvider : global::haxe.lang.HxObject, global::lorvinor.data.memprovider.ICredentialsStorage
    {
        /// <summary>
        /// Set through set_userData. Assigning null clears it but leaves userId and _userKey from
        /// the previous user.
        /// </summary>
        public global::lorvinor.data.dto.CyteDexerDTO _user;
        
        /// <summary>
        /// Starts as an empty string, not null. It is replaced from the user's auth data whenever a
        /// non-null user is stored.
        /// </summary>
        public string _userKey;
        
        /// <summary>
        /// Null at start; get_isGuestUser treats both null and empty as a guest.
        /// </summary>
        public string accessToken;
        
        /// <summary>
        /// The user's id converted to double; 0.0 until a non-null user is stored.
        /// </summary>
        public double userId;
        
        /// <summary>
        /// Derived from UserInfo.Level by updateUserInfo and 0 until then.
        /// </summary>
        public int userLevel;
        
        /// <summary>
        /// Created by the constructor, so the bonus getters can read it without a check, unless it
        /// is replaced with null by name.
        /// </summary>
        public global::lorvinor.data.providers.UserInfo userInfo;
        
        /// <summary>
        /// Null at start; nothing in this class fills it.
        /// </summary>
        public global::lorvinor.data.dto.PlayerSettingsDTO userSettings;
        
        public UserDataProvider(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        public UserDataProvider() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 31 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.providers.UserDataProvider.__hx_ctor_pf_data_providers_UserDataProvider(this);
			}
        }
        
        
        /// <summary>
        /// Sets defaults in order: settings null, id 0, token null, key empty, user null, and a new
        /// empty UserInfo.
        /// </summary>
        public static   void __hx_ctor_pf_data_providers_UserDataProvider(global::lorvinor.data.providers.UserDataProvider __temp_me339)
        {
			unchecked 
			{
				#line 34 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.dto.PlayerSettingsDTO __temp_stmt207 = default(global::lorvinor.data.dto.PlayerSettingsDTO);
				#line 34 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.dto.PlayerSettingsDTO __temp_stmt208 = default(global::lorvinor.data.dto.PlayerSettingsDTO);
				#line 34 "/data/providers/UserDataProvider.hx"
				__temp_stmt207 = default(global::lorvinor.data.dto.PlayerSettingsDTO);
				#line 34 "/data/providers/UserDataProvider.hx"
				__temp_stmt208 = __temp_stmt207;
				#line 34 "/data/providers/UserDataProvider.hx"
				__temp_me339.userSettings = __temp_stmt208;
			}
			unchecked 
			{
				#line 35 "/data/providers/UserDataProvider.hx"
				__temp_me339.userId = 0.0;
			}
			unchecked 
			{
				#line 37 "/data/providers/UserDataProvider.hx"
				__temp_me339.accessToken = default(string);
			}
			unchecked 
			{
				#line 38 "/data/providers/UserDataProvider.hx"
				__temp_me339._userKey = string.Empty;
			}
			unchecked 
			{
				#line 39 "/data/providers/UserDataProvider.hx"
				__temp_me339._user = default(global::lorvinor.data.dto.CyteDexerDTO);
			}
			unchecked 
			{
				#line 45 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.providers.UserInfo __temp_stmt209 = default(global::lorvinor.data.providers.UserInfo);
				#line 45 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.providers.UserInfo __temp_stmt210 = default(global::lorvinor.data.providers.UserInfo);
				#line 45 "/data/providers/UserDataProvider.hx"
				__temp_stmt209 = new global::lorvinor.data.providers.UserInfo();
				#line 45 "/data/providers/UserDataProvider.hx"
				__temp_stmt210 = __temp_stmt209;
				#line 45 "/data/providers/UserDataProvider.hx"
				__temp_me339.userInfo = __temp_stmt210;
			}
        }
        
        
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 27 "/data/providers/UserDataProvider.hx"
				return new global::lorvinor.data.providers.UserDataProvider(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 27 "/data/providers/UserDataProvider.hx"
				return new global::lorvinor.data.providers.UserDataProvider();
			}
        }
        
        
        /// <summary>
        /// A null or "" token gives true, and any other string gives false, even one that is only
        /// whitespace.
        /// </summary>
        public virtual   bool get_isGuestUser()
        {
			unchecked 
			{
				#line 50 "/data/providers/UserDataProvider.hx"
				return ( string.Equals(this.accessToken, default(string)) ) || ( string.Equals(this.accessToken, string.Empty) );
			}
        }
        
        
        public virtual   global::lorvinor.data.dto.CyteDexerDTO get_userData()
        {
			unchecked 
			{
				#line 54 "/data/providers/UserDataProvider.hx"
				return this._user;
			}
        }
        
        
        /// <summary>
        /// Stores the argument first and derives the rest only when it is non-null. The id is
        /// converted to double and then to text for the analytics holder. The key comes from
        /// getAuthData, which must return a non-null object or this throws. The argument is
        /// returned unchanged.
        /// </summary>
        public virtual   global::lorvinor.data.dto.CyteDexerDTO set_userData(global::lorvinor.data.dto.CyteDexerDTO user)
        {
			unchecked 
			{
				#line 58 "/data/providers/UserDataProvider.hx"
				this._user = user;
			}
			unchecked 
			{
				#line 60 "/data/providers/UserDataProvider.hx"
				if (( this._user != default(global::lorvinor.data.dto.CyteDexerDTO) )) 
				{
					unchecked 
					{
						#line 62 "/data/providers/UserDataProvider.hx"
						this.userId = ((double) (this._user.Id) );
					}
					unchecked 
					{
						#line 63 "/data/providers/UserDataProvider.hx"
						global::VelvaDex.Haxe.Analytics.AlwaysAvailableUserData.UserId = global::Std.@string(((object) (this.userId) ));
					}
					unchecked 
					{
						#line 64 "/data/providers/UserDataProvider.hx"
						this._userKey = this._user.getAuthData().UserKey;
					}
					// Pushes a line naming the user onto the shared log list. Once the list holds
					// more than 150 entries, the oldest is dropped: the 151st push briefly makes
					// 151 entries, and the shift brings the count back to 150.
					unchecked 
					{
						#line 70 "/data/providers/UserDataProvider.hx"
						string __temp_logMessage = global::haxe.lang.Runtime.concat("[TalleNo] ", global::haxe.lang.Runtime.concat("You are logged as ", this._user.DisplayName));
						#line 70 "/data/providers/UserDataProvider.hx"
						global::lorvinor.log.PFLog.LOGS.push(__temp_logMessage);
						#line 70 "/data/providers/UserDataProvider.hx"
						if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) 
						{
							#line 70 "/data/providers/UserDataProvider.hx"
							global::lorvinor.log.PFLog.LOGS.shift();
						}
					}
				}
				
				#line 78 "/data/providers/UserDataProvider.hx"
				return user;
			}
        }
        
        
        /// <summary>
        /// Reads through userInfo, so it reflects whichever came later: the last updateUserInfo
        /// call or the last setter call.
        /// </summary>
        public virtual   double get_currentSpecialBonusAmount()
        {
			unchecked 
			{
				#line 82 "/data/providers/UserDataProvider.hx"
				return this.userInfo.BonusAmount;
			}
        }
        
        
        /// <summary>
        /// Writes straight into userInfo.BonusAmount; the next updateUserInfo call overwrites it
        /// with the player's value.
        /// </summary>
        public virtual   double set_currentSpecialBonusAmount(double bonusAmount)
        {
			unchecked 
			{
				#line 87 "/data/providers/UserDataProvider.hx"
				this.userInfo.BonusAmount = bonusAmount;
				#line 89 "/data/providers/UserDataProvider.hx"
				return bonusAmount;
			}
        }
        
        
        /// <summary>
        /// Returns the hourly bonus copied from the last player record; 0 before any update.
        /// </summary>
        public virtual   double get_currentHourlyBonusAmount()
        {
			unchecked 
			{
				#line 93 "/data/providers/UserDataProvider.hx"
				return this.userInfo.HourlyBonus;
			}
        }
        
        
        /// <summary>
        /// Returns the factor copied from the last player record; 0 before any update.
        /// </summary>
        public virtual   double get_currentHourlyBonusMultiplier()
        {
			unchecked 
			{
				#line 98 "/data/providers/UserDataProvider.hx"
				return this.userInfo.HourlyBonusFactor;
			}
        }
        
        
        /// <summary>
        /// Copies eight fields from the player record, replacing the previous values and copying
        /// nulls as they are. player must not be null. userLevel is then parsed from the Level
        /// string, so "12" gives 12.
        /// </summary>
        public virtual   void updateUserInfo(global::lorvinor.data.dto.PlayerDTO player)
        {
			unchecked 
			{
				#line 102 "/data/providers/UserDataProvider.hx"
				this.userInfo.Level = player.Level;
			}
			unchecked 
			{
				#line 103 "/data/providers/UserDataProvider.hx"
				this.userInfo.TotalChips = player.TotalChips;
			}
			unchecked 
			{
				#line 104 "/data/providers/UserDataProvider.hx"
				this.userInfo.HourlyBonusFactor = player.HourlyBonusFactor;
			}
			unchecked 
			{
				#line 105 "/data/providers/UserDataProvider.hx"
				this.userInfo.BonusAmount = player.BonusAmount;
			}
			unchecked 
			{
				#line 106 "/data/providers/UserDataProvider.hx"
				this.userInfo.BonusTime = player.BonusTime;
			}
			unchecked 
			{
				#line 107 "/data/providers/UserDataProvider.hx"
				this.userInfo.experience = player.experience;
			}
			unchecked 
			{
				#line 108 "/data/providers/UserDataProvider.hx"
				this.userInfo.NextReward = player.NextReward;
			}
			unchecked 
			{
				#line 109 "/data/providers/UserDataProvider.hx"
				this.userInfo.HourlyBonus = player.HourlyBonus;
			}
			unchecked 
			{
				#line 110 "/data/providers/UserDataProvider.hx"
				this.userLevel = global::Std.parseInt(player.Level).@value;
			}
        }
        
        
        /// <summary>
        /// Returns the key cached by set_userData, which is an empty string before any user is
        /// stored.
        /// </summary>
        public virtual   string getSecretkey()
        {
			unchecked 
			{
				#line 113 "/data/providers/UserDataProvider.hx"
				return this._userKey;
			}
        }
        
        
        /// <summary>
        /// Unboxed double writes. The special bonus goes through its setter into userInfo.
        /// userLevel truncates the double toward zero, so 7.9 becomes 7. userId is stored as is.
        /// </summary>
        public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
        {
            switch (hash)
            {
                case 708130487:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.set_currentSpecialBonusAmount(value);
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 473285433:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userLevel = ((int) (value) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 1106197254:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userId = value;
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return base.__hx_setField_f(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Boxed writes. The userData case goes through set_userData, so a by-name write triggers
        /// the same id, key and log side effects. The case that writes _user directly skips them.
        /// </summary>
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 574131790:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userSettings = ((global::lorvinor.data.dto.PlayerSettingsDTO) (value) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 142637145:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userInfo = ((global::lorvinor.data.providers.UserInfo) (value) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 708130487:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.set_currentSpecialBonusAmount(global::haxe.lang.Runtime.toDouble(value));
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 473285433:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userLevel = ((int) (global::haxe.lang.Runtime.toInt(value)) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 1106197254:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 635267765:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.accessToken = global::haxe.lang.Runtime.toString(value);
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 86545941:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.set_userData(((global::lorvinor.data.dto.CyteDexerDTO) (value) ));
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 689850773:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this._userKey = global::haxe.lang.Runtime.toString(value);
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 12496426:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this._user = ((global::lorvinor.data.dto.CyteDexerDTO) (value) );
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Method names return bound Closures. Property names such as userData, isGuestUser and the
        /// bonus amounts call their getters, so their values are computed at read time. Plain
        /// fields return their stored values.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 10665401:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "getSecretkey", 10665401);
                }
                
                
                case 1034578818:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "updateUserInfo", 1034578818);
                }
                
                
                case 563091167:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_currentHourlyBonusMultiplier", 563091167);
                }
                
                
                case 2019277366:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_currentHourlyBonusAmount", 2019277366);
                }
                
                
                case 1414275738:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "set_currentSpecialBonusAmount", 1414275738);
                }
                
                
                case 309618830:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_currentSpecialBonusAmount", 309618830);
                }
                
                
                case 1329294738:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "set_userData", 1329294738);
                }
                
                
                case 977422878:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_userData", 977422878);
                }
                
                
                case 144062352:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "get_isGuestUser", 144062352);
                }
                
                
                case 574131790:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.userSettings;
                }
                
                
                case 142637145:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.userInfo;
                }
                
                
                case 652068950:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusMultiplier();
                }
                
                
                case 923247661:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusAmount();
                }
                
                
                case 708130487:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentSpecialBonusAmount();
                }
                
                
                case 1203011577:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_isGuestUser();
                }
                
                
                case 473285433:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.userLevel;
                }
                
                
                case 1106197254:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.userId;
                }
                
                
                case 635267765:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.accessToken;
                }
                
                
                case 86545941:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_userData();
                }
                
                
                case 689850773:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this._userKey;
                }
                
                
                case 12496426:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this._user;
                }
                
                
                default:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Unboxed reads for the numeric members; userLevel is widened to double.
        /// </summary>
        public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
        {
            switch (hash)
            {
                case 652068950:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusMultiplier();
                }
                
                
                case 923247661:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusAmount();
                }
                
                
                case 708130487:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentSpecialBonusAmount();
                }
                
                
                case 473285433:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.userLevel) );
                }
                
                
                case 1106197254:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.userId;
                }
                
                
                default:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Converts the first dynamic argument to each setter's parameter type. updateUserInfo
        /// returns nothing, so its case breaks and the method returns null.
        /// </summary>
        public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            switch (hash)
            {
                case 10665401:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.getSecretkey();
                }
                
                
                case 1034578818:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    this.updateUserInfo(((global::lorvinor.data.dto.PlayerDTO) (dynargs[0]) ));
                    #line 27 "/data/providers/UserDataProvider.hx"
                    break;
                }
                
                
                case 563091167:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusMultiplier();
                }
                
                
                case 2019277366:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentHourlyBonusAmount();
                }
                
                
                case 1414275738:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.set_currentSpecialBonusAmount(global::haxe.lang.Runtime.toDouble(dynargs[0]));
                }
                
                
                case 309618830:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_currentSpecialBonusAmount();
                }
                
                
                case 1329294738:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.set_userData(((global::lorvinor.data.dto.CyteDexerDTO) (dynargs[0]) ));
                }
                
                
                case 977422878:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_userData();
                }
                
                
                case 144062352:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return this.get_isGuestUser();
                }
                
                
                default:
                {
                    #line 27 "/data/providers/UserDataProvider.hx"
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            #line 27 "/data/providers/UserDataProvider.hx"
            return default(object);
        }
        
        
        /// <summary>
        /// Adds this class's names, property names included, before the base class's names.
        /// </summary>
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("userSettings");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("userInfo");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("currentHourlyBonusMultiplier");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("currentHourlyBonusAmount");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("currentSpecialBonusAmount");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("isGuestUser");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("userLevel");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("userId");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("playerMode");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("accessToken");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("userData");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("_userKey");
            #line 27 "/data/providers/UserDataProvider.hx"
            baseArr.push("_user");
            #line 27 "/data/providers/UserDataProvider.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
