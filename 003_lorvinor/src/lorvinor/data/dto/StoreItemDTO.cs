/*
 * Describes one store product read from a dynamic object. __mapFrom mixes long keys such as
 * "Description" and "Price" with short ones ("Ex", "Sr", "Ti", "Up", "Ut"). Description goes
 * through set_Description, which stores the text and also parses a number ending in B, M or K into
 * chipsAmout, so setting the description can change a second field. The __hx_ overrides give the
 * haxe runtime access by field hash, with _f variants as a numeric path for Price, Size,
 * TargetItem and chipsAmout; unmatched hashes fall to the base class.
 */
using System;
namespace lorvinor.data.dto
{
	public class StoreItemDTO : global::haxe.lang.HxObject, global::haxe.lang.IHxObject, global::coma.mapper.IMappedData
	{
		
		public StoreItemDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public StoreItemDTO()
		{
			global::lorvinor.data.dto.StoreItemDTO.__hx_ctor_pf_data_dto_StoreItemDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_StoreItemDTO(global::lorvinor.data.dto.StoreItemDTO __temp_me318)
		{
		}
		
		
		public static  new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.StoreItemDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// The arr argument is ignored; a default-constructed instance is returned.
		/// </summary>
		public static  new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.StoreItemDTO();
		}
		
		
		public static object __meta__;
		static StoreItemDTO()
		{
			// __meta__ lists only the keys that differ from their field names ("Ti", "Ex", "Sr",
			// "Image", "Up", "Ut"), matching what __mapFrom reads for TargetItem, ExpairationTime,
			// SaleRibbon, ImageUrl, UpSaleProductId and UpSaleText.
			global::lorvinor.data.dto.StoreItemDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{379675940, 693960085, 1313197085, 1575832308, 1821950440, 2099987567}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ti"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ex"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Sr"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Image"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Up"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ut"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public string Description;
		
		public string Promotion;
		
		public string ImageUrl;
		
		public string ProductId;
		
		public double Price;
		
		public bool Owned;
		
		public string Group;
		
		public string InfoPage;
		
		public int Size;
		
		public string ExpairationTime;
		
		public string SaleRibbon;
		
		public int TargetItem;
		
		public string UpSaleProductId;
		
		public string UpSaleText;
		
		/// <summary>
		/// Written both by set_Description and by the "chipsAmout" key in __mapFrom; whichever runs
		/// last decides the value.
		/// </summary>
		public double chipsAmout;
		
		/// <summary>
		/// Returns the stored text unchanged; reads made with handleProperties set come through
		/// here.
		/// </summary>
		public  virtual   string get_Description()
		{
			return this.Description;
		}
		
		
		/// <summary>
		/// Description is stored in every case. chipsAmout changes only when the whole text is
		/// digits and dots followed by one B, M or K; otherwise it keeps its earlier value. For
		/// example, "Gold pack" leaves chipsAmout untouched.
		/// </summary>
		public  virtual   string set_Description(string value)
		{
			// The "i" flag means lowercase suffixes also pass this test, so the checks below look
			// at the uppercase form of the text, and "5m" is read like "5M".
			bool reg = new global::EReg("^[0-9.]+[BMK]$", "i").match(value);
			if (! reg)
			{
				return this.Description = value;
			}
			
			// The pattern allows only digits and dots before the last character, so just one of
			// the letters can be present, and the order of the B, M and K tests does not change
			// the result.
			string upperValue = value.ToUpperInvariant();
			if (global::momo.text.Strings.contains(upperValue, "B"))
			{
				// Drops the final letter and scales the rest: "2B" gives "2", and 2 ×
				// 1,000,000,000 = 2,000,000,000.
				this.chipsAmout = ((double) (global::Std.parseFloat(global::haxe.lang.StringExt.substring(value, 0, new global::haxe.lang.Null<int>(value.Length - 1, true)))) ) * 1000000000.0;
			}
			else if (global::momo.text.Strings.contains(upperValue, "M"))
			{
				// "2.5M" gives "2.5", and 2.5 × 1,000,000 = 2,500,000.
				this.chipsAmout = ((double) (global::Std.parseFloat(global::haxe.lang.StringExt.substring(value, 0, new global::haxe.lang.Null<int>(value.Length - 1, true)))) ) * 1000000.0;
			}
			else if (global::momo.text.Strings.contains(upperValue, "K"))
			{
				// "10k" passes the match, uppercases to "10K" and gives 10 × 1000 = 10,000.
				this.chipsAmout = ((double) (global::Std.parseFloat(global::haxe.lang.StringExt.substring(value, 0, new global::haxe.lang.Null<int>(value.Length - 1, true)))) ) * 1000.0;
			}
			
			return this.Description = value;
		}
		
		
		public  virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "Description"))
			{
				// Routed through set_Description rather than assigned directly, so a suffixed
				// amount in the description also sets chipsAmout.
				this.set_Description(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Description", 1129291996, false)));
			}
			
			if (global::Reflect.hasField(__data, "Promotion"))
			{
				this.Promotion = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Promotion", 924034563, false));
			}
			
			if (global::Reflect.hasField(__data, "Image"))
			{
				this.ImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Image", 1352044347, false));
			}
			
			if (global::Reflect.hasField(__data, "ProductId"))
			{
				this.ProductId = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ProductId", 118520010, false));
			}
			
			if (global::Reflect.hasField(__data, "Price"))
			{
				this.Price = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Price", 1538834025, false));
			}
			
			if (global::Reflect.hasField(__data, "Owned"))
			{
				this.Owned = ((bool) (global::haxe.lang.Runtime.toBool(((object) (global::haxe.lang.Runtime.getField(__data, "Owned", 1269041157, false)) ))) );
			}
			
			if (global::Reflect.hasField(__data, "Group"))
			{
				this.Group = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Group", 757211935, false));
			}
			
			if (global::Reflect.hasField(__data, "InfoPage"))
			{
				this.InfoPage = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "InfoPage", 346540541, false));
			}
			
			if (global::Reflect.hasField(__data, "Size"))
			{
				this.Size = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Size", 925682913, false));
			}
			
			if (global::Reflect.hasField(__data, "Ex"))
			{
				this.ExpairationTime = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ex", 15507, false));
			}
			
			if (global::Reflect.hasField(__data, "Sr"))
			{
				this.SaleRibbon = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Sr", 18623, false));
			}
			
			if (global::Reflect.hasField(__data, "Ti"))
			{
				this.TargetItem = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ti", 18837, false));
			}
			
			if (global::Reflect.hasField(__data, "Up"))
			{
				this.UpSaleProductId = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Up", 19067, false));
			}
			
			if (global::Reflect.hasField(__data, "Ut"))
			{
				this.UpSaleText = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ut", 19071, false));
			}
			
			// Read after Description, so an explicit "chipsAmout" key overrides the parsed amount:
			// Description "5K" together with chipsAmout 4000 leaves 4000.
			if (global::Reflect.hasField(__data, "chipsAmout"))
			{
				this.chipsAmout = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "chipsAmout", 1718279291, false));
			}
			
		}
		
		
		public  virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		/// <summary>
		/// Numeric write path that matches only the four numeric fields. TargetItem and Size go
		/// through a C# int cast, which truncates, so 3.9 becomes 3.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1718279291:
				{
					this.chipsAmout = ((double) (value) );
					return value;
				}
				
				
				case 379675940:
				{
					this.TargetItem = ((int) (value) );
					return value;
				}
				
				
				case 925682913:
				{
					this.Size = ((int) (value) );
					return value;
				}
				
				
				case 1538834025:
				{
					this.Price = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1718279291:
				{
					this.chipsAmout = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 2099987567:
				{
					this.UpSaleText = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1821950440:
				{
					this.UpSaleProductId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 379675940:
				{
					this.TargetItem = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 1313197085:
				{
					this.SaleRibbon = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 693960085:
				{
					this.ExpairationTime = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 925682913:
				{
					this.Size = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 346540541:
				{
					this.InfoPage = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 757211935:
				{
					this.Group = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1269041157:
				{
					this.Owned = global::haxe.lang.Runtime.toBool(value);
					return value;
				}
				
				
				case 1538834025:
				{
					this.Price = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 118520010:
				{
					this.ProductId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1575832308:
				{
					this.ImageUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 924034563:
				{
					this.Promotion = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1129291996:
				{
					// With handleProperties set, the write runs set_Description and may update
					// chipsAmout; without it, only the text field changes.
					if (handleProperties)
					{
						this.set_Description(global::haxe.lang.Runtime.toString(value));
					}
					else
					{
						this.Description = global::haxe.lang.Runtime.toString(value);
					}
					
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 70342771:
				{
					return new global::haxe.lang.Closure(this, "get_Description", 70342771);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 1718279291:
				{
					return this.chipsAmout;
				}
				
				
				case 2099987567:
				{
					return this.UpSaleText;
				}
				
				
				case 1821950440:
				{
					return this.UpSaleProductId;
				}
				
				
				case 379675940:
				{
					return this.TargetItem;
				}
				
				
				case 1313197085:
				{
					return this.SaleRibbon;
				}
				
				
				case 693960085:
				{
					return this.ExpairationTime;
				}
				
				
				case 925682913:
				{
					return this.Size;
				}
				
				
				case 346540541:
				{
					return this.InfoPage;
				}
				
				
				case 757211935:
				{
					return this.Group;
				}
				
				
				case 1269041157:
				{
					return this.Owned;
				}
				
				
				case 1538834025:
				{
					return this.Price;
				}
				
				
				case 118520010:
				{
					return this.ProductId;
				}
				
				
				case 1575832308:
				{
					return this.ImageUrl;
				}
				
				
				case 924034563:
				{
					return this.Promotion;
				}
				
				
				case 1129291996:
				{
					// Both branches yield the same text, since get_Description applies no
					// transformation.
					if (handleProperties)
					{
						return this.get_Description();
					}
					else
					{
						return this.Description;
					}
					
				}
				
				
				case 2147276159:
				{
					return new global::haxe.lang.Closure(this, "set_Description", 2147276159);
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The int fields are widened to double on return, so a Size of 12 comes back as 12.0.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1718279291:
				{
					return this.chipsAmout;
				}
				
				
				case 379675940:
				{
					return this.TargetItem;
				}
				
				
				case 925682913:
				{
					return this.Size;
				}
				
				
				case 1538834025:
				{
					return this.Price;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// get_Description and set_Description return their results directly. The two mapping calls
		/// leave the switch and end with null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 70342771:
				{
					return this.get_Description();
				}
				
				
				case 662047574:
				{
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				case 2147276159:
				{
					// The first argument is converted with Runtime.toString before it reaches the
					// setter, so chipsAmout parsing applies here as well.
					return this.set_Description(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				case 705473286:
				{
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			// Names are pushed in the reverse of declaration order, ahead of whatever the base
			// class adds.
			baseArr.push("chipsAmout");
			baseArr.push("UpSaleText");
			baseArr.push("UpSaleProductId");
			baseArr.push("TargetItem");
			baseArr.push("SaleRibbon");
			baseArr.push("ExpairationTime");
			baseArr.push("Size");
			baseArr.push("InfoPage");
			baseArr.push("Group");
			baseArr.push("Owned");
			baseArr.push("Price");
			baseArr.push("ProductId");
			baseArr.push("ImageUrl");
			baseArr.push("Promotion");
			baseArr.push("Description");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
