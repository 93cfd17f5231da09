/*
 * Turns a flat list of scene node resources into live scene objects, wires each node to its
 * children, and returns the list together with its root. A static table, indexed by each
 * resource's node type id, picks the factory method that creates the right SceneObject subclass.
 * Every factory hands the new object to CopyFields, which sets its properties and attaches its
 * children. BuildNodes walks the resources in order and publishes each object's slot in a shared
 * NodeArray. Children are found by counting back from the current slot, so every child must
 * already be built before its parent, and the root comes last.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Scene.Builders.V3;
using Evtero.Scene.V2.Layout;
using Evtero.Scene.V2.Widgets;
using Evtero.Utils;
#pragma warning disable 612
using Evtero.Scene.V3.Widgets;
#pragma warning restore 612
using Evtero.Resource.Scene.V3;
using OpenTK;

namespace Evtero.Scene.V2.Builders.V3
{
    #region NodeBuilder
    /// <summary>
    /// Creates SceneObjects from scene resources using a per-type factory table and per-type
    /// property setters. One instance keeps the reflect info of its latest BuildNodes call, so each
    /// call replaces the previous one's.
    /// </summary>
    public sealed class NodeBuilder
    {
        /// <summary>
        /// Built once per process and shared by all instances; the index into this array is the
        /// node type id read from NodeResource.NodeType.Type.
        /// </summary>
        static readonly Func<NodeBuilder, ContainerResource, NodeArray, SceneObject>[] NodeBuildFunctions = CreateNodeBuildFunctions();

        /// <summary>
        /// Passed to the constructor of every scene object this builder creates; objects that load
        /// assets also receive the content manager below.
        /// </summary>
        private readonly Game _game;
        private readonly IContentManager _contentManager;

        /// <summary>
        /// Assigned at the start of BuildNodes and read by the static factories through their
        /// instance argument, because the factory delegates cannot reach instance fields directly.
        /// </summary>
        private NodeReflectInfo[] _reflectInfos;

        #region Constructor
        public NodeBuilder(Game game, IContentManager manager)
        {
            _game = game;
            _contentManager = manager;
        }
        #endregion

        #region Node Build Functions
        #region CreateNodeBuildFunctions()
        /// <summary>
        /// Fills a 60-slot table by node type id; many ids, such as 0, 4 and 15, get no entry and
        /// their slots stay null. Adding a node type means adding a factory and assigning it here
        /// at its id, which must be below 60.
        /// </summary>
        private static Func<NodeBuilder, ContainerResource, NodeArray, SceneObject>[] CreateNodeBuildFunctions()
        {
            var funcs = new Func<NodeBuilder, ContainerResource, NodeArray, SceneObject>[60];

            funcs[16] = BuildContainerNode;

            funcs[1] = BuildSoundNode;
            funcs[2] = BuildStreamingNode;

            funcs[12] = BuildMultilineBitmapTextNode;
            funcs[13] = BuildMultilineTtfTextNode;

            funcs[5] = BuildSpriteNode;
            funcs[6] = BuildTileNode;
            funcs[7] = BuildNinePatchNode;
            funcs[9] = BuildVideoSpriteNode;
            funcs[14] = BuildParticleNode;
            funcs[18] = BuildScreenAlignmentNode;

            funcs[8] = BuildTextureRendererNode;
            funcs[10] = BuildBitmapTextNode;
            funcs[11] = BuildTtfTextNode;

            funcs[28] = BuildRenderTargetNode;

            funcs[25] = BuildMaskTextureNode;
            funcs[43] = BuildMultiMaskTextureNode;

            funcs[33] = BuildButtonNode;
            funcs[34] = BuildCheckBoxNode;
            funcs[35] = BuildTtfTextEditNode;
            funcs[36] = BuildBitmapTextEditNode;
            funcs[38] = BuildProgressNode;

            funcs[30] = BuildGlowNode;
            funcs[29] = BuildBlurNode;
            funcs[51] = BuildGlow2Node;
            funcs[50] = BuildBlur2Node;

            funcs[3] = BuildTexturedMeshNode;

            funcs[41] = BuildLayeredBitmap2TextNode;
            funcs[42] = BuildLayeredBitmap3TextNode;

            funcs[44] = BuildLinearLayoutGroupNode;
            funcs[53] = BuildLayoutGroupNode;
            funcs[45] = BuildSpriteLayoutElementNode;
            funcs[46] = BuildTextLayoutElementNode;
            funcs[59] = BuildTextBlockLayoutElementNode;
            funcs[47] = BuildSizeLayoutElementNode;
            funcs[48] = BuildBoundsLayoutElementNode;
            funcs[49] = BuildProjectionBoundsNode;

            funcs[54] = BuildRasterizerNode;

            funcs[52] = BuildMeshNode;
            funcs[58] = BuildVertexColorModelNode;

            return funcs;
        }

        /// <summary>
        /// Declared with the base NodeResource instead of ContainerResource; the method group still
        /// fits the table's delegate type because a broader parameter type is allowed, and the body
        /// casts back before copying fields.
        /// </summary>
        private static SceneObject BuildVertexColorModelNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var nodeResource = (ContainerResource)resource;
            return CopyFields(instance._reflectInfos, nodeResource, new VertexColorModelSceneObject(instance._game), array);
        }

        /// <summary>
        /// Type id 16 yields a plain SceneObject, which carries only the copied properties and any
        /// children.
        /// </summary>
        private static SceneObject BuildContainerNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new SceneObject(instance._game), array);
        }

        private static SceneObject BuildRasterizerNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new RasterizerSceneObject(instance._game), array);
        }

        /// <summary>
        /// Mesh, textured mesh, text, sprite, mask, particle and video nodes also get the content
        /// manager, while effect, widget and layout element nodes get only the game.
        /// </summary>
        private static SceneObject BuildMeshNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new MeshSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildTexturedMeshNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TexturedMeshSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildGlowNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new GlowSceneObject(instance._game), array);
        }

        private static SceneObject BuildBlurNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new BlurSceneObject(instance._game), array);
        }

        private static SceneObject BuildGlow2Node(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new Glow2SceneObject(instance._game), array);
        }

        private static SceneObject BuildBlur2Node(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new Blur2SceneObject(instance._game), array);
        }

        private static SceneObject BuildTtfTextEditNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TtfTextEdit(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildBitmapTextEditNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new BitmapTextEdit(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildCheckBoxNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new CheckBox(instance._game), array);
        }

        private static SceneObject BuildButtonNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new Button(instance._game), array);
        }

        private static SceneObject BuildProgressNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new ProgressBar(instance._game), array);
        }

        private static SceneObject BuildMaskTextureNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new MaskTextureSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildMultiMaskTextureNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new MultiMaskTextureSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildRenderTargetNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new RenderTargetSceneObject(instance._game), array);
        }

        private static SceneObject BuildScreenAlignmentNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new ScreenSceneObject(instance._game), array);
        }

        private static SceneObject BuildParticleNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new ParticleSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildVideoSpriteNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new VideoSpriteSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildBitmapTextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new BitmapTextSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildLayeredBitmap2TextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new LayeredBitmap2TextSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildLayeredBitmap3TextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new LayeredBitmap3TextSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildTtfTextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TtfTextSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildTextureRendererNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TextureRendererSceneObject(instance._game), array);
        }

        private static SceneObject BuildNinePatchNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new NinePatchSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildTileNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TileSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildSpriteNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new SpriteSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildMultilineBitmapTextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new MultilineBitmapTextSceneObject(instance._game, instance._contentManager), array);
        }

        private static SceneObject BuildMultilineTtfTextNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new MultilineTtfTextSceneObject(instance._game, instance._contentManager), array);
        }

        /// <summary>
        /// Streaming and sound nodes are created with ComponentLifeMode.Auto, unlike the other node
        /// types, whose constructors take no life mode.
        /// </summary>
        private static SceneObject BuildStreamingNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new StreamingSceneObject(instance._game, instance._contentManager, ComponentLifeMode.Auto), array);
        }

        private static SceneObject BuildSoundNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new SoundSceneObject(instance._game, instance._contentManager, ComponentLifeMode.Auto), array);
        }

        /// <summary>
        /// Passes entries 2 and 1 of the default segment strategy collection to the linear layout
        /// group's constructor, in that order.
        /// </summary>
        private static SceneObject BuildLinearLayoutGroupNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource,
                new LinearLayoutGroupSceneObject(instance._game,
                    Layouts.Segments.StrategyCollection.DefaultStrategyCollection[2],
                    Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1]), array);
        }

        /// <summary>
        /// Passes entry 0 of the default element strategy collection, which is a different
        /// collection from the one the linear layout group uses.
        /// </summary>
        private static SceneObject BuildLayoutGroupNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource,
                new LayoutGroupSceneObject(instance._game,
                    Layouts.Elements.StrategyCollection.DefaultStrategyCollection[0]), array);
        }

        private static SceneObject BuildSpriteLayoutElementNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new SpriteLayoutElementSceneObject(instance._game), array);
        }

        private static SceneObject BuildTextLayoutElementNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TextLayoutElementSceneObject(instance._game), array);
        }

        private static SceneObject BuildTextBlockLayoutElementNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new TextBlockLayoutElementSceneObject(instance._game), array);
        }

        private static SceneObject BuildSizeLayoutElementNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new SizeLayoutElementSceneObject(instance._game), array);
        }

        private static SceneObject BuildBoundsLayoutElementNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new BoundsLayoutElementSceneObject(instance._game), array);
        }

        private static SceneObject BuildProjectionBoundsNode(NodeBuilder instance, ContainerResource resource, NodeArray array)
        {
            return CopyFields(instance._reflectInfos, resource, new ProjectionBoundsSceneObject(instance._game), array);
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds one SceneObject per entry of nodeIndices, in order, and returns them all plus the
        /// last one as root. nodeIndices maps each build slot to a position in nodeResources, so
        /// the resource array can hold entries in any order while the build order follows the
        /// indices. With null or empty nodeResources nothing is built and the result keeps its
        /// empty Nodes array and null Root.
        /// </summary>
        public NodeBuilderResult BuildNodes(NodeReflectInfo[] reflectInfos, UnsafeIntArray nodeIndices, NodeResource[] nodeResources)
        {
            // Must be stored before any factory runs, since CopyFields reads the property holders
            // from this field.
            _reflectInfos = reflectInfos;

            var result = new NodeBuilderResult();

            if (nodeResources != null && nodeResources.Length > 0)
            {
                // Sized by the number of indices rather than by the number of resources, so only
                // the nodes listed in nodeIndices are built.
                var nodeArray = new NodeArray {Nodes = new SceneObject[nodeIndices.Length]};

                for (var i = 0; i < nodeIndices.Length; i++)
                {
                    // Each listed resource is cast to ContainerResource, the shape the factories
                    // and CopyFields expect, because they read its properties and children from
                    // that type.
                    var nodeResource = (ContainerResource) nodeResources[nodeIndices[i]];

                    // Set before the factory is invoked, because CopyFields resolves child offsets
                    // relative to this slot.
                    nodeArray.CurrentIndex = i;
                    // Stored only after the factory returns, so during CopyFields this node's own
                    // slot is still empty while every earlier slot already holds its object.
                    nodeArray.Nodes[i] = NodeBuildFunctions[nodeResource.NodeType.Type].Invoke(this, nodeResource, nodeArray);
                }

                result.Nodes = nodeArray.Nodes;
                // The last built node is taken as the root, which matches the children-first
                // order: the root can refer back to every other node.
                result.Root = nodeArray.Nodes[nodeArray.Nodes.Length - 1];
            }

            return result;
        }

        #region CopyFields()
        /// <summary>
        /// Applies the resource's stored property values to the freshly created node, then attaches
        /// its children, and returns the same node. Properties are set before children are added,
        /// so any child logic runs against a parent whose properties are already set.
        /// </summary>
        private static SceneObject CopyFields(NodeReflectInfo[] reflectInfos, ContainerResource nodeResource,
            SceneObject node, NodeArray array)
        {
            var nodeTypeResource = nodeResource.NodeType;
            // Property holders are looked up by the same node type id as the factory, so the
            // holder array and the factory for an id must describe the same object type.
            var propertyHolders = reflectInfos[nodeTypeResource.Type].PropertyHolder;

            var indices = nodeResource.PropertiesIndices;
            var values = nodeResource.PropertiesValue;
            //Applies the property value of the node.
            for (var i = 0; i < values.Length; i++)
            {
                // PropertiesIndices and PropertiesValue are parallel arrays: value i goes to the
                // holder at slot indices[i]. For example, indices {3, 0} with values {a, b} set
                // holder 3 to a and holder 0 to b. The loop runs over values.Length, so indices
                // needs at least as many entries.
                var holder = propertyHolders[indices[i]];
                
                // A null holder means that property has nothing to set on this type, and its value
                // is passed over without error.
                if (holder != null)
                {
                    holder.SetObject(node, values[i]);
                }
            }

            //Add the child.
            var childrenIndices = nodeResource.Children;
            // Child entries are backward offsets from the current slot, not absolute positions.
            // For a node built at slot 5 with Children {1, 3}, nodes 4 and 2 are added as its
            // children, in that order. Each offset must be at least 1 and at most CurrentIndex to
            // land on an already built node.
            for (var i = 0; i < childrenIndices.Length; i++)
            {
                node.AddChild(array.Nodes[array.CurrentIndex - childrenIndices[i]]);
            }
            return node;
        }
        #endregion
    }
    #endregion
}

namespace Evtero.Scene.V2.Builders.V3
{
    /// <summary>
    /// The scene objects built so far, and the slot now being built.
    /// </summary>
    public class NodeArray
    {
        /// <summary>
        /// Holds one slot per build index; slots at or after CurrentIndex are still empty while a
        /// node is being built.
        /// </summary>
        public SceneObject[] Nodes;
        /// <summary>
        /// The slot of the node being built, which CopyFields uses as the base for the backward
        /// child offsets.
        /// </summary>
        public int CurrentIndex;
    }

    /// <summary>
    /// Scene objects built for a scene, children before parents, and the root, which is built last.
    /// </summary>
    public class NodeBuilderResult
    {
        /// <summary>
        /// Starts as the shared empty array, so callers get an empty array rather than null when
        /// nothing was built.
        /// </summary>
        public SceneObject[] Nodes = Evtero.Utils.EmptyArray<SceneObject>.Instance;
        /// <summary>
        /// Stays null when no resources were given; otherwise it is the last entry of Nodes.
        /// </summary>
        public SceneObject Root;
    }
}
