/*
 * Turns loosely typed scene resource values (strings, boxed ints or decimals, string-keyed
 * dictionaries and blend, stencil or sampler description resources) into engine value types, and
 * assigns them to component properties. Three static tables are indexed by the integer ids that
 * Type2Int.Default hands out: typed converter delegates, per-type setters and per-type boxed
 * getters. The setter and getter entries both end in Convert<T>, which starts from a base value,
 * so fields the input does not supply keep that base's values. Each table builder registers the
 * same twenty types and then sizes its array with LastFreeId, read after those registrations.
 */
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Utils;
using Evtero.Renderers;

using System;


namespace Evtero.Scene.Builders.V2
{
	public static class ResourceConverter
	{
		#region Converter

		/// <summary>
		/// Stored as MulticastDelegate because each entry is a Func&lt;object, T, T&gt; with a
		/// different T. Convert&lt;T&gt; casts the entry back to that delegate type. A null entry
		/// means no conversion, and the caller gets its base value back.
		/// </summary>
		private static readonly MulticastDelegate[] ConvertersArray = GetConvertersArray();

		private static MulticastDelegate[] GetConvertersArray()
		{
			var bool_converter_id = Type2Int.Default.RegisterType<bool>();
			var float_converter_id = Type2Int.Default.RegisterType<float>();
			var string_converter_id = Type2Int.Default.RegisterType<string>();
			var int_converter_id = Type2Int.Default.RegisterType<int>();
			var color_converter_id = Type2Int.Default.RegisterType<Color>();
			var colorF_converter_id = Type2Int.Default.RegisterType<ColorF>();
			var size_converter_id = Type2Int.Default.RegisterType<Size>();
			var rect_converter_id = Type2Int.Default.RegisterType<Rectangle>();
			var rectF_converter_id = Type2Int.Default.RegisterType<RectangleF>();
			var vector2D_converter_id = Type2Int.Default.RegisterType<Vector2D>();
			var haling_converter_id = Type2Int.Default.RegisterType<HAlignment>();
			var valign_converter_id = Type2Int.Default.RegisterType<VAlignment>();
			var stretchMode_converter_id = Type2Int.Default.RegisterType<StretchMode>();
			var stretchDirection_converter_id = Type2Int.Default.RegisterType<StretchDirection>();
			var blurMode_converter_id = Type2Int.Default.RegisterType<Graphics.BlurMode>();
			var blendState_converter_id = Type2Int.Default.RegisterType<Graphics.States.BlendDescription>();
			var stencilState_converter_id = Type2Int.Default.RegisterType<Graphics.States.StencilDescription>();
			var sampler_converter_id = Type2Int.Default.RegisterType<Graphics.States.SamplerDescription>();
			var editLineMode_converter_id = Type2Int.Default.RegisterType<EditedLineMode>();
			var softInputType_converter_id = Type2Int.Default.RegisterType<Input.SoftInputType>();

			// Slots for ids that are not assigned below stay null, so Convert<T> treats them as
			// having no converter.
			var result = new MulticastDelegate[ Type2Int.Default.LastFreeId ];
			result[ bool_converter_id ] = (Func<object, bool, bool>)BoolConvert;
			result[ float_converter_id ] = (Func<object, float, float>)FloatConvert;
			// String and int have no converter. A value of either type is used only when its
			// runtime type already matches exactly. Otherwise the base value is returned, so a
			// decimal 3.0 read for an int property yields the base unchanged.
			result[ string_converter_id ] = null;
			result[ int_converter_id ] = null;
			result[ color_converter_id ] = (Func<object, Color, Color>)ColorConvert;
			result[ colorF_converter_id ] = (Func<object, ColorF, ColorF>)ColorFConvert;
			result[ size_converter_id ] = (Func<object, Size, Size>)SizeConvert;
			result[ rect_converter_id ] = (Func<object, Rectangle, Rectangle>)RectangleConvert;
			result[ rectF_converter_id ] = (Func<object, RectangleF, RectangleF>)RectangleFConvert;
			result[ vector2D_converter_id ] = (Func<object, Vector2D, Vector2D>)Vector2DConvert;
			result[ haling_converter_id ] = (Func<object, HAlignment, HAlignment>)EnumConvert<HAlignment>;
			result[ valign_converter_id ] = (Func<object, VAlignment, VAlignment>)EnumConvert<VAlignment>;
			result[ stretchMode_converter_id ] = (Func<object, StretchMode, StretchMode>)EnumConvert<StretchMode>;
			result[ stretchDirection_converter_id ] = (Func<object, StretchDirection, StretchDirection>)EnumConvert<StretchDirection>;
			result[ blurMode_converter_id ] = (Func<object, Graphics.BlurMode, Graphics.BlurMode>)EnumConvert<Graphics.BlurMode>;
			result[ blendState_converter_id ] = (Func<object, Graphics.States.BlendDescription, Graphics.States.BlendDescription>)BlendDescriptionConvert;
			result[ stencilState_converter_id ] = (Func<object, Graphics.States.StencilDescription, Graphics.States.StencilDescription>)StencilDescriptionConvert;
			result[ sampler_converter_id ] = (Func<object, Graphics.States.SamplerDescription, Graphics.States.SamplerDescription>)SamplerDescriptionConvert;
			result[ editLineMode_converter_id ] = (Func<object, EditedLineMode, EditedLineMode>)EnumConvert<EditedLineMode>;
			result[ softInputType_converter_id ] = (Func<object, Input.SoftInputType, Input.SoftInputType>)EnumConvert<Input.SoftInputType>;
			return result;
		}

		/// <summary>
		/// A null input returns default(T) at once. Any other input goes through the two-argument
		/// overload with default(T) as the base, so dictionary keys that are missing come out as
		/// zeroed fields.
		/// </summary>
		public static T Convert<T>(object obj)
		{
			return obj != null ? Convert<T>(obj, default(T)) : default(T);
		}

		/// <summary>
		/// Steps run in this order: null keeps inObj, an exact runtime type match is unboxed as it
		/// is, and only then is a converter looked up. For example, a boxed float 2.5 read as float
		/// returns 2.5 without reaching FloatConvert, while a boxed int 3 goes through FloatConvert
		/// and gives 3f.
		/// </summary>
		public static T Convert<T>(object fromObj, T inObj)
		{
			if (fromObj == null)
				return inObj;
			if (fromObj.GetType() == typeof(T))
				return (T)fromObj;
			var converter = ConvertersArray[Type2Int.Default.GetIntType<T>()];
			if (converter != null)
				inObj = ((Func<object, T, T>)converter)(fromObj, inObj);
			return inObj;
		}

		/// <summary>
		/// The input must be a string, or the cast throws. Enum.Parse is case-sensitive here and
		/// throws ArgumentException for a name the enum lacks. inObj is ignored, so there is no
		/// fallback value.
		/// </summary>
		private static T EnumConvert<T>(object fromObj, T inObj)
		{
			return (T)Enum.Parse(typeof(T), (string)fromObj);
		}

		/// <summary>
		/// Strings go through Boolean.Parse, which accepts "true" or "false" in any letter case and
		/// throws FormatException otherwise. Other values go through Convert.ToBoolean, so an int 0
		/// gives false and any other int gives true.
		/// </summary>
		private static bool BoolConvert(object fromObj, bool inObj)
		{
			var str = fromObj as string;
			return str != null ? System.Boolean.Parse(str) : System.Convert.ToBoolean(fromObj);
		}

		/// <summary>
		/// Only a boxed decimal or a boxed int is accepted. The int is unboxed and then widened to
		/// float. Any other boxed type, such as long or double, throws InvalidCastException at the
		/// unbox.
		/// </summary>
		private static float FloatConvert(object fromObj, float inObj)
		{
			return fromObj is decimal ? (float)(decimal)fromObj : (int)fromObj;
		}

		/// <summary>
		/// Each key is optional: a missing key or a null value leaves that field as it was in
		/// inObj. So {"x": 5} applied to a base of (1, 2) gives (5, 2). Input that is not a
		/// dictionary returns inObj untouched.
		/// </summary>
		private static Vector2D Vector2DConvert(object fromObj, Vector2D inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("x", out obj);
				if (obj != null)
					inObj.X = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("y", out obj);
				if (obj != null)
					inObj.Y = obj is decimal ? (float)(decimal)obj : (int)obj;
			}
			return inObj;
		}

		private static Color ColorConvert(object fromObj, Color inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("r", out obj);
				if (obj != null)
					inObj.R = (Byte)(int)obj;
				dict.TryGetValue("g", out obj);
				if (obj != null)
					inObj.G = (Byte)(int)obj;
				dict.TryGetValue("b", out obj);
				if (obj != null)
					inObj.B = (Byte)(int)obj;
				dict.TryGetValue("a", out obj);
				if (obj != null)
					inObj.A = (Byte)(int)obj;
			}
			return inObj;
		}

		/// <summary>
		/// Accepts decimals or ints for each channel and does no clamping or scaling, so 255 stays
		/// 255f rather than becoming 1.
		/// </summary>
		private static ColorF ColorFConvert(object fromObj, ColorF inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("r", out obj);
				if (obj != null)
					inObj.R = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("g", out obj);
				if (obj != null)
					inObj.G = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("b", out obj);
				if (obj != null)
					inObj.B = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("a", out obj);
				if (obj != null)
					inObj.A = obj is decimal ? (float)(decimal)obj : (int)obj;
			}
			return inObj;
		}

		/// <summary>
		/// Uses the keys "w" and "h", and only int values are accepted; a decimal throws
		/// InvalidCastException at the unbox.
		/// </summary>
		private static Size SizeConvert(object fromObj, Size inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("w", out obj);
				if (obj != null)
					inObj.Width = (int)obj;
				dict.TryGetValue("h", out obj);
				if (obj != null)
					inObj.Height = (int)obj;
			}
			return inObj;
		}

		/// <summary>
		/// Uses the keys x, y, w and h, all as ints. As with the other dictionary converters, keys
		/// that are absent keep inObj's values.
		/// </summary>
		private static Rectangle RectangleConvert(object fromObj, Rectangle inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("x", out obj);
				if (obj != null)
					inObj.X = (int)obj;
				dict.TryGetValue("y", out obj);
				if (obj != null)
					inObj.Y = (int)obj;
				dict.TryGetValue("w", out obj);
				if (obj != null)
					inObj.Width = (int)obj;
				dict.TryGetValue("h", out obj);
				if (obj != null)
					inObj.Height = (int)obj;
			}
			return inObj;
		}

		/// <summary>
		/// Uses the same keys as Rectangle, but each may be a decimal or an int, and the result is
		/// stored as a float.
		/// </summary>
		private static RectangleF RectangleFConvert(object fromObj, RectangleF inObj)
		{
			var dict = fromObj as Dictionary<string, object>;
			if (dict != null)
			{
				object obj;
				dict.TryGetValue("x", out obj);
				if (obj != null)
					inObj.X = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("y", out obj);
				if (obj != null)
					inObj.Y = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("w", out obj);
				if (obj != null)
					inObj.Width = obj is decimal ? (float)(decimal)obj : (int)obj;
				dict.TryGetValue("h", out obj);
				if (obj != null)
					inObj.Height = obj is decimal ? (float)(decimal)obj : (int)obj;
			}
			return inObj;
		}

		/// <summary>
		/// Every colour blend field is overwritten from the resource. When SeparateAlpha is false,
		/// the alpha function and factors copy the colour ones, so a single setting drives both
		/// channels. Input of any other type returns inObj.
		/// </summary>
		private static Graphics.States.BlendDescription BlendDescriptionConvert(object fromObj, Graphics.States.BlendDescription inObj)
		{
			var desc = fromObj as Resource.Scene.V2.BlendDescriptionResource;
			if (desc != null)
			{
				inObj.Enable = desc.Enable;
				inObj.BlendFunction = desc.BlendFunction;
				inObj.SourceBlendFactor = desc.SourceBlendFactor;
				inObj.DestinationBlendFactor = desc.DestinationBlendFactor;
				inObj.ColorWriteMask = desc.ColorWriteMask;
				if (desc.SeparateAlpha)
				{
					inObj.BlendAlphaFunction = desc.BlendAlphaFunction;
					inObj.SourceAlphaBlendFactor = desc.SourceAlphaBlendFactor;
					inObj.DestinationAlphaBlendFactor = desc.DestinationAlphaBlendFactor;
				}
				else
				{
					inObj.BlendAlphaFunction = desc.BlendFunction;
					inObj.SourceAlphaBlendFactor = desc.SourceBlendFactor;
					inObj.DestinationAlphaBlendFactor = desc.DestinationBlendFactor;
				}
			}
			return inObj;
		}

		/// <summary>
		/// Unlike the dictionary converters, this copies all eight fields unconditionally, so
		/// nothing from inObj survives once a resource is given.
		/// </summary>
		private static Graphics.States.StencilDescription StencilDescriptionConvert(object fromObj, Graphics.States.StencilDescription inObj)
		{
			var desc = fromObj as Resource.Scene.V2.StencilDescriptionResource;
			if (desc != null)
			{
				inObj.Enable = desc.Enable;
				inObj.ReferenceValue = desc.ReferenceValue;
				inObj.Function = desc.Function;
				inObj.Fail = desc.Fail;
				inObj.Mask = desc.Mask;
				inObj.WriteMask = desc.WriteMask;
				inObj.ZFail = desc.ZFail;
				inObj.ZPass = desc.ZPass;
			}
			return inObj;
		}

		/// <summary>
		/// Writes only the two filters and the U and V address modes; any other field of inObj is
		/// returned as it was passed.
		/// </summary>
		private static Graphics.States.SamplerDescription SamplerDescriptionConvert(object fromObj, Graphics.States.SamplerDescription inObj)
		{
			var desc = fromObj as Resource.Scene.V2.SamplerDescriptionResource;
			if (desc != null)
			{
				inObj.MinFilter = desc.MinFilter;
				inObj.MagFilter = desc.MagFilter;
				inObj.AddressModeU = desc.AddressModeU;
				inObj.AddressModeV = desc.AddressModeV;
			}
			return inObj;
		}

		#endregion

		#region Setter

		/// <summary>
		/// One SetObject&lt;T&gt; per registered type id. A null slot makes the non-generic
		/// SetObject do nothing for that property.
		/// </summary>
		private static readonly Action<IReflectComponent, IPropertyHolder, object>[] SettersArray = GetSettersArray();

		private static Action<IReflectComponent, IPropertyHolder, object>[] GetSettersArray()
		{
			var bool_converter_id = Type2Int.Default.RegisterType<bool>();
			var float_converter_id = Type2Int.Default.RegisterType<float>();
			var string_converter_id = Type2Int.Default.RegisterType<string>();
			var int_converter_id = Type2Int.Default.RegisterType<int>();
			var color_converter_id = Type2Int.Default.RegisterType<Color>();
			var colorF_converter_id = Type2Int.Default.RegisterType<ColorF>();
			var size_converter_id = Type2Int.Default.RegisterType<Size>();
			var rect_converter_id = Type2Int.Default.RegisterType<Rectangle>();
			var rectF_converter_id = Type2Int.Default.RegisterType<RectangleF>();
			var vector2D_converter_id = Type2Int.Default.RegisterType<Vector2D>();
			var haling_converter_id = Type2Int.Default.RegisterType<HAlignment>();
			var valign_converter_id = Type2Int.Default.RegisterType<VAlignment>();
			var stretchMode_converter_id = Type2Int.Default.RegisterType<StretchMode>();
			var stretchDirection_converter_id = Type2Int.Default.RegisterType<StretchDirection>();
			var blurMode_converter_id = Type2Int.Default.RegisterType<Graphics.BlurMode>();
			var blendState_converter_id = Type2Int.Default.RegisterType<Graphics.States.BlendDescription>();
			var stencilState_converter_id = Type2Int.Default.RegisterType<Graphics.States.StencilDescription>();
			var sampler_converter_id = Type2Int.Default.RegisterType<Graphics.States.SamplerDescription>();
			var editLineMode_converter_id = Type2Int.Default.RegisterType<EditedLineMode>();
			var softInputType_converter_id = Type2Int.Default.RegisterType<Input.SoftInputType>();

			var result = new Action<IReflectComponent, IPropertyHolder, object>[ Type2Int.Default.LastFreeId ];
			result[ bool_converter_id ] = SetObject<bool>;
			result[ float_converter_id ] = SetObject<float>;
			result[ string_converter_id ] = SetObject<string>;
			result[ int_converter_id ] = SetObject<int>;
			result[ color_converter_id ] = SetObject<Color>;
			result[ colorF_converter_id ] = SetObject<ColorF>;
			result[ size_converter_id ] = SetObject<Size>;
			result[ rect_converter_id ] = SetObject<Rectangle>;
			result[ rectF_converter_id ] = SetObject<RectangleF>;
			result[ vector2D_converter_id ] = SetObject<Vector2D>;
			result[ haling_converter_id ] = SetObject<HAlignment>;
			result[ valign_converter_id ] = SetObject<VAlignment>;
			result[ stretchMode_converter_id ] = SetObject<StretchMode>;
			result[ stretchDirection_converter_id ] = SetObject<StretchDirection>;
			result[ blurMode_converter_id ] = SetObject<Graphics.BlurMode>;
			result[ blendState_converter_id ] = SetObject<Graphics.States.BlendDescription>;
			result[ stencilState_converter_id ] = SetObject<Graphics.States.StencilDescription>;
			result[ sampler_converter_id ] = SetObject<Graphics.States.SamplerDescription>;
			result[ editLineMode_converter_id ] = SetObject<EditedLineMode>;
			result[ softInputType_converter_id ] = SetObject<Input.SoftInputType>;
			return result;
		}

		/// <summary>
		/// Picks the typed setter by property.PropertyType.TypeId. That id must be the Type2Int id
		/// of the property's T, because SetObject&lt;T&gt; casts the holder to
		/// IPropertyHolder&lt;T&gt; and throws InvalidCastException on a mismatch.
		/// </summary>
		public static void SetObject(IReflectComponent instance, IPropertyHolder property, object value)
		{
			var setter = SettersArray[property.PropertyType.TypeId];
			if (setter != null)
				setter(instance, property, value);
		}

		/// <summary>
		/// The property's DefaultValue is the base for conversion, so a null value assigns the
		/// default. Dictionary keys that are missing also take the default's fields: a Vector2D
		/// default of (0, 0) with value {"y": 3} sets (0, 3).
		/// </summary>
		public static void SetObject<T>(IReflectComponent instance, IPropertyHolder property, object value)
		{
			var p = (IPropertyHolder<T>)property;
			var val = Convert<T>(value, p.DefaultValue);
			p.Set(instance, val);
		}

		#endregion

		#region Getter

		/// <summary>
		/// Boxed-in, boxed-out counterparts of the converters, for callers that only hold a
		/// PropertyType rather than a compile-time T.
		/// </summary>
		private static readonly Func<object, object, object>[] ObjectConvertersArray = GetGettersArray();

		private static Func<object, object, object>[] GetGettersArray()
		{
			var bool_converter_id = Type2Int.Default.RegisterType<bool>();
			var float_converter_id = Type2Int.Default.RegisterType<float>();
			var string_converter_id = Type2Int.Default.RegisterType<string>();
			var int_converter_id = Type2Int.Default.RegisterType<int>();
			var color_converter_id = Type2Int.Default.RegisterType<Color>();
			var colorF_converter_id = Type2Int.Default.RegisterType<ColorF>();
			var size_converter_id = Type2Int.Default.RegisterType<Size>();
			var rect_converter_id = Type2Int.Default.RegisterType<Rectangle>();
			var rectF_converter_id = Type2Int.Default.RegisterType<RectangleF>();
			var vector2D_converter_id = Type2Int.Default.RegisterType<Vector2D>();
			var haling_converter_id = Type2Int.Default.RegisterType<HAlignment>();
			var valign_converter_id = Type2Int.Default.RegisterType<VAlignment>();
			var stretchMode_converter_id = Type2Int.Default.RegisterType<StretchMode>();
			var stretchDirection_converter_id = Type2Int.Default.RegisterType<StretchDirection>();
			var blurMode_converter_id = Type2Int.Default.RegisterType<Graphics.BlurMode>();
			var blendState_converter_id = Type2Int.Default.RegisterType<Graphics.States.BlendDescription>();
			var stencilState_converter_id = Type2Int.Default.RegisterType<Graphics.States.StencilDescription>();
			var sampler_converter_id = Type2Int.Default.RegisterType<Graphics.States.SamplerDescription>();
			var editLineMode_converter_id = Type2Int.Default.RegisterType<EditedLineMode>();
			var softInputType_converter_id = Type2Int.Default.RegisterType<Input.SoftInputType>();

			var result = new Func<object, object, object>[ Type2Int.Default.LastFreeId ];
			result[ bool_converter_id ] = ConvertObject<bool>;
			result[ float_converter_id ] = ConvertObject<float>;
			result[ string_converter_id ] = ConvertObject<string>;
			result[ int_converter_id ] = ConvertObject<int>;
			result[ color_converter_id ] = ConvertObject<Color>;
			result[ colorF_converter_id ] = ConvertObject<ColorF>;
			result[ size_converter_id ] = ConvertObject<Size>;
			result[ rect_converter_id ] = ConvertObject<Rectangle>;
			result[ rectF_converter_id ] = ConvertObject<RectangleF>;
			result[ vector2D_converter_id ] = ConvertObject<Vector2D>;
			result[ haling_converter_id ] = ConvertObject<HAlignment>;
			result[ valign_converter_id ] = ConvertObject<VAlignment>;
			result[ stretchMode_converter_id ] = ConvertObject<StretchMode>;
			result[ stretchDirection_converter_id ] = ConvertObject<StretchDirection>;
			result[ blurMode_converter_id ] = ConvertObject<Graphics.BlurMode>;
			result[ blendState_converter_id ] = ConvertObject<Graphics.States.BlendDescription>;
			result[ stencilState_converter_id ] = ConvertObject<Graphics.States.StencilDescription>;
			result[ sampler_converter_id ] = ConvertObject<Graphics.States.SamplerDescription>;
			result[ editLineMode_converter_id ] = ConvertObject<EditedLineMode>;
			result[ softInputType_converter_id ] = ConvertObject<Input.SoftInputType>;
			return result;
		}

		/// <summary>
		/// When a type id has no entry, defaultValue is returned as it is and value is never
		/// examined.
		/// </summary>
		public static object ConvertObject(PropertyType propertyType, object value, object defaultValue)
		{
			var getter = ObjectConvertersArray[ propertyType.TypeId ];
			return getter != null ? getter(value, defaultValue) : defaultValue;
		}

		/// <summary>
		/// defaultValue must be a boxed T. For a value type T, a null defaultValue throws
		/// NullReferenceException at the unbox, and a box of another type throws
		/// InvalidCastException. The converted result is boxed again on return.
		/// </summary>
		public static object ConvertObject<T>(object value, object defaultValue)
		{
			return Convert<T>(value, (T)defaultValue);
		}

		#endregion
	}
}
