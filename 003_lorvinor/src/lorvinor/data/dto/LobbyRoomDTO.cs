/*
 * Holds one lobby room read from a dynamic data object: an id, a name, an image, league limits, a
 * lock flag and a list of tables. A DataMapper fills it by calling __mapFrom. That method copies
 * each capitalised wire key, such as "Id" or "Tables", into its field only when the key is
 * present. It also builds a LobbyTableDTO for every non-null entry of "Tables" and hands each one
 * the same mapper. The static __meta__ object records, for each field hash used in the switches
 * below, the wire key that feeds that field. The __hx_getField, __hx_setField and __hx_getFields
 * overrides give the haxe.lang runtime access to the fields by hash and pass any other hash on to
 * HxObject.
 */
using global::System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Implements IMappedData, so a DataMapper can call __mapFrom and __resolveFrom on it; the
	/// remaining overrides serve reflective access by the haxe.lang runtime.
	/// </summary>
	public class LobbyRoomDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Set once by the static constructor to a nested DynamicObject; nothing in this class
		/// reads it back.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds the metadata bottom-up: first one small object per wire key, then a map from
		/// field hashes to those objects, then an outer object that wraps the map; each step needs
		/// the previous one's results.
		/// </summary>
		static LobbyRoomDTO()
		{
			object __temp_meta283 = default(object);
			object __temp_stmt561 = default(object);
			object __temp_stmt562 = default(object);
			object __temp_stmt563 = default(object);
			object __temp_stmt564 = default(object);
			object __temp_stmt565 = default(object);
			object __temp_stmt566 = default(object);
			object __temp_stmt567 = default(object);
			object __temp_stmt568 = default(object);
			{
				global::haxe.lang.DynamicObject __temp_stmt569 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt570 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt571 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt572 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt573 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt574 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt575 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt576 = default(global::haxe.lang.DynamicObject);
				{
					// Every block of this shape makes a single-slot DynamicObject whose value is a
					// one-element array naming a wire key; the object-typed copy is kept alongside
					// the typed variable.
					__temp_stmt569 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Id"})}, new int[0], new double[]{});
					__temp_stmt561 = __temp_stmt569;
				}
				
				{
					__temp_stmt570 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Name"})}, new int[0], new double[]{});
					__temp_stmt562 = __temp_stmt570;
				}
				
				{
					__temp_stmt571 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Image"})}, new int[0], new double[]{});
					__temp_stmt563 = __temp_stmt571;
				}
				
				{
					__temp_stmt572 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"MinimumLeague"})}, new int[0], new double[]{});
					__temp_stmt564 = __temp_stmt572;
				}
				
				{
					__temp_stmt573 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"LeagueToUnlock"})}, new int[0], new double[]{});
					__temp_stmt565 = __temp_stmt573;
				}
				
				{
					__temp_stmt574 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"IsLocked"})}, new int[0], new double[]{});
					__temp_stmt566 = __temp_stmt574;
				}
				
				{
					__temp_stmt575 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Tables"})}, new int[0], new double[]{});
					__temp_stmt567 = __temp_stmt575;
				}
				
				{
					// Pairs field hashes with the per-key objects, using the same hashes as the
					// switch cases further down; for example 23515 is the id case and gets the
					// "Id" object, and 2086491301 is the tables case and gets the "Tables" object.
					__temp_stmt576 = new global::haxe.lang.DynamicObject(new int[]{23515, 71012052, 822780505, 842047636, 1224700491, 1874317025, 2086491301}, new object[]{__temp_stmt569, __temp_stmt571, __temp_stmt573, __temp_stmt574, __temp_stmt570, __temp_stmt572, __temp_stmt575}, new int[0], new double[]{});
					__temp_stmt568 = __temp_stmt576;
				}
				
			}
			
			{
				global::haxe.lang.DynamicObject __temp_stmt577 = default(global::haxe.lang.DynamicObject);
				{
					// Wraps the per-field map in one more single-slot object; this outer object is
					// what ends up in __meta__.
					__temp_stmt577 = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_stmt568}, new int[0], new double[]{});
					__temp_meta283 = __temp_stmt577;
				}
				
			}
			
			global::lorvinor.data.dto.LobbyRoomDTO.__meta__ = __temp_meta283;
		}
		
		
		/// <summary>
		/// Produces an instance without running the constructor body; __hx_createEmpty uses this
		/// path, so the instance's fields stay at their CLR defaults (0, null, false).
		/// </summary>
		public LobbyRoomDTO(global::haxe.lang.EmptyObject empty)
		{
			unchecked
			{
			}
			
			#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
			{
			}
			
			
			#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
		}
		
		
		/// <summary>
		/// Chains to the empty constructor and then runs the static constructor body, which sets
		/// nothing; a new room therefore starts with id 0, null strings, minLeague 0, isLocked
		/// false and tables null.
		/// </summary>
		public LobbyRoomDTO() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
				global::lorvinor.data.dto.LobbyRoomDTO.__hx_ctor_pf_data_dto_LobbyRoomDTO(this);
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Constructor logic kept as a static method that takes the instance; its body is empty, so
		/// calling it changes no field.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_LobbyRoomDTO(global::lorvinor.data.dto.LobbyRoomDTO __temp_me292)
		{
			unchecked
			{
			}
			
			#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
			{
			}
			
			
			#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
		}
		
		
		public static object __hx_createEmpty()
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
				return new global::lorvinor.data.dto.LobbyRoomDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Ignores arr, because the constructor takes no arguments, and returns a fully constructed
		/// instance.
		/// </summary>
		public static object __hx_create(global::Array arr)
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
				return new global::lorvinor.data.dto.LobbyRoomDTO();
				#line 6 "src/pf/data/dto/LobbyRoomDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Room id stored as a double and filled from "Id"; the _f accessors read and write it as a
		/// plain number without boxing.
		/// </summary>
		public  double id;
		
		public  string name;
		
		/// <summary>
		/// Filled from the "Image" key.
		/// </summary>
		public  string imageUrl;
		
		/// <summary>
		/// Filled from "MinimumLeague" through toInt; the double setter truncates its argument, so
		/// 3.7 stores 3.
		/// </summary>
		public  int minLeague;
		
		/// <summary>
		/// Filled from the "LeagueToUnlock" key.
		/// </summary>
		public  string leagueNameToUnlock;
		
		public  bool isLocked;
		
		/// <summary>
		/// Holds LobbyTableDTO entries, and null entries where the input had nulls; each mapping
		/// that sees "Tables" replaces the whole list and never appends to it.
		/// </summary>
		public  global::Array<object> tables;
		
		/// <summary>
		/// Copies values from __data into the fields one key at a time. An absent key leaves its
		/// field as it was, so mapping twice onto the same object merges the two inputs. The
		/// exception is tables, which is rebuilt whenever "Tables" is present.
		/// </summary>
		public  virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
				#line 8 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "Id")) {
					#line 10 "src/pf/data/dto/LobbyRoomDTO.hx"
					this.id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				else {
				}
				
				#line 9 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "Name")) {
					#line 11 "src/pf/data/dto/LobbyRoomDTO.hx"
					this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", 869834347, false));
				}
				else {
				}
				
				#line 10 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "Image")) {
					#line 12 "src/pf/data/dto/LobbyRoomDTO.hx"
					this.imageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Image", 1352044347, false));
				}
				else {
				}
				
				#line 12 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "MinimumLeague")) {
					#line 15 "src/pf/data/dto/LobbyRoomDTO.hx"
					// toInt converts the dynamic value, and the explicit int cast then matches the
					// field type.
					this.minLeague = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "MinimumLeague", 621193213, false))) );
				}
				else {
				}
				
				#line 14 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "LeagueToUnlock")) {
					#line 17 "src/pf/data/dto/LobbyRoomDTO.hx"
					this.leagueNameToUnlock = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "LeagueToUnlock", 355479950, false));
				}
				else {
				}
				
				#line 15 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "IsLocked")) {
					#line 14 "src/pf/data/dto/LobbyRoomDTO.hx"
					this.isLocked = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsLocked", 199384244, false));
				}
				else {
				}
				
				#line 24 "src/pf/data/dto/LobbyRoomDTO.hx"
				if (global::Reflect.hasField(__data, "Tables")) {
					#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
					{
						#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
						// The value is cast to the untyped Array; when "Tables" is present but
						// null, the else branch sets tables to null instead of keeping the old
						// list.
						global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Tables", 821151941, false)) );
						#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
						if (( data != null )) {
							#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
							// A fresh list is created on each mapping, so entries from an earlier
							// mapping are dropped.
							this.tables = new global::Array<object>(new object[]{});
							{
								#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
								int _g = 0;
								#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
								
								#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
								// The length is read through the runtime on every pass of the loop
								// rather than cached once.
								while (( _g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) ) )) {
									#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
									object fieldData = default(object);
									#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
									
									#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
									{
										#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
										int _g1 = _g;
										#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
										{
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											{
												#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
												// Reads the element at the current index, and the
												// next step advances _g before any child mapping, so
												// the loop always moves forward.
												object type = data[_g1];
												#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
												
												#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
												_g = ( _g + 1 );
												#line 37 "src/pf/data/dto/LobbyRoomDTO.hx"
												fieldData = type;
											}
											
											
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											global::lorvinor.data.dto.LobbyTableDTO child = ((global::lorvinor.data.dto.LobbyTableDTO) (default(global::lorvinor.data.dto.LobbyTableDTO)) );
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											global::lorvinor.data.dto.LobbyTableDTO value2 = default(global::lorvinor.data.dto.LobbyTableDTO);
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											// A null element produces a null entry instead of
											// being skipped, so tables keeps the input's length
											// and positions; for example [{...}, null, {...}]
											// gives three entries with a null in the middle.
											if (( fieldData != null )) {
												#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
												value2 = new global::lorvinor.data.dto.LobbyTableDTO();
											}
											else {
												#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
												value2 = default(global::lorvinor.data.dto.LobbyTableDTO);
											}
											
											
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											if (( value2 != default(global::lorvinor.data.dto.LobbyTableDTO) )) {
												#line 14 "src/coma/mapper/DataMapper.hx"
												// Each child is mapped with the caller's DataMapper,
												// so nested tables go through the same mapper as the
												// room.
												value2.__mapFrom(__context, fieldData);
											}
											
											
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											child = value2;
											#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
											this.tables.push(child);
										}
										
									}
									
								}
								
							}
							
						}
						else {
							#line 36 "src/pf/data/dto/LobbyRoomDTO.hx"
							// A present but null "Tables" value clears the list.
							this.tables = default(global::Array<object>);
						}
						
					}
					
				}
				else {
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The body is empty, so resolving leaves a room unchanged; this method is the IMappedData
		/// member that __hx_invokeField also reaches by hash.
		/// </summary>
		public  virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
			}
			
		}
		
		
		/// <summary>
		/// Double fast path for setting a field by hash. Only id and minLeague are numeric, so
		/// every other hash goes to the base. minLeague stores (int)value, which truncates toward
		/// zero, so -2.9 becomes -2. The method returns the double it was given, not the stored
		/// int.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1874317025:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.minLeague = ((int) (@value) );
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
		
		
		/// <summary>
		/// Boxed setter by hash: each case converts with the matching runtime helper, and tables
		/// goes through Array&lt;object&gt;.__hx_cast. The value is returned exactly as passed in.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 2086491301:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.tables = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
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
					
					
					case 822780505:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.leagueNameToUnlock = global::haxe.lang.Runtime.toString(@value);
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return @value;
					}
					
					
					case 1874317025:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						this.minLeague = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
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
		/// Boxed getter by hash. The two method hashes return a Closure bound to this instance, and
		/// field hashes return the field's current value. Unknown hashes go to the base together
		/// with the caller's throwErrors and isCheck flags.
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
					
					
					case 2086491301:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.tables;
					}
					
					
					case 842047636:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.isLocked;
					}
					
					
					case 822780505:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.leagueNameToUnlock;
					}
					
					
					case 1874317025:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return this.minLeague;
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
		/// Double getter for the two numeric fields; minLeague is widened to double.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1874317025:
					{
						#line 10 "lime/_backend/native/DisplayMode.hx"
						return ((double) (this.minLeague) );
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
		/// Calls a method by hash using positional dynargs: element 0 is cast to DataMapper and
		/// element 1 is passed as the data. Both methods return void, so a matched call yields
		/// null.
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
		/// Appends this class's field names to baseArr and then lets the base append its own; the
		/// names are the C# field names, not the wire keys.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("tables");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("isLocked");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("leagueNameToUnlock");
				#line 10 "lime/_backend/native/DisplayMode.hx"
				baseArr.push("minLeague");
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
