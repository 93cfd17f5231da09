/*
 * Turns a JSON dictionary of named scene entries into a SceneResource. ParseSceneResource picks a
 * builder for each entry by its 'type' string: effect, blend, stencil and texParams build effect
 * or render state descriptions. Any other type, or no type, makes a SceneObjectResource. Scene
 * objects recurse through their children, gpuStates and effect members, so the whole tree is built
 * from the top-level call. RegisterFunction can add or replace builders before parsing.
 */
using System;
using System.Collections.Generic;
using Evtero.Dev;
using Evtero.Json;
using Evtero.Graphics;

namespace Evtero.Resource.Scene.V2
{
    public class JsonSceneProvider
    {
        readonly Dictionary<string, Func<Dictionary<string, object>, object>> _funcDict;
        /// <summary>
        /// Maps the effect interface names used in JSON to interface types; Effect reads it.
        /// </summary>
        readonly Dictionary<string, Type> _interfaces;

        public JsonSceneProvider()
        {
            _interfaces = new Dictionary<string, Type>();
            _interfaces.Add("Brightness", typeof(IBrightness));
            _interfaces.Add("ColorModulation", typeof(IVertexColor));
            _interfaces.Add("Contrast", typeof(IContrast));
            _interfaces.Add("Hue", typeof(IHue));
            _interfaces.Add("Mask", typeof(IMask));
            _interfaces.Add("Saturation", typeof(ISaturation));
            _interfaces.Add("YUVConversion", typeof(IYuvConversion));
            _interfaces.Add("ColorOffset", typeof(IColorOffset));
            _funcDict = new Dictionary<string, Func<Dictionary<string, object>, object>>();
            _funcDict.Add("effect", Effect);
            _funcDict.Add("blend", BlendEffect);
            _funcDict.Add("stencil", StencilEffect);
            _funcDict.Add("texParams", TextureEffect);
        }

        /// <summary>
        /// Adds a builder or overwrites the one under the same name, built-in ones included.
        /// </summary>
        public void RegisterFunction(string name, Func<Dictionary<string, object>, object> func)
        {
            _funcDict[name] = func;
        }

        /// <summary>
        /// Returns null when the key is absent, holds no array, or holds an empty array. Otherwise
        /// each element is kept as a string or parsed as a nested scene resource, so the result
        /// keeps the JSON array's length and order.
        /// </summary>
        protected object[] BuildFunctions(Dictionary<string, object> dict, string name)
        {
            object raw;
            object[] result = null;
            dict.TryGetValue(name, out raw);
            var rawArray = raw as object[];
            if (rawArray != null)
            {
                if (rawArray.Length > 0)
                {
                    result = new object[rawArray.Length];
                    int index = 0;
                    for (int i = 0; i < rawArray.Length; i++)
                    {
                        object f = rawArray[i];
                        result[index++] = f is string ? f : ParseSceneResource(f as Dictionary<string, object>);
                    }
                }
            }
            return result;
        }

        protected SceneObjectResource DeserializeSceneObject(Dictionary<string, object> dict)
        {
            SceneObjectResource res = JsonDeserializer.Deserialize<SceneObjectResource>(dict);
            if (res != null)
            {
                object value;
                dict.TryGetValue("properties", out value);
                // Properties is set only when the value is a dictionary; any other JSON type
                // leaves it unset.
                if (value is Dictionary<string, object>)
                {
                    res.Properties = value as Dictionary<string, object>;
                }
                res.Children = BuildFunctions(dict, "children");
                res.GpuStates = BuildFunctions(dict, "gpuStates");
                dict.TryGetValue("effect", out value);
                if (value != null)
                {
                    // A string effect stays a string. A dictionary is parsed like any scene entry,
                    // so with type 'effect' it becomes an EffectsResource.
                    res.Effect = value is string ? value : ParseSceneResource(value as Dictionary<string, object>);
                }
            }
            return res;
        }

        protected object BlendEffect(Dictionary<string, object> dict)
        {
            return JsonDeserializer.Deserialize<BlendDescriptionResource>(dict);
        }

        protected object StencilEffect(Dictionary<string, object> dict)
        {
            return JsonDeserializer.Deserialize<StencilDescriptionResource>(dict);
        }

        protected object TextureEffect(Dictionary<string, object> dict)
        {
            return JsonDeserializer.Deserialize<SamplerDescriptionResource>(dict);
        }

        protected object Effect(Dictionary<string, object> dict)
        {
            object value = null;
            EffectsResource result = new EffectsResource();
            // Each 'interfaces' element becomes an EffectResource whose Type is looked up by
            // TypeName. An unknown name leaves Type null, but the entry is still added. Without an
            // 'interfaces' array the result has no effects.
            dict.TryGetValue("interfaces", out value);
            object[] objs = value as object[];
            if (objs != null)
            {
                for (int i = 0; i < objs.Length; i++)
                {
                    object obj = objs[i];
                    EffectResource effect = JsonDeserializer.Deserialize<EffectResource>(obj);
                    if (effect != null)
                    {
                        _interfaces.TryGetValue(effect.TypeName, out effect.Type);
                        result.Effects.Add(effect);
                    }
                }
            }
            return result;
        }

        protected object ParseSceneResource(Dictionary<string, object> dict)
        {
            Func<Dictionary<string, object>, object> func = null;
            object value;
            // The 'type' value is cast directly, so it must be a string.
            if (dict.TryGetValue("type", out value))
            {
                string type = (string) value;
                _funcDict.TryGetValue(type, out func);
            }
            // Example: {"type":"blend","enabled":false} yields a BlendDescriptionResource, while
            // {"type":"Node"} finds no builder and becomes a SceneObjectResource.
            return func != null ? func(dict) : DeserializeSceneObject(dict);
        }

        [System.Diagnostics.Conditional("DEBUG")]
        void Validate(Dictionary<string, object> dict)
        {
            if (dict.ContainsKey("template"))
            {
                throw new Exception("Fields 'type' and 'template' can't be both specified");
            }
        }

        public SceneResource GetSceneResource(Dictionary<string, object> dict)
        {
            SceneResource res = new SceneResource();

            foreach (string k in dict.Keys)
            {
                // Each top-level value is cast explicitly, so a non-dictionary value throws.
                // Entries that parse to null are left out.
                object resource = ParseSceneResource((Dictionary<string, object>) dict[k]);
                if (resource != null)
                {
                    res.Objects.Add(k, resource);
                }
            }
            return res;
        }
    }
}
