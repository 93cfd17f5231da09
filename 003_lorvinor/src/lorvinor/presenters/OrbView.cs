using System;
using Evtero.Scene.V3;
using Evtero.Content;
using sydenor.common.ui;

namespace lorvinor.presenters
{
	/// <summary>
	/// Orb view.
	/// </summary>
	public class OrbView : UIControl
	{
		/// <summary>
		/// Metadata describing the scene object used by this view.
		/// </summary>
		public static object __meta__;

		static OrbView()
		{
			// Inner metadata has one field whose value is an array of the scene asset path and 0;
			// the int and double field arrays are empty.
			object sceneMeta = new haxe.lang.DynamicObject(
				new int[] { 68505250 },
				new object[] { new Array<object>(new object[] { "Games/sceneOrb.object", 0 }) },
				new int[0],
				new double[0]);
			// Wraps the scene metadata as the single field of __meta__.
			__meta__ = new haxe.lang.DynamicObject(
				new int[] { 5541879 },
				new object[] { sceneMeta },
				new int[0],
				new double[0]);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="pf.presenters.OrbView"/> class.
		/// </summary>
		/// <param name="rootSceneObject">Root scene object.</param>
		/// <param name="contentManager">Content manager.</param>
		public OrbView(
			ContainerNode rootSceneObject,
			IHierarchicContentManager contentManager) : base(
				rootSceneObject,
				contentManager)
		{

		}

		/// <summary>
		/// Initializes the components.
		/// </summary>
		public override void initializeComponents()
		{
			// Only the shared control setup runs here.
			base.initializeComponents();
		}
	}
}
