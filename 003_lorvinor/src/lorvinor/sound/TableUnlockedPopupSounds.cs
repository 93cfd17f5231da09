/*
 * Gives a popup four sound effects and a play method for each. initializeComponents must run
 * first: it finds four containers by fixed ids under the control's scene object and takes the
 * first SoundPlayerNode from each into a field. Each play method then calls Play on the matching
 * node. A static constructor attaches metadata that names the sound scene asset.
 */
using System;
using System.Collections.Generic;
using Evtero.Content;
using Evtero.Scene.V3;
using sydenor.common.ui;
using haxe.ds;
using haxe.lang;

namespace lorvinor.sound {
	public class TableUnlockedPopupSounds : UIControl {
		public static object __meta__;
		
		public SoundPlayerNode _burn;
		
		public SoundPlayerNode _dataAppears;
		
		public SoundPlayerNode _popupShow;
		
		public SoundPlayerNode _popupHide;
		
		public TableUnlockedPopupSounds(ContainerNode rootSceneObject, IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) { }
		
		
		/// <summary>
		/// Each of the four blocks does the same steps. It finds a container by id, gathers its
		/// SoundPlayerNode descendants into a new list, and keeps element 0. Until this method
		/// runs, all four fields stay null.
		/// </summary>
		public override void initializeComponents() {
			List<SoundPlayerNode> _temp_0 = default(List<SoundPlayerNode>);
			ContainerNode _this = this._sceneObject.FindById<ContainerNode>("newTableBurnOpen");
			List<SoundPlayerNode> _g1 = null;
			List<SoundPlayerNode> _g = null;
			_g = new List<SoundPlayerNode>();
			_g1 = _g;
			_this.FindByType<SoundPlayerNode>(_g1);
			List<SoundPlayerNode> _t = default(List<SoundPlayerNode>);
			if (_g1 == null) {
				_t = new List<SoundPlayerNode>();
			}
			else {
				_t = _g1;
			}
			_temp_0 = _t;
			// Only the first node found is kept. If a container holds no SoundPlayerNode, indexing
			// the empty list throws ArgumentOutOfRangeException, and the fields after it are never
			// assigned.
			this._burn = _temp_0[0];
			List<SoundPlayerNode> _temp_1 = default(List<SoundPlayerNode>);
			ContainerNode _this_1 = this._sceneObject.FindById<ContainerNode>("newTableDataAppears");
			List<SoundPlayerNode> _g1_1 = null;
			List<SoundPlayerNode> _g_1 = null;
			_g_1 = new List<SoundPlayerNode>();
			_g1_1 = _g_1;
			_this_1.FindByType<SoundPlayerNode>(_g1_1);
			List<SoundPlayerNode> _t_1 = default(List<SoundPlayerNode>);
			if (_g1_1 == null) {
				_t_1 = new List<SoundPlayerNode>();
			}
			else {
				_t_1 = _g1_1;
			}
			_temp_1 = _t_1;
			this._dataAppears = _temp_1[0];
			List<SoundPlayerNode> _temp_2 = default(List<SoundPlayerNode>);
			ContainerNode _this_2 = this._sceneObject.FindById<ContainerNode>("newTableUnlockPopupAppears");
			List<SoundPlayerNode> _g1_2 = null;
			List<SoundPlayerNode> _g_2 = null;
			_g_2 = new List<SoundPlayerNode>();
			_g1_2 = _g_2;
			_this_2.FindByType<SoundPlayerNode>(_g1_2);
			List<SoundPlayerNode> _t_2 = default(List<SoundPlayerNode>);
			if (_g1_2 == null) {
				_t_2 = new List<SoundPlayerNode>();
			}
			else {
				_t_2 = _g1_2;
			}
			_temp_2 = _t_2;
			this._popupShow = _temp_2[0];
			List<SoundPlayerNode> _temp_3 = default(List<SoundPlayerNode>);
			ContainerNode _this_3 = this._sceneObject.FindById<ContainerNode>("newTablePopupClose");
			List<SoundPlayerNode> _g1_3 = null;
			List<SoundPlayerNode> _g_3 = null;
			_g_3 = new List<SoundPlayerNode>();
			_g1_3 = _g_3;
			_this_3.FindByType<SoundPlayerNode>(_g1_3);
			List<SoundPlayerNode> _t_3 = default(List<SoundPlayerNode>);
			if (_g1_3 == null) {
				_t_3 = new List<SoundPlayerNode>();
			}
			else {
				_t_3 = _g1_3;
			}
			_temp_3 = _t_3;
			this._popupHide = _temp_3[0];
		}
		
		
		/// <summary>
		/// The play methods take no other action, so they depend on initializeComponents having
		/// filled the fields.
		/// </summary>
		public virtual void playBurnSound() {
			this._burn.Play();
		}
		
		
		public virtual void playDataAppearsSound() {
			this._dataAppears.Play();
		}
		
		
		public virtual void playShowPopupSound() {
			this._popupShow.Play();
		}
		
		
		public virtual void playHidePopupSound() {
			this._popupHide.Play();
		}
		
		
		/// <summary>
		/// Stores in __meta__ a nested dynamic object whose inner value is a one-element array
		/// holding the sound asset path.
		/// </summary>
		static TableUnlockedPopupSounds() {
			object _t = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsNewTableUnlockGameScenePopup.object"})}, new int[0], new double[0]);
			TableUnlockedPopupSounds.__meta__ = new DynamicObject(new int[]{5541879}, new object[]{_t}, new int[0], new double[0]);
		}
		
	}
}
