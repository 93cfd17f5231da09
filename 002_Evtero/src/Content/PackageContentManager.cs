/*
 * Loads content out of a package using a static table keyed by the requested type. Each function
 * reads a typed resource from the package by name and, for most types, turns it into runtime
 * objects with a reader's static BuildType or a scene builder. Types not in the table fall back to
 * the base class's ReadResource, and raw streams come straight from the package. The constructor
 * adds a reference to the package and disposal releases it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Evtero.BitmapFont;
using Evtero.Graphics;
using Evtero.Particles.Emotion;
using Evtero.Resource.Mesh;
using Evtero.Resource.Package;
using Evtero.Resource.Particles;
using Evtero.Resource.Scene.V2;
using Evtero.Resource.Scene.V3;
using Evtero.Resource.Sprite;
using Evtero.Scene.V2;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Builders.V3;
using Evtero.Text;
using Evtero.Utils;

namespace Evtero.Content
{
    public class PackageContentManager : AbstractContentManager
    {
        /// <summary>
        /// The table is static and shared by every instance, so each function receives the manager
        /// to reach its Package and Support. These functions call BuildType directly instead of the
        /// readers' ReadType, so texture names stored in package resources are used as stored,
        /// without directory rewriting.
        /// </summary>
        private static readonly Dictionary<Type, Func<ResourceInfo, PackageContentManager, object>> Funcs = CreateFuncs();

        public readonly Package Package;

        public PackageContentManager(Game game, Package package)
            : base(game)
        {
            Package = package;
            // This reference is paired with the Release in Dispose, so the package stays
            // referenced while this manager is undisposed.
            Package.AddReference();
        }

        private static Dictionary<Type, Func<ResourceInfo, PackageContentManager, object>> CreateFuncs()
        {
            return new Dictionary<Type, Func<ResourceInfo, PackageContentManager, object>>()
            {
                { typeof(SpriteFrameSheet), ReadSpriteSheet },
				{ typeof(BitmapGlyphMap), ReadGlyphMap },
                { typeof(AbstractGlyphMap), ReadGlyphMap },
                { typeof(AbstractNode), ReadSceneV3 },
                { typeof(ContainerNode), ReadSceneV3 },
                { typeof(SceneObject), ReadSceneV2 },
                { typeof(EmotionParticle), ReadParticles },
                { typeof(Mesh),ReadMesh },
                { typeof(TexturedMesh), ReadTexturedMesh },
                { typeof(SkinnedMesh), ReadSkinnedMesh },
                { typeof(TexturedSkinnedMesh), ReadTexturedSkinnedMesh },                
                { typeof(PolylineSheet), ReadPolylineSheet },
            };
        }

        private static object ReadPolylineSheet(ResourceInfo info, PackageContentManager manager)
        {
            return manager.Package.ReadResource<PolylineSheet>(info.Name);
        }

        private static object ReadMesh(ResourceInfo info, PackageContentManager manager)
        {
            return manager.Package.ReadResource<Mesh>(info.Name);
        }
        private static object ReadTexturedMesh(ResourceInfo info, PackageContentManager manager)
        {
            TexturedMeshResource resource = manager.Package.ReadResource<TexturedMeshResource>(info.Name);
            // Dependencies such as textures are loaded through Support.ContentManager. When this
            // manager sits in a HierarchicContentManager, that is the hierarchy node, not this
            // manager.
            return TexturedMeshReader.BuildType(resource, manager.Support.ContentManager);
        }
        private static object ReadSkinnedMesh(ResourceInfo info, PackageContentManager manager)
        {
            return manager.Package.ReadResource<SkinnedMesh>(info.Name);
        }
        private static object ReadTexturedSkinnedMesh(ResourceInfo info, PackageContentManager manager)
        {
            Resource.SkinnedMesh.TexturedSkinnedMeshResource resource = manager.Package.ReadResource<Resource.SkinnedMesh.TexturedSkinnedMeshResource>(info.Name);
            return TexturedSkinnedMeshReader.BuildType(resource, manager.Support.ContentManager);
        }
        private static object ReadSpriteSheet(ResourceInfo info, PackageContentManager manager)
        {
            SpriteResource resource = manager.Package.ReadResource<SpriteResource>(info.Name);
            return SpriteFrameSheetReader.BuildType(resource, manager.Support.ContentManager);
        }

        private static object ReadGlyphMap(ResourceInfo info, PackageContentManager manager)
        {
            BitmapFontResource resource = manager.Package.ReadResource<BitmapFontResource>(info.Name);
            return GlyphMapReader.BuildType(resource, manager.Support.ContentManager);
        }

        private static object ReadSceneV3(ResourceInfo info, PackageContentManager manager)
        {
            SceneV3Resource resource = manager.Package.ReadResource<SceneV3Resource>(info.Name);
            if (resource != null)
            {
                SceneBuilder builder = new SceneBuilder(manager.Game, manager.Support.ContentManager);
                // The resource info is marked with DisableCaching before the scene is built.
                // ReadSceneV2 and SceneObjectReader do the same for V2 scene objects.
                info.DisableCaching();
                return builder.BuildScene(resource);
            }

            return null;
        }

        private static object ReadSceneV2(ResourceInfo info, PackageContentManager manager)
        {
            // A V2 SceneObject is read here from a SceneV2Resource in the V3 resource namespace,
            // and is built with the V2 scene's V3 builder.
            Resource.Scene.V3.SceneV2Resource resource = manager.Package.ReadResource<Resource.Scene.V3.SceneV2Resource>(info.Name);
            if (resource != null)
            {
                Scene.V2.Builders.V3.SceneBuilder builder = new Scene.V2.Builders.V3.SceneBuilder(manager.Game, manager.Support.ContentManager);
                info.DisableCaching();
                return builder.BuildScene(resource);
            }

            return null;
        }

        private static object ReadParticles(ResourceInfo info, PackageContentManager manager)
        {
            ParticlesResource resource = manager.Package.ReadResource<ParticlesResource>(info.Name);
            return ParticlesReader.BuildType(resource, manager.Support.ContentManager);
        }

        protected override object ReadResource(ResourceInfo info)
        {
            Func<ResourceInfo, PackageContentManager, object> func;

            // Lookup is by the exact requested type. Only on a miss does the base class's reading
            // path run.
            if (Funcs.TryGetValue(info.Type, out func))
            {
                return func(info, this);
            }

            return base.ReadResource(info);
        }

        protected override Stream OpenResourceStream(string name)
        {
            // Raw streams are read from the package by the name exactly as given, with no path
            // combination.
            return Package.ReadResource<Stream>(name);
        }

        public override string GetDirectoryName(string path)
        {
            throw new NotImplementedException();
        }

        public override string GetFileName(string path)
        {
            throw new NotImplementedException();
        }

        public override string CombinePath(string path1, string path2)
        {
            throw new NotImplementedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This releases the reference taken in the constructor, and only on explicit
                // disposal.
                Package.Release();
            }
            base.Dispose(disposing);
        }

    }
}
