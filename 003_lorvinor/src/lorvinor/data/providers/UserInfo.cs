/*
 * Plain container for a player's progress figures: level as text, chip total, bonus amounts and
 * timing, experience and next reward. It has no logic of its own. UserDataProvider creates one at
 * construction, fills it in updateUserInfo and reads the bonus values back through its getters.
 * The remaining overrides give the runtime by-name access to all eight fields, with separate
 * unboxed paths for the five double fields so numeric reads and writes avoid boxing.
 */
namespace lorvinor.data.providers
{
    public class UserInfo : global::haxe.lang.HxObject
    {
        /// <summary>
        /// Kept as text; UserDataProvider parses it into its integer userLevel on each update.
        /// </summary>
        public string Level;
        
        /// <summary>
        /// 0 until the first update; stored as a double, so large chip counts are not limited to
        /// the int range.
        /// </summary>
        public double TotalChips;
        
        /// <summary>
        /// Multiplier read by get_currentHourlyBonusMultiplier; 0 until the first update.
        /// </summary>
        public double HourlyBonusFactor;
        
        /// <summary>
        /// Written both by updateUserInfo and by set_currentSpecialBonusAmount, so it holds
        /// whichever value was written last.
        /// </summary>
        public double BonusAmount;
        
        /// <summary>
        /// Stored as text and not parsed here; null until the first update.
        /// </summary>
        public string BonusTime;
        
        /// <summary>
        /// Reference to the player's experience record as it was passed in; null until an update
        /// supplies one.
        /// </summary>
        public global::lorvinor.data.dto.PlayerExperienceDTO experience;
        
        /// <summary>
        /// Copied from the player record; 0 until the first update.
        /// </summary>
        public double NextReward;
        
        /// <summary>
        /// Read by get_currentHourlyBonusAmount; 0 until the first update.
        /// </summary>
        public double HourlyBonus;
        
        /// <summary>
        /// Skips setup; __hx_createEmpty takes this path.
        /// </summary>
        public UserInfo(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        public UserInfo() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 20 "/data/providers/UserDataProvider.hx"
				global::lorvinor.data.providers.UserInfo.__hx_ctor_pf_data_providers_UserInfo(this);
			}
        }
        
        
        /// <summary>
        /// Empty, so every double field starts at 0 and every reference field at null.
        /// </summary>
        public static   void __hx_ctor_pf_data_providers_UserInfo(global::lorvinor.data.providers.UserInfo __temp_me340)
        {
        }
        
        
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 7 "/data/providers/UserDataProvider.hx"
				return new global::lorvinor.data.providers.UserInfo(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        /// <summary>
        /// Ignores the argument array; the result is the same as the parameterless constructor.
        /// </summary>
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 7 "/data/providers/UserDataProvider.hx"
				return new global::lorvinor.data.providers.UserInfo();
			}
        }
        
        
        /// <summary>
        /// Unboxed write path for the five double fields. Each case stores the value and returns
        /// it; other hashes go to the base class.
        /// </summary>
        public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
        {
            switch (hash)
            {
                case 906333198:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.HourlyBonus = value;
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 922538210:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.NextReward = value;
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 421971383:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.BonusAmount = value;
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 595924861:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.HourlyBonusFactor = value;
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 1124837091:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.TotalChips = value;
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return base.__hx_setField_f(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 906333198:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.HourlyBonus = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 922538210:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.NextReward = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 2037166506:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.experience = ((global::lorvinor.data.dto.PlayerExperienceDTO) (value) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 1140947500:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.BonusTime = global::haxe.lang.Runtime.toString(value);
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 421971383:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.BonusAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 595924861:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.HourlyBonusFactor = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 1124837091:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.TotalChips = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                case 93357412:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    this.Level = global::haxe.lang.Runtime.toString(value);
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Returns each field boxed; unknown hashes go to the base class.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 906333198:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.HourlyBonus;
                }
                
                
                case 922538210:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.NextReward;
                }
                
                
                case 2037166506:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.experience;
                }
                
                
                case 1140947500:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.BonusTime;
                }
                
                
                case 421971383:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.BonusAmount;
                }
                
                
                case 595924861:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.HourlyBonusFactor;
                }
                
                
                case 1124837091:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.TotalChips;
                }
                
                
                case 93357412:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return this.Level;
                }
                
                
                default:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Unboxed reads of the double fields; the casts change nothing, because the fields are
        /// already double.
        /// </summary>
        public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
        {
            switch (hash)
            {
                case 906333198:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.HourlyBonus) );
                }
                
                
                case 922538210:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.NextReward) );
                }
                
                
                case 421971383:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.BonusAmount) );
                }
                
                
                case 595924861:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.HourlyBonusFactor) );
                }
                
                
                case 1124837091:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return ((double) (this.TotalChips) );
                }
                
                
                default:
                {
                    #line 7 "/data/providers/UserDataProvider.hx"
                    return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Lists all eight field names before the base class appends its own.
        /// </summary>
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("HourlyBonus");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("NextReward");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("experience");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("BonusTime");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("BonusAmount");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("HourlyBonusFactor");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("TotalChips");
            #line 7 "/data/providers/UserDataProvider.hx"
            baseArr.push("Level");
            #line 7 "/data/providers/UserDataProvider.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
