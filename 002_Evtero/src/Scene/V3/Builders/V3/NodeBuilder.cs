/*
 * Turns a flat list of node resources into a tree of scene nodes. BuildNodes walks nodeIndices in
 * order, looks up each resource's type id in a static table of build delegates, and stores each
 * new node in a shared NodeArray. The NodeArray's CurrentIndex tells container builders which
 * earlier slots hold their children. Each builder creates the concrete node from the Game and
 * content manager, attaches already-built children where the type has them, and then copies
 * reflected property values onto it. The reflection table passed to BuildNodes is kept on the
 * instance for the length of the call, because the static builders read it through that instance.
 * Children must be built before their parents, and the last node built becomes the root.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;
using Evtero.Models;
using Evtero.Resource.Scene.V3;
using Evtero.Scene.Builders.V3;
using Evtero.Scene.V3.Layout;
using Evtero.Scene.V3.Layout;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;

namespace Evtero.Scene.V3.Builders.V3
{
    /// <summary>
    /// Holds the Game and content manager that every node constructor receives. The builder can be
    /// reused: each BuildNodes call replaces the reflection table and starts a fresh NodeArray.
    /// </summary>
    public sealed class NodeBuilder
    {
        private readonly Game _game;
        private readonly IContentManager _contentManager;
        /// <summary>
        /// Reflection table for the current BuildNodes call, indexed by node type id. It is null
        /// until the first call, so the build functions only work while BuildNodes is driving them.
        /// </summary>
        private NodeReflectInfo[] _reflectInfos;

        /// <summary>
        /// Only stores the dependencies; nothing is built until BuildNodes is called.
        /// </summary>
        public NodeBuilder(Game game, IContentManager manager)
        {
            _game = game;
            _contentManager = manager;
        }

        /// <summary>
        /// Dispatch table indexed by NodeResource.NodeType.Type. It is built once, when the class
        /// is first used, and shared by all instances. Each delegate takes the builder explicitly,
        /// so the functions can stay static and still reach _game, _contentManager and
        /// _reflectInfos.
        /// </summary>
        private static readonly Func<NodeBuilder, NodeResource, NodeArray, AbstractNode>[] NodeBuildFunctions = CreateNodeBuildFunctions();

        /// <summary>
        /// Fills a 60-slot table by id rather than in order. Ids 15, 19, 21, 22, 26, 27 and 40 stay
        /// null, so invoking one of them throws NullReferenceException. Any id of 60 or above
        /// throws IndexOutOfRangeException. A new node type needs a free slot below 60 and a
        /// matching entry at the same index of the reflection table passed to BuildNodes.
        /// </summary>
        private static Func<NodeBuilder, NodeResource, NodeArray, AbstractNode>[] CreateNodeBuildFunctions()
        {
            var functions = new Func<NodeBuilder, NodeResource, NodeArray, AbstractNode>[60];
            functions[0] = BuildAbstractNode;
            functions[1] = BuildSoundNode;
            functions[2] = BuildStreamingNode;
            functions[12] = BuildMultilineBitmapTextNode;
            functions[13] = BuildMultilineTtfTextNode;
            functions[5] = BuildSpriteNode;
            functions[6] = BuildTileNode;
            functions[7] = BuildNinePatchNode;
            functions[9] = BuildVideoSpriteNode;
            functions[14] = BuildParticleNode;
            functions[18] = BuildScreenAlignmentNode;
            functions[16] = BuildContainerNode;
            functions[23] = BuildRenderStateNode;
            functions[17] = BuildControlNode;
            functions[8] = BuildTextureRendererNode;
            functions[10] = BuildBitmapTextNode;
            functions[11] = BuildTtfTextNode;
            functions[28] = BuildRenderTargetNode;
            functions[25] = BuildMaskTextureNode;
            functions[24] = BuildColorCorrectionNode;
            functions[31] = BuildWidgetNode;
            functions[33] = BuildButtonNode;
            functions[34] = BuildCheckBoxNode;
            functions[35] = BuildTtfTextEditNode;
            functions[36] = BuildBitmapTextEditNode;
            functions[3] = BuildTexturedMeshNode;
            functions[4] = BuildSkinnerNode;
            functions[37] = BuildBoneNode;
            functions[38] = BuildProgressNode;
            // Ids 29 and 50 both map to BuildBlurNode, and ids 30 and 51 both map to
            // BuildGlowNode. Two ids therefore give the same node class, but CopyFields still
            // looks up property holders by each resource's own id.
            functions[30] = BuildGlowNode;
            functions[29] = BuildBlurNode;
            functions[51] = BuildGlowNode;
            functions[50] = BuildBlurNode;
            functions[20] = BuildSoundModelNode;
            functions[32] = BuildTextureNode;
            functions[39] = BuildLightContentNode;
            functions[41] = BuildLayeredBitmap2TextNode;
            functions[42] = BuildLayeredBitmap3TextNode;
            functions[44] = BuildLinearLayoutGroupNode;
            functions[53] = BuildLayoutGroupNode;
            functions[45] = BuildSpriteLayoutElementNode;
            functions[46] = BuildTextLayoutElementNode;
            functions[59] = BuildTextBlockLayoutElementNode;
            functions[47] = BuildSizeLayoutElementNode;
            functions[48] = BuildBoundsLayoutElementNode;
            functions[49] = BuildProjectionBoundsNode;
            functions[52] = BuildMeshNode;
            functions[54] = BuildRasterizerNode;
            functions[55] = BuildSpriteScollBarNode;
            functions[56] = BuildNinePatchScollBarNode;
            functions[57] = BuildTileScollBarNode;
            functions[43] = BuildMultiMaskTextureNode;
            functions[58] = BuildVertexColorModelNode;
            return functions;
        }

        /// <summary>
        /// Container-shaped builders cast the resource to ContainerResource, which throws
        /// InvalidCastException for a plain NodeResource. They pass Children.Length to the
        /// constructor and call the four-argument CopyFields, which attaches children before
        /// setting properties. That overload takes a ContainerNode, so each node built this way
        /// must be one.
        /// </summary>
        private static AbstractNode BuildVertexColorModelNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new VertexColorModelNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Same container pattern, with the content manager also passed to the constructor.
        /// </summary>
        private static AbstractNode BuildMultiMaskTextureNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new MultiMaskTextureNode(instance._game, instance._contentManager, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Glow and blur builders ignore the NodeArray and attach no children; only the reflected
        /// properties are applied.
        /// </summary>
        private static AbstractNode BuildGlowNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new GlowNode(instance._game);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// All three scroll bar builders start from the first entry of
        /// BarStrategyCollection.DefaultStrategyCollection and Direction.Vertical. The resource's
        /// stored property values are applied after construction.
        /// </summary>
        private static AbstractNode BuildSpriteScollBarNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new SpriteScrollBarNode(instance._game, BarStrategyCollection.DefaultStrategyCollection[0], Direction.Vertical, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildNinePatchScollBarNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new NinePatchScrollBarNode(instance._game, BarStrategyCollection.DefaultStrategyCollection[0], Direction.Vertical, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTileScollBarNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TileScrollBarNode(instance._game, BarStrategyCollection.DefaultStrategyCollection[0], Direction.Vertical, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Container pattern: the child count goes to the constructor, then children are attached
        /// from earlier slots.
        /// </summary>
        private static AbstractNode BuildRasterizerNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new RasterizerNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildBlurNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new BlurNode(instance._game);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Leaf builder: the NodeArray is not read and the resource is not cast.
        /// </summary>
        private static AbstractNode BuildMeshNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new MeshNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTexturedMeshNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TexturedMeshNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// The skinner's Children are not attached as child nodes. CopySkinnerFields reads only
        /// their transform models for use as bones, and the constructor gets no child count.
        /// </summary>
        private static AbstractNode BuildSkinnerNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new SkinnerNode(instance._game, instance._contentManager);
            return CopySkinnerFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Uses CopyBoneFields, which is typed to BoneNode; it attaches children and then sets
        /// properties in the same order as the container overload.
        /// </summary>
        private static AbstractNode BuildBoneNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new BoneNode(instance._game, containerResource.Children.Length);
            return CopyBoneFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Editable text nodes follow the container pattern and also receive the content manager.
        /// </summary>
        private static AbstractNode BuildTtfTextEditNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new TtfTextEditNode(instance._game, instance._contentManager, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildBitmapTextEditNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new BitmapTextEditNode(instance._game, instance._contentManager, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Widget-style nodes (check box, button, progress bar and the others below) follow the
        /// same cast, construct, attach and copy sequence.
        /// </summary>
        private static AbstractNode BuildCheckBoxNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new CheckBoxNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildButtonNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ButtonNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildProgressNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ProgressBarNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// The mask texture node is a container that also receives the content manager.
        /// </summary>
        private static AbstractNode BuildMaskTextureNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new MaskTextureNode(instance._game, instance._contentManager, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildLightContentNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new LightContentNode(instance._game, instance._contentManager, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildColorCorrectionNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ColorCorrectionNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildWidgetNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new WidgetNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildRenderTargetNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new RenderTargetNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// The resource type RenderState builds a RenderStatesNode.
        /// </summary>
        private static AbstractNode BuildRenderStateNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new RenderStatesNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildControlNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ControlNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// The plain container pattern that the other container builders repeat with different node
        /// classes.
        /// </summary>
        private static AbstractNode BuildContainerNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ContainerNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildScreenAlignmentNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ScreenAlignmentNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Particle, video, text, texture, nine-patch, tile and sprite builders below are leaves:
        /// they take the content manager but never read the NodeArray.
        /// </summary>
        private static AbstractNode BuildParticleNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new ParticleNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildVideoSpriteNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new VideoSpriteNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildBitmapTextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new BitmapTextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildLayeredBitmap2TextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new LayeredBitmap2TextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildLayeredBitmap3TextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new LayeredBitmap3TextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTtfTextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TtfTextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTextureRendererNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TextureRendererNode(instance._game);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTextureNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TextureNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildNinePatchNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new NinePatchNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildTileNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new TileNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildSpriteNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new SpriteNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildMultilineBitmapTextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new MultilineBitmapTextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildMultilineTtfTextNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new MultilineTtfTextNode(instance._game, instance._contentManager);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Streaming and sound nodes are created with ComponentLifeMode.Auto; this mode is fixed
        /// here and not taken from the resource.
        /// </summary>
        private static AbstractNode BuildStreamingNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new StreamingNode(instance._game, instance._contentManager, ComponentLifeMode.Auto);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        private static AbstractNode BuildSoundNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new SoundNode(instance._game, instance._contentManager, ComponentLifeMode.Auto);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Treated as a leaf: the resource is not cast, the NodeArray is ignored, and no children
        /// are attached.
        /// </summary>
        private static AbstractNode BuildSoundModelNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new SoundModelNode(instance._game, 0);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Type id 0 yields a bare AbstractNode that carries only its reflected properties.
        /// </summary>
        private static AbstractNode BuildAbstractNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var node = new AbstractNode(instance._game);
            return CopyFields(instance._reflectInfos, resource, node);
        }

        /// <summary>
        /// Takes entries 2 and 1 of the segment strategy collection, in that order. The name is
        /// qualified by namespace because Layouts.Elements also defines a StrategyCollection and
        /// both namespaces are imported.
        /// </summary>
        private static AbstractNode BuildLinearLayoutGroupNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new LinearLayoutGroupNode(instance._game, Layouts.Segments.StrategyCollection.DefaultStrategyCollection[2], Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1], containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Takes entry 0 of the element strategy collection, again qualified to avoid the clash
        /// with Layouts.Segments.
        /// </summary>
        private static AbstractNode BuildLayoutGroupNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new LayoutGroupNode(instance._game, Layouts.Elements.StrategyCollection.DefaultStrategyCollection[0], containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// Layout element nodes (sprite, text, text block, size, bounds) are containers built with
        /// the shared pattern.
        /// </summary>
        private static AbstractNode BuildSpriteLayoutElementNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new SpriteLayoutElementNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildTextLayoutElementNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new TextLayoutElementNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildTextBlockLayoutElementNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new TextBlockLayoutElementNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildSizeLayoutElementNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new SizeLayoutElementNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        private static AbstractNode BuildBoundsLayoutElementNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new BoundsLayoutElementNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        /// <summary>
        /// The projection bounds node is also a container with children taken from earlier slots.
        /// </summary>
        private static AbstractNode BuildProjectionBoundsNode(NodeBuilder instance, NodeResource resource, NodeArray array)
        {
            var containerResource = (ContainerResource)resource;
            var node = new ProjectionBoundsNode(instance._game, containerResource.Children.Length);
            return CopyFields(instance._reflectInfos, containerResource, node, array);
        }

        #region NodeBuilder
        /// <summary>
        /// nodeIndices lists positions into nodeResources in build order. A position may appear
        /// twice, which builds two separate nodes from one resource. Example: nodeIndices {2, 0,
        /// 1}, where resource 1 is a container with Children {2, 1}. Step 0 builds resource 2, step
        /// 1 builds resource 0, and step 2 builds resource 1 and attaches Nodes[0] then Nodes[1];
        /// Root is Nodes[2]. If nodeResources is null or empty, nodeIndices is not read and the
        /// result is returned without Nodes or Root set.
        /// </summary>
        public NodeBuilderResult BuildNodes(NodeReflectInfo[] reflectInfos, UnsafeIntArray nodeIndices, NodeResource[] nodeResources)
        {
            // Must be stored before any builder runs, because every static build function reads
            // the table through this instance.
            _reflectInfos = reflectInfos;
            var result = new NodeBuilderResult();
            if (nodeResources != null && nodeResources.Length > 0)
            {
                // The array has one slot per entry in nodeIndices, not per resource, so the node
                // count follows the build order list.
                var nodeArray = new NodeArray { Nodes = new AbstractNode[nodeIndices.Length] };
                for (int i = 0; i < nodeIndices.Length; ++i)
                {
                    var nodeResource = nodeResources[nodeIndices[i]];
                    // CurrentIndex must be set before the call, because container builders
                    // subtract their child offsets from it. The slot itself stays empty until the
                    // builder returns.
                    nodeArray.CurrentIndex = i;
                    // Dispatches on the type id. Passing this gives the static function access to
                    // _game, _contentManager and _reflectInfos.
                    nodeArray.Nodes[i] = NodeBuildFunctions[nodeResource.NodeType.Type](this, nodeResource, nodeArray);
                }
                result.Nodes = nodeArray.Nodes;
                // The last node built is taken as the root. When resources exist, nodeIndices must
                // therefore be non-empty; otherwise index -1 is read and the call throws.
                result.Root = nodeArray.Nodes[nodeArray.Nodes.Length - 1];
            }
            return result;
        }

        /// <summary>
        /// Applies stored values by position: PropertiesValue[i] goes to the property at slot
        /// PropertiesIndices[i] in the holder for the node's type id. Example: indices {3, 7} with
        /// values {a, b} set holder[3] to a and holder[7] to b. The loop runs over
        /// PropertiesValue.Length, so PropertiesIndices must be at least that long.
        /// </summary>
        private static AbstractNode CopyFields(NodeReflectInfo[] reflectInfos, NodeResource nodeResource, AbstractNode node)
        {
            var nodeType = nodeResource.NodeType;
            var propertyHolder = reflectInfos[nodeType.Type].PropertyHolder;
            var propertiesIndices = nodeResource.PropertiesIndices;
            var propertiesValue = nodeResource.PropertiesValue;
            for (int i = 0; i < propertiesValue.Length; i++)
            {
                var property = propertyHolder[propertiesIndices[i]];
                // Holder slots can be null; values aimed at such a slot are skipped instead of
                // failing.
                if (property != null)
                    property.SetObject(node, propertiesValue[i]);
            }
            return node;
        }

        /// <summary>
        /// Each Children entry is a backward offset from the parent's own slot. Example: a parent
        /// at slot 5 with Children {1, 3} adds Nodes[4] and then Nodes[2]. An offset of 0 points at
        /// the parent's slot, which is still empty during the build. An offset larger than
        /// CurrentIndex gives a negative index and throws.
        /// </summary>
        private static AbstractNode CopyFields(NodeReflectInfo[] reflectInfos, ContainerResource nodeResource, ContainerNode node, NodeArray array)
        {
            var childrenIndices = nodeResource.Children;
            for (int i = 0; i < childrenIndices.Length; ++i)
            {
                // Children are added in the order the resource lists them.
                node.AddChild(array.Nodes[array.CurrentIndex - childrenIndices[i]]);
            }
            // Properties are set only after every child is attached, so the container's setters
            // run with its full child list in place.
            CopyFields(reflectInfos, (NodeResource)nodeResource, node);
            return node;
        }

        /// <summary>
        /// Same attach-then-copy order as the container overload, but typed to BoneNode.
        /// </summary>
        private static AbstractNode CopyBoneFields(NodeReflectInfo[] reflectInfos, ContainerResource nodeResource, BoneNode node, NodeArray array)
        {
            var childrenIndices = nodeResource.Children;
            for (int i = 0; i < childrenIndices.Length; ++i)
            {
                node.AddChild(array.Nodes[array.CurrentIndex - childrenIndices[i]]);
            }
            CopyFields(reflectInfos, (NodeResource)nodeResource, node);
            return node;
        }

        /// <summary>
        /// Each child offset supplies only a TransformModel: bone i of the renderer is the node at
        /// offset Children[i], so the Children order fixes bone indices. None of these nodes is
        /// added as a child of the skinner.
        /// </summary>
        private static AbstractNode CopySkinnerFields(NodeReflectInfo[] reflectInfos, ContainerResource nodeResource, SkinnerNode node, NodeArray array)
        {
            var childrenIndices = nodeResource.Children;
            var boneTransformModels = new TransformModel[childrenIndices.Length];
            for (var i = 0; i < childrenIndices.Length; ++i)
            {
                boneTransformModels[i] = array.Nodes[array.CurrentIndex - childrenIndices[i]].TransformModel;
            }
            // The bone models are assigned before the properties are copied, so property setters
            // on the skinner run with the bones already set.
            node.SkinnedMeshRenderer.BoneModels = boneTransformModels;
            CopyFields(reflectInfos, (NodeResource)nodeResource, node);
            return node;
        }
        #endregion
    }
}
