/*
 * Holds one lobby table read from a dynamic data object: its identity, image, lock flag, buy-in
 * limits and presets, level requirement, owning room and blinds. A DataMapper calls __mapFrom,
 * which copies each capitalised wire key into its field only when the key is present. It converts
 * "BuyInValues" element by element into doubles. LobbyRoomDTO creates one instance for each
 * non-null entry of its "Tables" list and maps it with the same mapper. The static __meta__ object
 * ties each field hash used in the switches to the wire key that feeds it. The __hx_ overrides let
 * the haxe.lang runtime reach the fields by hash and defer any other hash to HxObject.
 */
using global::System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Implements IMappedData like LobbyRoomDTO, but none of its fields holds another mapped
	/// object, so its mapping never recurses.
	/// </summary>
	public class LobbyTableDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Set once by the static constructor to a nested DynamicObject; nothing in this class
		/// reads it back.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds twelve per-key objects first, then a map from field hashes to them, then an outer
		/// wrapper around the map; the wrapper reads the map's variable, so the map must be built
		/// first.
		/// </summary>
		static LobbyTableDTO()
		{
			object __temp_meta284 = default(object);
			object __temp_stmt578 = default(object);
			object __temp_stmt579 = default(object);
			object __temp_stmt580 = default(object);
			object __temp_stmt581 = default(object);
			object __temp_stmt582 = default(object);
			object __temp_stmt583 = default(object);
			object __temp_stmt584 = default(object);
			object __temp_stmt585 = default(object);
			object __temp_stmt586 = default(object);
			object __temp_stmt587 = default(object);
			object __temp_stmt588 = default(object);
			object __temp_stmt589 = default(object);
			{
				global::haxe.lang.DynamicObject __temp_stmt590 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt591 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt592 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt593 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt594 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt595 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt596 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt597 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt598 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt599 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt600 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt601 = default(global::haxe.lang.DynamicObject);
				{
					__temp_stmt590 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Id"})}, new int[0], new double[]{});
					__temp_stmt578 = __temp_stmt590;
				}
				
				{
					__temp_stmt591 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Name"})}, new int[0], new double[]{});
					__temp_stmt579 = __temp_stmt591;
				}
				
				{
					__temp_stmt592 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Image"})}, new int[0], new double[]{});
					__temp_stmt580 = __temp_stmt592;
				}
				
				{
					__temp_stmt593 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"IsLocked"})}, new int[0], new double[]{});
					__temp_stmt581 = __temp_stmt593;
				}
				
				{
					__temp_stmt594 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"MinimumBuyIn"})}, new int[0], new double[]{});
					__temp_stmt582 = __temp_stmt594;
				}
				
				{
					__temp_stmt595 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"MaximumBuyIn"})}, new int[0], new double[]{});
					__temp_stmt583 = __temp_stmt595;
				}
				
				{
					__temp_stmt596 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"LevelRequirement"})}, new int[0], new double[]{});
					__temp_stmt584 = __temp_stmt596;
				}
				
				{
					__temp_stmt597 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Room"})}, new int[0], new double[]{});
					__temp_stmt585 = __temp_stmt597;
				}
				
				{
					// This key text must stay identical to the key that __mapFrom reads for
					// deafultBuyIn, or the metadata and the mapping would name different keys.
					__temp_stmt598 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"DeafultBuyIn"})}, new int[0], new double[]{});
					__temp_stmt586 = __temp_stmt598;
				}
				
				{
					__temp_stmt599 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"BuyInValues"})}, new int[0], new double[]{});
					__temp_stmt587 = __temp_stmt599;
				}
				
				{
					__temp_stmt600 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"SmallBlind"})}, new int[0], new double[]{});
					__temp_stmt588 = __temp_stmt600;
				}
				
				{
					__temp_stmt601 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"BigBlind"})}, new int[0], new double[]{});
					__temp_stmt589 = __temp_stmt601;
				}
				
				{
					global::haxe.lang.DynamicObject __temp_stmt602 = default(global::haxe.lang.DynamicObject);
					{
						// Pairs field hashes with the per-key objects; for example 489653005 is
						// the buyInValues case and gets "BuyInValues", and 1301598708 is the
						// deafultBuyIn case and gets "DeafultBuyIn".
						__temp_stmt602 = new global::haxe.lang.DynamicObject(new int[]{23515, 71012052, 489653005, 842047636, 965285067, 1033093149, 1161522271, 1224700491, 1269755419, 1301598708, 1612267278, 1787097205}, new object[]{__temp_stmt590, __temp_stmt592, __temp_stmt599, __temp_stmt593, __temp_stmt595, __temp_stmt594, __temp_stmt596, __temp_stmt591, __temp_stmt597, __temp_stmt598, __temp_stmt600, __temp_stmt601}, new int[0], new double[]{});
						// The map is stored in __temp_stmt581, the variable that earlier held the
						// "IsLocked" object; that object stays reachable through the map, and the
						// wrapper below reads this variable.
						__temp_stmt581 = __temp_stmt602;
					}
					
				}
				
			}
			
			{
				global::haxe.lang.DynamicObject __temp_stmt603 = default(global::haxe.lang.DynamicObject);
				{
					// Outer single-slot object around the map; this is the value stored in
					// __meta__.
					__temp_stmt603 = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_stmt581}, new int[0], new double[]{});
					__temp_meta284 = __temp_stmt603;
				}
				
			}
			
			global::lorvinor.data.dto.LobbyTableDTO.__meta__ = __temp_meta284;
		}
		
		
		/// <summary>
		/// Produces an instance without running the constructor body; __hx_createEmpty relies on
		/// this, and every field stays at its CLR default.
		/// </summary>
		public LobbyTableDTO(global::haxe.lang.EmptyObject empty)
		{
			unchecked
			{
			}
			
			#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
			{
			}
			
			
			#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
		}
		
		
		/// <summary>
		/// Chains to the empty constructor and then runs the static body, which is empty. All
		/// numbers therefore start at 0, strings and buyInValues at null, and isLocked at false.
		/// </summary>
		public LobbyTableDTO() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
				global::lorvinor.data.dto.LobbyTableDTO.__hx_ctor_pf_data_dto_LobbyTableDTO(this);
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Constructor logic kept as a static method that takes the instance; it assigns nothing.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_LobbyTableDTO(global::lorvinor.data.dto.LobbyTableDTO __temp_me293)
		{
			unchecked
			{
			}
			
			#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
			{
			}
			
			
			#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
		}
		
		
		public static object __hx_createEmpty()
		{
			unchecked
			{
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
				return new global::lorvinor.data.dto.LobbyTableDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Ignores arr, because the constructor takes no arguments.
		/// </summary>
		public static object __hx_create(global::Array arr)
		{
			unchecked
			{
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
				return new global::lorvinor.data.dto.LobbyTableDTO();
				#line 8 "src/pf/data/dto/LobbyTableDTO.hx"
			}
			
		}
		
		
		public  double id;
		
		public  string name;
		
		public  string imageUrl;
		
		public  bool isLocked;
		
		/// <summary>
		/// Filled from "MinimumBuyIn". Mapping copies it as given and checks no relation to
		/// maximumBuyIn, deafultBuyIn or buyInValues.
		/// </summary>
		public  double minimumBuyIn;
		
		/// <summary>
		/// Filled from "MaximumBuyIn".
		/// </summary>
		public  double maximumBuyIn;
		
		/// <summary>
		/// Filled from "LevelRequirement" as a double, although the double getter and setter handle
		/// it without rounding.
		/// </summary>
		public  double levelRequirement;
		
		/// <summary>
		/// The only integer field, filled from "Room" with toInt; the double setter truncates, so
		/// 4.9 stores 4.
		/// </summary>
		public  int room;
		
		/// <summary>
		/// Filled from the "DeafultBuyIn" key; the field name and the key keep the same letters.
		/// </summary>
		public  double deafultBuyIn;
		
		/// <summary>
		/// List of doubles taken from "BuyInValues"; it is rebuilt on every mapping that includes
		/// the key and set to null when the key holds null.
		/// </summary>
		public  global::Array<double> buyInValues;
		
		/// <summary>
		/// Filled from "SmallBlind".
		/// </summary>
		public  double smallBlind;
		
		/// <summary>
		/// Filled from "BigBlind".
		/// </summary>
		public  double bigBlind;
		
		/// <summary>
		/// Reads twelve keys in a fixed order, each behind a Reflect.hasField check. Absent keys
		/// leave their fields unchanged, so partial data updates only the fields it names. Scalar
		/// values go through the runtime helpers, and "Room" is the only key converted with toInt.
		/// </summary>
		public  virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
				#line 10 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "Id")) {
					#line 17 "src/pf/data/dto/LobbyTableDTO.hx"
					this.id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				else {
				}
				
				#line 11 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "Name")) {
					#line 18 "src/pf/data/dto/LobbyTableDTO.hx"
					this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", 869834347, false));
				}
				else {
				}
				
				#line 12 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "Image")) {
					#line 15 "src/pf/data/dto/LobbyTableDTO.hx"
					this.imageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Image", 1352044347, false));
				}
				else {
				}
				
				#line 13 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "IsLocked")) {
					#line 16 "src/pf/data/dto/LobbyTableDTO.hx"
					this.isLocked = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsLocked", 199384244, false));
				}
				else {
				}
				
				#line 14 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "MinimumBuyIn")) {
					#line 14 "src/pf/data/dto/LobbyTableDTO.hx"
					this.minimumBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "MinimumBuyIn", 94768189, false))) );
				}
				else {
				}
				
				#line 15 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "MaximumBuyIn")) {
					#line 15 "src/pf/data/dto/LobbyTableDTO.hx"
					this.maximumBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "MaximumBuyIn", 26960107, false))) );
				}
				else {
				}
				
				#line 16 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "LevelRequirement")) {
					#line 16 "src/pf/data/dto/LobbyTableDTO.hx"
					this.levelRequirement = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "LevelRequirement", 1597393023, false))) );
				}
				else {
				}
				
				#line 17 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "Room")) {
					#line 17 "src/pf/data/dto/LobbyTableDTO.hx"
					this.room = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Room", 914889275, false))) );
				}
				else {
				}
				
				#line 18 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "DeafultBuyIn")) {
					#line 18 "src/pf/data/dto/LobbyTableDTO.hx"
					this.deafultBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "DeafultBuyIn", 363273748, false))) );
				}
				else {
				}
				
				#line 21 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "BuyInValues")) {
					#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
					{
						#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
						// The value is cast to the untyped Array; a null value takes the else
						// branch and sets buyInValues to null rather than keeping the old list.
						global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "BuyInValues", 23206637, false)) );
						#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
						if (( data != null )) {
							#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
							// A new list is created on each mapping, so values from an earlier
							// mapping never carry over.
							this.buyInValues = new global::Array<double>(new double[]{});
							{
								#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
								int _g = 0;
								#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
								
								#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
								// The length is read through the runtime on every pass instead of
								// being cached.
								while (( _g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) ) )) {
									#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
									object fieldData = default(object);
									#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
									
									#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
									{
										#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
										int _g1 = _g;
										#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
										{
											#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
											{
												#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
												// Reads the element at the current index, and _g is
												// advanced right after, so the loop always
												// progresses.
												object type = data[_g1];
												#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
												
												#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
												_g = ( _g + 1 );
												#line 26 "src/pf/data/dto/LobbyTableDTO.hx"
												fieldData = type;
											}
											
											
											#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
											double child = default(double);
											#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
											
											#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
											child = global::haxe.lang.Runtime.toDouble(fieldData);
											#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
											this.buyInValues.push(child);
										}
										
									}
									
								}
								
							}
							
						}
						else {
							#line 25 "src/pf/data/dto/LobbyTableDTO.hx"
							this.buyInValues = default(global::Array<double>);
						}
						
					}
					
				}
				else {
				}
				
				#line 22 "src/pf/data/dto/LobbyTableDTO.hx"
				// SmallBlind and BigBlind are copied independently; nothing here relates one to
				// the other.
				if (global::Reflect.hasField(__data, "SmallBlind")) {
					#line 19 "src/pf/data/dto/LobbyTableDTO.hx"
					this.smallBlind = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "SmallBlind", 1456096046, false))) );
				}
				else {
				}
				
				#line 23 "src/pf/data/dto/LobbyTableDTO.hx"
				if (global::Reflect.hasField(__data, "BigBlind")) {
					#line 20 "src/pf/data/dto/LobbyTableDTO.hx"
					this.bigBlind = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "BigBlind", 1144433813, false))) );
				}
				else {
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The body is empty, so resolving leaves a table unchanged; it is the IMappedData member
		/// that __hx_invokeField can also call by hash.
		/// </summary>
		public  virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
			}
			
		}
		
		
		/// <summary>
		/// Double setter by hash for the eight numeric fields. room is the only narrowed field:
		/// (int)value drops the fraction, so 6.7 stores 6. The incoming double is returned
		/// unchanged. Non-numeric hashes, such as name or buyInValues, fall through to the base.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1787097205:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.bigBlind = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1612267278:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.smallBlind = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1301598708:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.deafultBuyIn = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1269755419:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.room = ((int) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1161522271:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.levelRequirement = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 965285067:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.maximumBuyIn = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1033093149:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.minimumBuyIn = ((double) (@value) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 23515:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.id = @value;
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, @value, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		public override   object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1787097205:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.bigBlind = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1612267278:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.smallBlind = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 489653005:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						// The incoming value must be an Array; the view that __hx_cast<double>
						// produces from it is what gets stored in buyInValues.
						this.buyInValues = ((global::Array<double>) (((global::Array) (global::Array<object>.__hx_cast<double>(((global::Array) (@value) )))) ) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1301598708:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.deafultBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1269755419:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.room = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1161522271:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.levelRequirement = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 965285067:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.maximumBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1033093149:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.minimumBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 842047636:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.isLocked = global::haxe.lang.Runtime.toBool(@value);
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 71012052:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.imageUrl = global::haxe.lang.Runtime.toString(@value);
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1224700491:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.name = global::haxe.lang.Runtime.toString(@value);
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 23515:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.id = global::haxe.lang.Runtime.toDouble(@value);
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, @value, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Boxed getter by hash. The method hashes return a Closure bound to this instance, field
		/// hashes return the current value, and all other hashes go to the base with the caller's
		/// flags.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 1787097205:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.bigBlind;
					}
					
					
					case 1612267278:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.smallBlind;
					}
					
					
					case 489653005:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.buyInValues;
					}
					
					
					case 1301598708:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.deafultBuyIn;
					}
					
					
					case 1269755419:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.room;
					}
					
					
					case 1161522271:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.levelRequirement;
					}
					
					
					case 965285067:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.maximumBuyIn;
					}
					
					
					case 1033093149:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.minimumBuyIn;
					}
					
					
					case 842047636:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.isLocked;
					}
					
					
					case 71012052:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.imageUrl;
					}
					
					
					case 1224700491:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.name;
					}
					
					
					case 23515:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.id;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Double getter for the numeric fields; room is widened to double, and the casts on the
		/// other fields change nothing.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1787097205:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.bigBlind) );
					}
					
					
					case 1612267278:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.smallBlind) );
					}
					
					
					case 1301598708:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.deafultBuyIn) );
					}
					
					
					case 1269755419:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.room) );
					}
					
					
					case 1161522271:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.levelRequirement) );
					}
					
					
					case 965285067:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.maximumBuyIn) );
					}
					
					
					case 1033093149:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.minimumBuyIn) );
					}
					
					
					case 23515:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.id;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls __resolveFrom or __mapFrom by hash, casting dynargs[0] to DataMapper and passing
		/// dynargs[1] as the data; a matched call returns null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					case 705473286:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
				#line 10 "lime/_backend/native/DisplayMode.hx"
				return default(object);
			}
			
		}
		
		
		/// <summary>
		/// Appends the twelve field names, in reverse declaration order, to baseArr, then lets the
		/// base add its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("bigBlind");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("smallBlind");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("buyInValues");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("deafultBuyIn");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("room");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("levelRequirement");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("maximumBuyIn");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("minimumBuyIn");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("isLocked");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("imageUrl");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("name");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("id");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
