/*
 * Holds the plain data for one light: world position and height, normal and specular/AO textures,
 * and ambient, diffuse and specular colors with their strengths and spot values. ModelEffectBinder
 * copies these fields into a Light effect and joins WorldPosition and WorldHeight into a 3D
 * position.
 */
using Evtero.Graphics;

namespace Evtero.Models
{
    public class LightModel : AbstractModel
    {
        public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.LightModelTypeInt;

        public Vector2D WorldPosition;
        public float WorldHeight;
        public bool Reflect;

        public Texture2D Normal;
        public Texture2D SpecularAo;

        public Color AmbientColor;
        public float AmbientStrength;

        public Color DiffuseColor;
        public float DiffuseStrength;
        public float DiffuseSpot;

        public Color SpecularColor;
        public float SpecularStrength;
        public float SpecularSpot;

        /// <summary>
        /// The defaults are black ambient, white diffuse and specular, all strengths and spots at
        /// 1, and reflection on.
        /// </summary>
        public LightModel()
        {
            this.Reflect = true;
            this.AmbientStrength = 1;
            this.DiffuseStrength = 1;
            this.SpecularStrength = 1;
            this.AmbientColor = Color.Black;
            this.DiffuseColor = Color.White;
            this.SpecularColor = Color.White;
            this.DiffuseSpot = 1;
            this.SpecularSpot = 1;
        }
    }
}
