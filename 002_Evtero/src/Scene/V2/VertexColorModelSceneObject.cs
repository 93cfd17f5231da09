/*
 * Carries its own VertexColorModel and injects it into the custom-model array handed down during
 * processing. The array is allocated once, sized by the default registrator's model count, and
 * reused. Each call copies in the incoming models and then overwrites the slot at
 * VertexColorModel.IntType. TextureFunction is exposed as an int property that is cast to and from
 * the enum.
 */
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Components;

namespace Evtero.Scene.V2
{
    public class VertexColorModelSceneObject : SceneObject
    {
        private readonly AbstractModel[] _customModels;

        public readonly VertexColorModel VertexColorModel;

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public VertexColorModelSceneObject(Game game)
            : base(game)
        {
            VertexColorModel = new VertexColorModel();
            _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<VertexColorModelSceneObject, int>("TextureFunction",
                                                          (o, v) => o.VertexColorModel.TextureFunction = (TextureFunction)v,
                                                          (o) => (int)o.VertexColorModel.TextureFunction, (int)TextureFunction.Combine);

            return SceneObject.RegisterProperties(map);
        }

        protected override AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
        {
            // The same array instance is returned on every call, so its contents are replaced the
            // next time this runs.
            _customModels.CopyFrom(customModels);

            _customModels[VertexColorModel.IntType] = VertexColorModel;

            return _customModels;
        }
    }
}
