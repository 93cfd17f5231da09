/*
 * Tells the table which view shows each row model: LeaguePlayerModel maps to LeaguePlayerView and
 * LeagueSeparatorModel to LeagueSeparatorView, and a factory is registered for each view type.
 * bind fills two string-keyed maps using the data type's class name as the key.
 */
using System;
using lorvinor.models;
using sydenor.common.ui.controls;
using sydenor.common.ui.modelview;
using sm.shared;
using Evtero.MVC;

namespace lorvinor.presenters
{
	public class LeagueTableBinding : DataViewBindingEx
	{
		public LeagueTableBinding(UIFactory uiFactory, IWebImageCache listCache)
		{
			this._uiFactory = uiFactory;
			this._listCache = listCache;
			this.bind<LeaguePlayerModel, LeaguePlayerView>(typeof(LeaguePlayerModel), typeof(LeaguePlayerView));
			this.bind<LeagueSeparatorModel, LeagueSeparatorView>(typeof(LeagueSeparatorModel), typeof(LeagueSeparatorView));
			// Factories are registered after both bind calls.
			this.registers();
		}
		
		
		public UIFactory _uiFactory;
		
		public IWebImageCache _listCache;
		
		public virtual void registers()
		{
			LeagueTableBinding _gthis = ((LeagueTableBinding) (this) );
			this.registerViewFactory<LeaguePlayerView>(typeof(LeaguePlayerView), new LeagueTableBinding_registers_347__Fun(_gthis));
			this.registerViewFactory<LeagueSeparatorView>(typeof(LeagueSeparatorView), new LeagueTableBinding_registers_352__Fun(_gthis));
		}
		
		
		public virtual void bind<TDataType, TViewType>(System.Type dataType, System.Type viewType)
		{
			this._dataTypeToViewType.h.@set(Type.getClassName(dataType), ((object) (viewType) ));
			haxe.ds.StringMap<object> this1 = ((haxe.ds.StringMap<object>) (this._dataViewBinding.h) );
			string key = ((string) (Type.getClassName(dataType)) );
			LeagueTableBinding_bind_361__Fun value;
			// The bound function is created once and kept in __hx_current, so every data type maps
			// to the same instance.
			if (LeagueTableBinding_bind_361__Fun.__hx_current != null)
			{
				value = LeagueTableBinding_bind_361__Fun.__hx_current;
			}
			else
			{
				value = new LeagueTableBinding_bind_361__Fun();
				LeagueTableBinding_bind_361__Fun.__hx_current = value;
			}
			this1.@set(((string) (key) ), ((object) (value) ));
		}
		
	}
	
}
