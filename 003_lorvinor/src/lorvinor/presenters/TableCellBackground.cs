/*
 * Shows a table-cell background that takes one of nine room looks for a given image. updateView
 * asks the injected TableBackgroundProvider for the image's table index and sends the matching
 * room_N state event to the bgLeague node's state machine. The bgLeague node is looked up in
 * initializeComponents, so updateView depends on that lookup having already run.
 */
using StringHelper = haxe.lang.StringExt; 
using Reflect = haxe.lang.Runtime;
using System;
namespace lorvinor.presenters{
	public class TableCellBackground : sydenor.common.ui.UIControl {
		static TableCellBackground() {
			unchecked {
			// The metadata is built once, when the type is first used. Its inner array holds the
			// scene asset path followed by 0, nested under two hash keys.
			lorvinor.presenters.TableCellBackground.__meta__ = new haxe.lang.DynamicObject(new int[]{(int) (((int) (5541879) ))}, new object[]{new haxe.lang.DynamicObject(new int[]{(int) (((int) (68505250) ))}, new object[]{new global::Array<object>(new object[]{"LeagueLogos/sceneTableBackgrounds.object", 0})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
			}
		}
		
		
		public TableCellBackground(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, lorvinor.data.providers.TableBackgroundProvider tableBackgroundProvider) : base(rootSceneObject, contentManager) {
			unchecked {
				this._tableBackgroundProvider = tableBackgroundProvider;
			}
		}
		
		
		#pragma warning disable 109
		public static object __meta__;
		#pragma warning restore 109
		/// <summary>
		/// Set once in the constructor and consulted on every updateView call to turn an image into
		/// a table index.
		/// </summary>
		public lorvinor.data.providers.TableBackgroundProvider _tableBackgroundProvider;
		public Evtero.Scene.V3.ControlNode _bgLeague;
		public virtual  void updateView(string image) {
			unchecked {
				// Only indexes 0 through 8 have a case. Any other value the provider returns, such
				// as -1 or 9, matches nothing, so no event is sent and the background keeps its
				// current state.
				switch (this._tableBackgroundProvider.getTableIndexByImage(image)) {
					case 0:
					{
						this.bgLeague_Room0();
						break;
					}
					
					
					case 1:
					{
						this.bgLeague_Room1();
						break;
					}
					
					
					case 2:
					{
						this.bgLeague_Room2();
						break;
					}
					
					
					case 3:
					{
						this.bgLeague_Room3();
						break;
					}
					
					
					case 4:
					{
						this.bgLeague_Room4();
						break;
					}
					
					
					case 5:
					{
						this.bgLeague_Room5();
						break;
					}
					
					
					case 6:
					{
						this.bgLeague_Room6();
						break;
					}
					
					
					case 7:
					{
						this.bgLeague_Room7();
						break;
					}
					
					
					case 8:
					{
						this.bgLeague_Room8();
						break;
					}
					
				
				}
				
			}
		}
		
		
		public override  void initializeComponents() {
			unchecked {
				// Stores the node with id bgLeague for the room methods below; this lookup happens
				// before the base class continues its own initialisation.
				this._bgLeague = this._sceneObject.FindById<Evtero.Scene.V3.ControlNode>("bgLeague");
				base.initializeComponents();
			}
		}
		
		
		/// <summary>
		/// Each bgLeague_RoomN method reads the node's StateMachine and sends it a new ParamEvent
		/// carrying the room_N name. The nine methods differ only in that name, and each is
		/// virtual, so a subclass can change a single room on its own.
		/// </summary>
		public virtual  void bgLeague_Room0() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_0");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room1() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_1");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room2() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_2");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room3() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_3");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room4() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_4");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room5() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_5");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room6() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_6");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room7() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_7");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void bgLeague_Room8() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._bgLeague.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("room_8");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
	}
}
