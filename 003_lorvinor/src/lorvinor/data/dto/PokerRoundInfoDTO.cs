/*
 * Holds the state of one poker round, copied from a loosely typed data object, and lets the haxe
 * runtime read and write each field by hash. __mapFrom is the entry point: for each key present in
 * the incoming data it converts the value to the field's type. Array keys get a freshly built
 * list, and nested objects are mapped into the existing child instance when there is one. The
 * setField/getField overrides and their numeric _f variants switch on field-name hashes. The
 * static metadata records which wire key feeds each renamed field. Keys missing from the data
 * leave their fields untouched, so repeated mappings merge.
 */
using System;
namespace lorvinor.data.dto
{
	/// <summary>
	/// Implements IMappedData, so a DataMapper can fill it through __mapFrom and __resolveFrom.
	/// Dynamic field access comes from HxObject, and every override below falls back to the base
	/// class for hashes it does not recognise.
	/// </summary>
	public class PokerRoundInfoDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Constructor taking the EmptyObject marker. It runs no setup, so lists and nested DTOs
		/// stay null, numbers stay zero and flags stay false. __hx_createEmpty uses this path.
		/// </summary>
		public PokerRoundInfoDTO(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
			}
		}
		
		
		/// <summary>
		/// Normal constructor; it delegates to the static constructor body, which is empty, so a
		/// new instance looks the same as one from the EmptyObject path until __mapFrom fills it.
		/// </summary>
		public PokerRoundInfoDTO() : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.data.dto.PokerRoundInfoDTO.__hx_ctor_pf_data_dto_PokerRoundInfoDTO(this);
		}
		
		
		/// <summary>
		/// Static body of the parameterless constructor, kept apart so it can run against an
		/// existing instance; it has no statements.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_PokerRoundInfoDTO(global::lorvinor.data.dto.PokerRoundInfoDTO __temp_me298)
		{
			unchecked
			{
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::lorvinor.data.dto.PokerRoundInfoDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		/// <summary>
		/// The argument array is ignored because the constructor takes no parameters.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::lorvinor.data.dto.PokerRoundInfoDTO();
			}
		}
		
		
		/// <summary>
		/// Copies values from a dynamic object into this instance one key at a time.
		/// Reflect.hasField gates every key, so a key absent from __data keeps the field's current
		/// value. A key present with null clears list and nested-object fields, and scalars go
		/// through the runtime converters. The same context is passed unchanged to each nested
		/// __mapFrom call.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper @__context, object @__data)
		{
			unchecked
			{
				if (global::Reflect.hasField(__data, "Actions"))
				{
					// Actions is rebuilt rather than merged: a present, non-null array replaces
					// the old list entirely, and a present null sets Actions to null.
					global::Array actionsData = ((global::Array) (global::haxe.lang.Runtime.getField(@__data, "Actions", 880749533, false)) );
					if (actionsData != default(global::Array))
					{
						this.Actions = new global::Array<object>(new object[]{});
						int actionIndex = 0;
						// The length is read through the runtime on each pass and the index is
						// advanced before the element is mapped; an empty array yields an empty,
						// non-null list.
						while (((int) (global::haxe.lang.Runtime.compare(actionIndex, ((int) (global::haxe.lang.Runtime.getField_f(actionsData, "length", 520590566, true)) )) ) < 0))
						{
							object actionItem = ((object) (actionsData[actionIndex]) );
							actionIndex++;
							global::lorvinor.data.dto.PokerActionDTO action = ((global::lorvinor.data.dto.PokerActionDTO) (default(global::lorvinor.data.dto.PokerActionDTO)) );
							global::lorvinor.data.dto.PokerActionDTO mappedAction = default(global::lorvinor.data.dto.PokerActionDTO);
							// A null element becomes a null entry instead of being skipped, so the
							// list keeps the input's length and order: [a, null, b] gives three
							// entries, the middle one null.
							if (( actionItem != default(object) ))
							{
								mappedAction = new global::lorvinor.data.dto.PokerActionDTO();
							}
							else
							{
								mappedAction = default(global::lorvinor.data.dto.PokerActionDTO);
							}
							
							if (( mappedAction != default(global::lorvinor.data.dto.PokerActionDTO) ))
							{
								// Every non-null element gets its own new PokerActionDTO, so
								// entries do not carry state over from an earlier mapping.
								mappedAction.__mapFrom(@__context, actionItem);
							}
							
							action = mappedAction;
							this.Actions.push(action);
						}
						
					}
					else
					{
						this.Actions = default(global::Array<object>);
					}
					
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "BigBlind"))
				{
					this.BigBlind = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "BigBlind", 1144433813, false));
				}
				else
				{
				}
				
				// Here the wire key and the field name differ, and BuyIn fills MinimumBuyIn. The
				// same happens below for Db, Mxb, Tc, Ctg, Td, Hm, Xp, Pa, Stb, Lpi, IsFtue and
				// IsFtueEnded. These pairs match the names recorded in the static metadata.
				if (global::Reflect.hasField(__data, "BuyIn"))
				{
					this.MinimumBuyIn = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "BuyIn", 1311002795, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Db"))
				{
					this.DefaultBuyIn = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Db", 15262, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Mxb"))
				{
					this.MaxBuyIn = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Mxb", 3855991, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Tc"))
				{
					this.totalChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Tc", 18831, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Cards"))
				{
					global::Array cardsData = ((global::Array) (global::haxe.lang.Runtime.getField(@__data, "Cards", 1414359171, false)) );
					if (cardsData != default(global::Array))
					{
						// Cards follows the same replace-not-merge rule as Actions, but its
						// elements are plain ints.
						this.Cards = new global::Array<int>(new int[]{});
						int cardIndex = 0;
						while (((int) (global::haxe.lang.Runtime.compare(cardIndex, ((int) (global::haxe.lang.Runtime.getField_f(cardsData, "length", 520590566, true)) )) ) < 0))
						{
							object cardItem = ((object) (cardsData[cardIndex]) );
							cardIndex++;
							// Each element goes through Runtime.toInt, so the list holds ints even
							// when the source array holds boxed numbers of another type.
							int card = ((int) (global::haxe.lang.Runtime.toInt(cardItem)) );
							this.Cards.push(card);
						}
						
					}
					else
					{
						this.Cards = default(global::Array<int>);
					}
					
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "CurrentPlayerTurn"))
				{
					this.CurrentPlayerTurn = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "CurrentPlayerTurn", 679676151, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Ctg"))
				{
					global::Array chatGroupsData = ((global::Array) (global::haxe.lang.Runtime.getField(@__data, "Ctg", 3357814, false)) );
					if (chatGroupsData != default(global::Array))
					{
						// ChatTextGroups is read from the Ctg key and converted element by element
						// like Cards.
						this.ChatTextGroups = new global::Array<int>(new int[]{});
						int chatGroupIndex = 0;
						while (((int) (global::haxe.lang.Runtime.compare(chatGroupIndex, ((int) (global::haxe.lang.Runtime.getField_f(chatGroupsData, "length", 520590566, true)) )) ) < 0))
						{
							object chatGroupItem = ((object) (chatGroupsData[chatGroupIndex]) );
							chatGroupIndex++;
							int chatGroup = ((int) (global::haxe.lang.Runtime.toInt(chatGroupItem)) );
							this.ChatTextGroups.push(chatGroup);
						}
						
					}
					else
					{
						this.ChatTextGroups = default(global::Array<int>);
					}
					
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "GameId"))
				{
					this.GameId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "GameId", 93194381, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Id"))
				{
					this.Id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "IsCurrentRound"))
				{
					// Flags go through Runtime.toBool rather than a direct cast.
					this.IsCurrentRound = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsCurrentRound", 1432965247, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "OptionalActions"))
				{
					global::lorvinor.data.dto.OptionalActionsDTO optionalActions = default(global::lorvinor.data.dto.OptionalActionsDTO);
					// Nested objects are merged, unlike lists. When OptionalActions already holds
					// an instance it is mapped in place, so keys missing from the new data keep
					// their old values inside it, and a new instance is made only when the field
					// is null. A present but null value leaves the local null, which clears the
					// field.
					if (( global::haxe.lang.Runtime.getField(__data, "OptionalActions", 2078783517, false) != default(object) ))
					{
						optionalActions = this.OptionalActions;
						if (( optionalActions == default(global::lorvinor.data.dto.OptionalActionsDTO) ))
						{
							optionalActions = new global::lorvinor.data.dto.OptionalActionsDTO();
						}
						
						optionalActions.__mapFrom(@__context, global::haxe.lang.Runtime.getField(__data, "OptionalActions", 2078783517, false));
					}
					
					this.OptionalActions = optionalActions;
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Players"))
				{
					global::Array playersData = ((global::Array) (global::haxe.lang.Runtime.getField(@__data, "Players", 1466315218, false)) );
					if (playersData != default(global::Array))
					{
						// Players is rebuilt like Actions, with each non-null element mapped into
						// a new PlayerInTableDTO.
						this.Players = new global::Array<object>(new object[]{});
						int playerIndex = 0;
						while (((int) (global::haxe.lang.Runtime.compare(playerIndex, ((int) (global::haxe.lang.Runtime.getField_f(playersData, "length", 520590566, true)) )) ) < 0))
						{
							object playerItem = ((object) (playersData[playerIndex]) );
							playerIndex++;
							global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (default(global::lorvinor.data.dto.PlayerInTableDTO)) );
							global::lorvinor.data.dto.PlayerInTableDTO mappedPlayer = default(global::lorvinor.data.dto.PlayerInTableDTO);
							// A null player element is pushed as a null entry, so seat positions
							// in the list line up with the input array.
							if (( playerItem != default(object) ))
							{
								mappedPlayer = new global::lorvinor.data.dto.PlayerInTableDTO();
							}
							else
							{
								mappedPlayer = default(global::lorvinor.data.dto.PlayerInTableDTO);
							}
							
							if (( mappedPlayer != default(global::lorvinor.data.dto.PlayerInTableDTO) ))
							{
								mappedPlayer.__mapFrom(@__context, playerItem);
							}
							
							player = mappedPlayer;
							this.Players.push(player);
						}
						
					}
					else
					{
						this.Players = default(global::Array<object>);
					}
					
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Pot"))
				{
					this.Pot = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Pot", 4003189, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "PreferredSeat"))
				{
					// PreferredSeat and the status fields below are stored as ints via
					// Runtime.toInt, unlike the id fields, which are doubles.
					this.PreferredSeat = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "PreferredSeat", 1818058694, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "RegistrationClose"))
				{
					this.RegistrationClose = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "RegistrationClose", 463227615, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "RoundStatus"))
				{
					this.RoundStatus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "RoundStatus", 477960704, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "SelectedDelayedAction"))
				{
					this.SelectedDelayedAction = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "SelectedDelayedAction", 474178685, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "PlayerStatus"))
				{
					this.PlayerStatus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "PlayerStatus", 1241502099, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Td"))
				{
					// TurnDuration comes from the Td key and is stored as an int.
					this.TurnDuration = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Td", 18832, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "TimeLeft"))
				{
					// TimeLeft is kept as a string through Runtime.toString, even if the source
					// value is numeric.
					this.TimeLeft = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "TimeLeft", 1103316692, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Version"))
				{
					this.Version = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Version", 1245908728, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Hm"))
				{
					global::lorvinor.data.dto.HandOMeterDTO handOMeter = default(global::lorvinor.data.dto.HandOMeterDTO);
					if (( global::haxe.lang.Runtime.getField(__data, "Hm", 16165, false) != default(object) ))
					{
						// HandOfMeter, read from the Hm key, follows the same reuse-or-create rule
						// as OptionalActions.
						handOMeter = this.HandOfMeter;
						if (( handOMeter == default(global::lorvinor.data.dto.HandOMeterDTO) ))
						{
							handOMeter = new global::lorvinor.data.dto.HandOMeterDTO();
						}
						
						handOMeter.__mapFrom(@__context, global::haxe.lang.Runtime.getField(__data, "Hm", 16165, false));
					}
					
					this.HandOfMeter = handOMeter;
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Xp"))
				{
					global::lorvinor.data.dto.PlayerExperienceDTO playerLevel = default(global::lorvinor.data.dto.PlayerExperienceDTO);
					if (( global::haxe.lang.Runtime.getField(__data, "Xp", 19736, false) != default(object) ))
					{
						// PlayerLevelData is filled from the Xp key and reused across mappings
						// when already set.
						playerLevel = this.PlayerLevelData;
						if (( playerLevel == default(global::lorvinor.data.dto.PlayerExperienceDTO) ))
						{
							playerLevel = new global::lorvinor.data.dto.PlayerExperienceDTO();
						}
						
						playerLevel.__mapFrom(@__context, global::haxe.lang.Runtime.getField(__data, "Xp", 19736, false));
					}
					
					this.PlayerLevelData = playerLevel;
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Pa"))
				{
					global::Array popupsData = ((global::Array) (global::haxe.lang.Runtime.getField(@__data, "Pa", 17937, false)) );
					if (popupsData != default(global::Array))
					{
						// serverPopups is read from the Pa key and rebuilt on each mapping. Null
						// elements are kept as null entries.
						this.serverPopups = new global::Array<object>(new object[]{});
						int popupIndex = 0;
						while (((int) (global::haxe.lang.Runtime.compare(popupIndex, ((int) (global::haxe.lang.Runtime.getField_f(popupsData, "length", 520590566, true)) )) ) < 0))
						{
							object popupItem = ((object) (popupsData[popupIndex]) );
							popupIndex++;
							global::lorvinor.data.dto.ServerPopupDTO popup = ((global::lorvinor.data.dto.ServerPopupDTO) (default(global::lorvinor.data.dto.ServerPopupDTO)) );
							global::lorvinor.data.dto.ServerPopupDTO mappedPopup = default(global::lorvinor.data.dto.ServerPopupDTO);
							if (( popupItem != default(object) ))
							{
								mappedPopup = new global::lorvinor.data.dto.ServerPopupDTO();
							}
							else
							{
								mappedPopup = default(global::lorvinor.data.dto.ServerPopupDTO);
							}
							
							if (( mappedPopup != default(global::lorvinor.data.dto.ServerPopupDTO) ))
							{
								mappedPopup.__mapFrom(@__context, popupItem);
							}
							
							popup = mappedPopup;
							this.serverPopups.push(popup);
						}
						
					}
					else
					{
						this.serverPopups = default(global::Array<object>);
					}
					
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Stb"))
				{
					global::lorvinor.data.dto.TargetCompetitorsDTO targetCompetitors = default(global::lorvinor.data.dto.TargetCompetitorsDTO);
					if (( global::haxe.lang.Runtime.getField(__data, "Stb", 4153473, false) != default(object) ))
					{
						// TargetCompetitors comes from the Stb key and is merged into any existing
						// instance.
						targetCompetitors = this.TargetCompetitors;
						if (( targetCompetitors == default(global::lorvinor.data.dto.TargetCompetitorsDTO) ))
						{
							targetCompetitors = new global::lorvinor.data.dto.TargetCompetitorsDTO();
						}
						
						targetCompetitors.__mapFrom(@__context, global::haxe.lang.Runtime.getField(__data, "Stb", 4153473, false));
					}
					
					this.TargetCompetitors = targetCompetitors;
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Lpi"))
				{
					// GetPokerRoundRequestTimeout is read from the Lpi key and stored as an int.
					this.GetPokerRoundRequestTimeout = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Lpi", 3804485, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "IsFtue"))
				{
					// The key is IsFtue while the field is the lower-case isFtue; the metadata
					// records this pairing.
					this.isFtue = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsFtue", 364865608, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "IsFtueEnded"))
				{
					this.isFtueEnded = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsFtueEnded", 549538706, false));
				}
				else
				{
				}
				
				if (global::Reflect.hasField(__data, "Dealer"))
				{
					this.Dealer = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Dealer", 405610041, false));
				}
				else
				{
				}
				
			}
		}
		
		
		/// <summary>
		/// The second IMappedData method has an empty body, so calling it directly or through
		/// __hx_invokeField leaves the object unchanged.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper @__context, object @__data)
		{
			unchecked
			{
			}
		}
		
		
		/// <summary>
		/// Setter used when the runtime already holds a double; it covers only the double and int
		/// fields. The cases key on field names, not wire keys: GetPokerRoundRequestTimeout matches
		/// 237797661 here, while __mapFrom reads it with 3804485. Bool, string, list and
		/// nested-object hashes fall through to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 405610041:
					{
						// The incoming double is returned rather than the stored value, so for int
						// fields the caller sees the unconverted number.
						this.Dealer = ((double) (@value) );
						return @value;
					}
					
					
					case 237797661:
					{
						// Int fields take a C# cast, which drops the fraction: a value of 7.9
						// stores 7.
						this.GetPokerRoundRequestTimeout = ((int) (@value) );
						return @value;
					}
					
					
					case 731596817:
					{
						this.TurnDuration = ((int) (@value) );
						return @value;
					}
					
					
					case 1241502099:
					{
						this.PlayerStatus = ((int) (@value) );
						return @value;
					}
					
					
					case 474178685:
					{
						this.SelectedDelayedAction = ((int) (@value) );
						return @value;
					}
					
					
					case 477960704:
					{
						this.RoundStatus = ((int) (@value) );
						return @value;
					}
					
					
					case 1818058694:
					{
						this.PreferredSeat = ((int) (@value) );
						return @value;
					}
					
					
					case 4003189:
					{
						this.Pot = ((double) (@value) );
						return @value;
					}
					
					
					case 16379:
					{
						this.Id = ((double) (@value) );
						return @value;
					}
					
					
					case 93194381:
					{
						this.GameId = ((double) (@value) );
						return @value;
					}
					
					
					case 679676151:
					{
						this.CurrentPlayerTurn = ((double) (@value) );
						return @value;
					}
					
					
					case 1281008323:
					{
						this.totalChips = ((double) (@value) );
						return @value;
					}
					
					
					case 1053159335:
					{
						this.MaxBuyIn = ((double) (@value) );
						return @value;
					}
					
					
					case 946104426:
					{
						this.DefaultBuyIn = ((double) (@value) );
						return @value;
					}
					
					
					case 94768189:
					{
						this.MinimumBuyIn = ((double) (@value) );
						return @value;
					}
					
					
					case 1144433813:
					{
						this.BigBlind = ((double) (@value) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// General setter for boxed values. Scalars pass through the runtime converters. Lists and
		/// nested DTOs are cast directly, so a value of an unrelated class throws
		/// InvalidCastException instead of being converted. The original boxed value is returned.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 405610041:
					{
						this.Dealer = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1015985074:
					{
						this.isFtueEnded = global::haxe.lang.Runtime.toBool(@value);
						return @value;
					}
					
					
					case 1630204968:
					{
						this.isFtue = global::haxe.lang.Runtime.toBool(@value);
						return @value;
					}
					
					
					case 237797661:
					{
						this.GetPokerRoundRequestTimeout = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 1770456822:
					{
						this.TargetCompetitors = ((global::lorvinor.data.dto.TargetCompetitorsDTO) (@value) );
						return @value;
					}
					
					
					case 51154922:
					{
						// List fields are cast to the untyped Array first, then given a typed view
						// through __hx_cast.
						this.serverPopups = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 1142600205:
					{
						this.PlayerLevelData = ((global::lorvinor.data.dto.PlayerExperienceDTO) (@value) );
						return @value;
					}
					
					
					case 1286689059:
					{
						this.HandOfMeter = ((global::lorvinor.data.dto.HandOMeterDTO) (@value) );
						return @value;
					}
					
					
					case 1245908728:
					{
						this.Version = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1103316692:
					{
						this.TimeLeft = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 731596817:
					{
						this.TurnDuration = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 1241502099:
					{
						this.PlayerStatus = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 474178685:
					{
						this.SelectedDelayedAction = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 477960704:
					{
						this.RoundStatus = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 463227615:
					{
						this.RegistrationClose = global::haxe.lang.Runtime.toBool(@value);
						return @value;
					}
					
					
					case 1818058694:
					{
						this.PreferredSeat = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 4003189:
					{
						this.Pot = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1466315218:
					{
						this.Players = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 2078783517:
					{
						this.OptionalActions = ((global::lorvinor.data.dto.OptionalActionsDTO) (@value) );
						return @value;
					}
					
					
					case 1432965247:
					{
						this.IsCurrentRound = global::haxe.lang.Runtime.toBool(@value);
						return @value;
					}
					
					
					case 16379:
					{
						this.Id = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 93194381:
					{
						this.GameId = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1638570489:
					{
						this.ChatTextGroups = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 679676151:
					{
						this.CurrentPlayerTurn = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1414359171:
					{
						this.Cards = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 1281008323:
					{
						this.totalChips = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1053159335:
					{
						this.MaxBuyIn = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 946104426:
					{
						this.DefaultBuyIn = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 94768189:
					{
						this.MinimumBuyIn = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1144433813:
					{
						this.BigBlind = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 880749533:
					{
						this.Actions = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns a field by hash, boxing numbers and bools. Two extra cases return closures bound
		/// to this instance over __mapFrom and __resolveFrom, so dynamic code can fetch them as
		/// functions. Other hashes, with throwErrors and isCheck, go to the base class.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "__resolveFrom", 662047574)) );
					}
					
					
					case 705473286:
					{
						return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "__mapFrom", 705473286)) );
					}
					
					
					case 405610041:
					{
						return this.Dealer;
					}
					
					
					case 1015985074:
					{
						return this.isFtueEnded;
					}
					
					
					case 1630204968:
					{
						return this.isFtue;
					}
					
					
					case 237797661:
					{
						return this.GetPokerRoundRequestTimeout;
					}
					
					
					case 1770456822:
					{
						return this.TargetCompetitors;
					}
					
					
					case 51154922:
					{
						return this.serverPopups;
					}
					
					
					case 1142600205:
					{
						return this.PlayerLevelData;
					}
					
					
					case 1286689059:
					{
						return this.HandOfMeter;
					}
					
					
					case 1245908728:
					{
						return this.Version;
					}
					
					
					case 1103316692:
					{
						return this.TimeLeft;
					}
					
					
					case 731596817:
					{
						return this.TurnDuration;
					}
					
					
					case 1241502099:
					{
						return this.PlayerStatus;
					}
					
					
					case 474178685:
					{
						return this.SelectedDelayedAction;
					}
					
					
					case 477960704:
					{
						return this.RoundStatus;
					}
					
					
					case 463227615:
					{
						return this.RegistrationClose;
					}
					
					
					case 1818058694:
					{
						return this.PreferredSeat;
					}
					
					
					case 4003189:
					{
						return this.Pot;
					}
					
					
					case 1466315218:
					{
						return this.Players;
					}
					
					
					case 2078783517:
					{
						return this.OptionalActions;
					}
					
					
					case 1432965247:
					{
						return this.IsCurrentRound;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					case 93194381:
					{
						return this.GameId;
					}
					
					
					case 1638570489:
					{
						return this.ChatTextGroups;
					}
					
					
					case 679676151:
					{
						return this.CurrentPlayerTurn;
					}
					
					
					case 1414359171:
					{
						return this.Cards;
					}
					
					
					case 1281008323:
					{
						return this.totalChips;
					}
					
					
					case 1053159335:
					{
						return this.MaxBuyIn;
					}
					
					
					case 946104426:
					{
						return this.DefaultBuyIn;
					}
					
					
					case 94768189:
					{
						return this.MinimumBuyIn;
					}
					
					
					case 1144433813:
					{
						return this.BigBlind;
					}
					
					
					case 880749533:
					{
						return this.Actions;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Double-valued getter for the same numeric fields as __hx_setField_f; int fields widen to
		/// double without loss.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 405610041:
					{
						return this.Dealer;
					}
					
					
					case 237797661:
					{
						return this.GetPokerRoundRequestTimeout;
					}
					
					
					case 731596817:
					{
						return this.TurnDuration;
					}
					
					
					case 1241502099:
					{
						return this.PlayerStatus;
					}
					
					
					case 474178685:
					{
						return this.SelectedDelayedAction;
					}
					
					
					case 477960704:
					{
						return this.RoundStatus;
					}
					
					
					case 1818058694:
					{
						return this.PreferredSeat;
					}
					
					
					case 4003189:
					{
						return this.Pot;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					case 93194381:
					{
						return this.GameId;
					}
					
					
					case 679676151:
					{
						return this.CurrentPlayerTurn;
					}
					
					
					case 1281008323:
					{
						return this.totalChips;
					}
					
					
					case 1053159335:
					{
						return this.MaxBuyIn;
					}
					
					
					case 946104426:
					{
						return this.DefaultBuyIn;
					}
					
					
					case 94768189:
					{
						return this.MinimumBuyIn;
					}
					
					
					case 1144433813:
					{
						return this.BigBlind;
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic method call for the two mapper methods. dynargs[0] is cast to DataMapper, which
		/// throws on another class, and dynargs[1] is the data. Both methods are void, so the
		/// method returns null after either call.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					case 705473286:
					{
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
				
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Reports field names, not wire keys, so Tc appears as totalChips; the base class then
		/// appends its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				baseArr.push("Dealer");
				baseArr.push("isFtueEnded");
				baseArr.push("isFtue");
				baseArr.push("GetPokerRoundRequestTimeout");
				baseArr.push("TargetCompetitors");
				baseArr.push("serverPopups");
				baseArr.push("PlayerLevelData");
				baseArr.push("HandOfMeter");
				baseArr.push("Version");
				baseArr.push("TimeLeft");
				baseArr.push("TurnDuration");
				baseArr.push("PlayerStatus");
				baseArr.push("SelectedDelayedAction");
				baseArr.push("RoundStatus");
				baseArr.push("RegistrationClose");
				baseArr.push("PreferredSeat");
				baseArr.push("Pot");
				baseArr.push("Players");
				baseArr.push("OptionalActions");
				baseArr.push("IsCurrentRound");
				baseArr.push("Id");
				baseArr.push("GameId");
				baseArr.push("ChatTextGroups");
				baseArr.push("CurrentPlayerTurn");
				baseArr.push("Cards");
				baseArr.push("totalChips");
				baseArr.push("MaxBuyIn");
				baseArr.push("DefaultBuyIn");
				baseArr.push("MinimumBuyIn");
				baseArr.push("BigBlind");
				baseArr.push("Actions");
				base.__hx_getFields(baseArr);
			}
		}
		
		
		/// <summary>
		/// Holds a PokerActionDTO or a null entry for each input element; the field is null when
		/// the incoming Actions value was null.
		/// </summary>
		public global::Array<object> Actions;
		
		public double BigBlind;
		
		public double MinimumBuyIn;
		
		public double DefaultBuyIn;
		
		public double MaxBuyIn;
		
		/// <summary>
		/// Filled from the Tc key.
		/// </summary>
		public double totalChips;
		
		public global::Array<int> Cards;
		
		public double CurrentPlayerTurn;
		
		public global::Array<int> ChatTextGroups;
		
		public double GameId;
		
		public double Id;
		
		public bool IsCurrentRound;
		
		/// <summary>
		/// This instance is reused by later mappings, so code holding a reference to it sees
		/// updates made in place.
		/// </summary>
		public global::lorvinor.data.dto.OptionalActionsDTO OptionalActions;
		
		public global::Array<object> Players;
		
		public double Pot;
		
		public int PreferredSeat;
		
		public bool RegistrationClose;
		
		public int RoundStatus;
		
		public int SelectedDelayedAction;
		
		public int PlayerStatus;
		
		public int TurnDuration;
		
		/// <summary>
		/// Kept as the string form of whatever value arrived.
		/// </summary>
		public string TimeLeft;
		
		public string Version;
		
		public global::lorvinor.data.dto.HandOMeterDTO HandOfMeter;
		
		public global::lorvinor.data.dto.PlayerExperienceDTO PlayerLevelData;
		
		/// <summary>
		/// Filled from the Pa key, with ServerPopupDTO or null entries.
		/// </summary>
		public global::Array<object> serverPopups;
		
		public global::lorvinor.data.dto.TargetCompetitorsDTO TargetCompetitors;
		
		public int GetPokerRoundRequestTimeout;
		
		public bool isFtue;
		
		public bool isFtueEnded;
		
		public double Dealer;
		
		/// <summary>
		/// Per-class metadata object, built once by the static constructor.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds metadata naming the wire key __mapFrom reads for each renamed field. The outer
		/// keys are the same hashes the field switches use; for example, 1281008323 is totalChips,
		/// paired with the name Tc. Only the thirteen fields whose key differs from their name,
		/// case included, are listed.
		/// </summary>
		static PokerRoundInfoDTO()
		{
			unchecked
			{
				object fieldsMeta = default(object);
				object buyInMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"BuyIn"})}, new int[]{}, new double[]{});
				object defaultBuyInMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Db"})}, new int[]{}, new double[]{});
				object maxBuyInMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Mxb"})}, new int[]{}, new double[]{});
				object totalChipsMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Tc"})}, new int[]{}, new double[]{});
				object chatTextGroupsMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ctg"})}, new int[]{}, new double[]{});
				object turnDurationMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Td"})}, new int[]{}, new double[]{});
				object handOfMeterMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Hm"})}, new int[]{}, new double[]{});
				object playerLevelDataMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Xp"})}, new int[]{}, new double[]{});
				object serverPopupsMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Pa"})}, new int[]{}, new double[]{});
				object targetCompetitorsMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Stb"})}, new int[]{}, new double[]{});
				object requestTimeoutMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Lpi"})}, new int[]{}, new double[]{});
				object isFtueMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"IsFtue"})}, new int[]{}, new double[]{});
				object isFtueEndedMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"IsFtueEnded"})}, new int[]{}, new double[]{});
				// The hash array and the metadata array are parallel, so each hash and its entry
				// sit at the same index; the hashes are in ascending order.
				fieldsMeta = new global::haxe.lang.DynamicObject(new int[]{51154922, 94768189, 237797661, 731596817, 946104426, 1015985074, 1053159335, 1142600205, 1281008323, 1286689059, 1630204968, 1638570489, 1770456822}, new object[]{serverPopupsMeta, buyInMeta, requestTimeoutMeta, turnDurationMeta, defaultBuyInMeta, isFtueEndedMeta, maxBuyInMeta, playerLevelDataMeta, totalChipsMeta, handOfMeterMeta, isFtueMeta, chatTextGroupsMeta, targetCompetitorsMeta}, new int[]{}, new double[]{});
				global::lorvinor.data.dto.PokerRoundInfoDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{fieldsMeta}, new int[]{}, new double[]{});
			}
		}
	}
}
