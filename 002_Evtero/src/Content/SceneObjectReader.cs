/*
 * Builds a V2 scene object without reading the content stream. It loads the scene resource of the
 * same name through the content manager, then builds the named object with a scene builder. That
 * builder's manager resolves names against the scene file's directory first and falls back to the
 * bare name.
 */
using Evtero.Media;
using Evtero.Resource.Scene.V2;
using Evtero.Scene.V2;
using Evtero.Scene.V2.Builders.V2;

namespace Evtero.Content
{
    public class SceneObjectReader : IContentTypeReader<SceneObject>
    {
        /// <summary>
        /// This name is used when the resource info is not a SceneResourceInfo. It is a public
        /// static field, so changing it affects every later load.
        /// </summary>
        public static string DefaultSceneObjectName = "root";

        public SceneObjectReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public SceneObject ReadType(TypeReaderContext context, object instance)
        {
            SceneObject root = null;
            // The same name is requested as a SceneResource, which the default reader manager maps
            // to SceneResourceReader.
            SceneResource resource = context.Support.ContentManager.Load<SceneResource>(context.ResourceInfo.Name);
            
            if (resource != null)
            {
                string sceneObjName = DefaultSceneObjectName;
                SceneResourceInfo scInfo = context.ResourceInfo as SceneResourceInfo;
                if (scInfo != null)
                    sceneObjName = scInfo.SceneObjectName;

                // This uses System.IO.Path, so a resource named levels/one.scene gives the wrapper
                // the base directory levels.
                string dirName = System.IO.Path.GetDirectoryName(context.ResourceInfo.Name);
                ContentManagerWraper manager = new ContentManagerWraper(context.Support.ContentManager, dirName);

                SceneBuilder builder = new SceneBuilder(context.Support.Game, manager);
                root = builder.BuildSceneObject<SceneObject>(sceneObjName, resource);
                context.ResourceInfo.DisableCaching();
            }
            return root;
        }

    }
}
