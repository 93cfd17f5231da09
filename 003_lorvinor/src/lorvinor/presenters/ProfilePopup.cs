/*
 * Shows a player's profile in a popup. The caller passes a PlayerProfileDTO through setProfile,
 * and onShow then fills the scene's labels, card faces and web images from it. onShow first turns
 * the DTO's statistic list into an integer-keyed map and reads each statistic from that map by a
 * fixed key. Some values are parsed further as text lists: fold ratios by street and best-hand
 * card ids. updateFoldAndHandState then reads back what onShow wrote to choose one of three
 * content states: best hand, fold ratio or default. initializeComponents locates the scene nodes
 * by id, and the constructor attaches image views to those nodes, so the nodes must be found
 * before the constructor body runs.
 */
using System;
using lorvinor.events;
using lorvinor.sound;
using lorvinor.utils;
using lorvinor.presenters;
using lorvinor.data;
using lorvinor.data.dto;
using sydenor.common.ui;
using Evtero.Content;


using lorvinor.utils;
using sydenor.common.ui.controls;
using lorvinor.data.dto;
using sydenor.common.network;
using evtero.ext;
using lorvinor;
using sm.shared;
using lorvinor.presenters.popup;
using haxe;
using Evtero;
using Evtero.Fsm;
using Evtero.Utils;
using Evtero.Renderers;
using Evtero.Events;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;

using haxe.lang;


namespace lorvinor.presenters {
	/// <summary>
	/// * ProfilePopup.
	/// </summary>
	public class ProfilePopup : global::lorvinor.presenters.popup.BasePopup<Unit>
	{
		/// <summary>
		/// Wraps the flag, user photo and cover nodes in WebImageSceneObject children, each with no
		/// cache (default IWebImageCache), and puts a league logo view inside _logoLeague. The body
		/// reads _flag, _userImage, _bgDownloaded and _logoLeague, so initializeComponents must
		/// already have set them when it runs; otherwise the AddChild calls are made on null.
		/// </summary>
		public ProfilePopup( global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::sydenor.common.network.WebImageLoader webImageLoader) : base(rootSceneObject, contentManager, soundController)
		{
			this._flagWebImageView = new global::sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, default(global::sydenor.common.ui.controls.IWebImageCache));
			((global::Evtero.Scene.V3.ContainerNode) (this._flag) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._flagWebImageView) ));
			this._userWebImageView = new global::sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, default(global::sydenor.common.ui.controls.IWebImageCache));
			((global::Evtero.Scene.V3.ContainerNode) (this._userImage) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._userWebImageView) ));
			this._coverWebImageView = new global::sydenor.common.ui.controls.WebImageSceneObject(this.Game, webImageLoader, default(global::sydenor.common.ui.controls.IWebImageCache));
			((global::Evtero.Scene.V3.ContainerNode) (this._bgDownloaded) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._coverWebImageView) ));
			this._leagueLogoImage = ((global::lorvinor.presenters.leaguelogos.LeagueLogosProfileView) (uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogosProfileView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogosProfileView))) );
			((global::Evtero.Scene.V3.ContainerNode) (this._logoLeague) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueLogoImage) ));
			this._rightLanguageText = new global::lorvinor.utils.RightLanguageText();
		}
		
		
		/// <summary>
		/// Set only by setProfile and read without a null check throughout onShow, so setProfile
		/// has to be called before the popup is shown.
		/// </summary>
		public global::lorvinor.data.dto.PlayerProfileDTO _profile;
		
		/// <summary>
		/// Used by formatName only for names of 26 characters or fewer; longer names bypass it.
		/// </summary>
		public global::lorvinor.utils.RightLanguageText _rightLanguageText;
		
		public global::Evtero.Scene.V3.ControlNode _content;
		
		public global::Evtero.Scene.V3.ControlNode _bgDownloaded;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		/// <summary>
		/// _preflop, _flop, _turn and _river receive the fold ratio text for each street.
		/// updateFoldAndHandState later reads them back and treats the text "-" as no data.
		/// </summary>
		public global::Evtero.Scene.V3.BitmapTextNode _preflop;
		
		public global::Evtero.Scene.V3.BitmapTextNode _flop;
		
		public global::Evtero.Scene.V3.BitmapTextNode _turn;
		
		public global::Evtero.Scene.V3.BitmapTextNode _river;
		
		/// <summary>
		/// _card0 to _card4 are the five best-hand card nodes, whose state machines select the
		/// suit. The matching _cardNcardValue nodes hold the rank text.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _card0;
		
		public global::Evtero.Scene.V3.ControlNode _card1;
		
		public global::Evtero.Scene.V3.ControlNode _card2;
		
		public global::Evtero.Scene.V3.ControlNode _card3;
		
		public global::Evtero.Scene.V3.ControlNode _card4;
		
		public global::Evtero.Scene.V3.BitmapTextNode _bestHand;
		
		public global::Evtero.Scene.V3.BitmapTextNode _handsWon;
		
		public global::Evtero.Scene.V3.BitmapTextNode _biggestHandWon;
		
		public global::Evtero.Scene.V3.BitmapTextNode _biggestPrizeWon;
		
		public global::Evtero.Scene.V3.BitmapTextNode _agressionFactor;
		
		/// <summary>
		/// Written three times during one show: first with statistic 11, then with statistic 13 in
		/// updateFoldAndHandState, then again with 13 at the end of onShow. The text left on screen
		/// is therefore statistic 13.
		/// </summary>
		public global::Evtero.Scene.V3.BitmapTextNode _highestLeaguePlayed;
		
		public global::Evtero.Scene.V3.BitmapTextNode _leaguePoints;
		
		public global::Evtero.Scene.V3.BitmapTextNode _level;
		
		public global::Evtero.Scene.V3.BitmapTextNode _balance;
		
		public global::Evtero.Scene.V3.TtfTextNode _name;
		
		public global::Evtero.Scene.V3.ControlNode _photoCont;
		
		public global::Evtero.Scene.V3.ControlNode _flag;
		
		public global::Evtero.Scene.V3.ControlNode _logoLeague;
		
		public global::Evtero.Scene.V3.ControlNode _userImage;
		
		public global::Evtero.Scene.V3.BitmapTextNode _card0cardValue;
		
		public global::Evtero.Scene.V3.BitmapTextNode _card1cardValue;
		
		public global::Evtero.Scene.V3.BitmapTextNode _card2cardValue;
		
		public global::Evtero.Scene.V3.BitmapTextNode _card3cardValue;
		
		public global::Evtero.Scene.V3.BitmapTextNode _card4cardValue;
		
		
		/// <summary>
		/// The three web image views are created in the constructor and get their URLs in onShow.
		/// _coverWebImageView can also be repointed by updateCoverImage.
		/// </summary>
		public global::sydenor.common.ui.controls.WebImageSceneObject _flagWebImageView;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _userWebImageView;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _coverWebImageView;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogosProfileView _leagueLogoImage;
		
		/// <summary>
		/// Static metadata naming the scene resource "Popups/Profile/sceneProfile@.object" for this
		/// popup; it is built in the static constructor.
		/// </summary>
		public static object __meta__;
		
		static ProfilePopup()
		{
			// The inner dynamic object carries the scene path array, and the outer object wraps it
			// as the class metadata.
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/Profile/sceneProfile@.object"})}, new int[]{}, new double[]{});
			global::lorvinor.presenters.ProfilePopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{})) );
		}
		
		
		/// <summary>
		/// Only stores the DTO and redraws nothing. A profile set while the popup is already
		/// visible appears only on the next onShow.
		/// </summary>
		public virtual void setProfile(global::lorvinor.data.dto.PlayerProfileDTO profile)
		{
			this._profile = profile;
		}
		
		
		/// <summary>
		/// Fills the whole popup from _profile. The fold ratio labels must be written before
		/// updateFoldAndHandState reads them back, which is why that call comes after the fold
		/// ratio loop.
		/// </summary>
		public override void onShow()
		{
			base.onShow();
			// Subscribes onClose to the close button each time the popup is shown; Dispose removes
			// one subscription.
			global::Evtero.Scene.V3.Widgets.ButtonNode closeButton = this._closeBtn;
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (closeButton) ).Clicked += new global::System.Action(this.onClose);
			// Statistics are keyed by their Icon string parsed as an int. When two entries parse
			// to the same key, the later one in the list overwrites the earlier. Values stay
			// objects and become text through Runtime.toString when read.
			global::haxe.ds.IntMap<object> statisticMap = new global::haxe.ds.IntMap<object>();
			int statisticIndex = 0;
			global::Array<object> statistics = this._profile.PlayerStatisticList;
			while (( statisticIndex < statistics.length )) {
				global::lorvinor.data.dto.PlayerStatisticDTO statistic = ((global::lorvinor.data.dto.PlayerStatisticDTO) (statistics[statisticIndex]) );
				statisticIndex++;
				statisticMap.@set(global::Std.parseInt(((string) (statistic.Icon) )).value, ((object) (statistic.Value) ));
			}
			
			// formatName cuts names longer than 26 characters before they reach the TTF label.
			string displayName = this.formatName(this._profile.DisplayName);
			global::Evtero.Utils.EditedLine nameLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._name) ).EditedLine;
			nameLine.Text = ((string) (displayName) );
			object levelText = ((object) (global::haxe.lang.Runtime.toString(this._profile.LevelData.LevelRank)) );
			global::Evtero.Utils.EditedLine levelLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._level) ).EditedLine;
			levelLine.Text = ((string) (levelText) );
			// TotalChips is formatted by TextUtils.amountToString with its flag argument set to
			// false.
			object balanceText = ((object) (global::lorvinor.utils.TextUtils.amountToString(this._profile.TotalChips, global::haxe.lang.Null<object>.ofDynamic<bool>(false))) );
			global::Evtero.Utils.EditedLine balanceLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._balance) ).EditedLine;
			balanceLine.Text = ((string) (balanceText) );
			// The keys map to labels fixed in code: 5 to hands won, 3 to biggest hand won, 4 to
			// biggest prize won, 1 to aggression factor, and 11 to highest league played.
			object handsWonText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(5).toDynamic())) );
			global::Evtero.Utils.EditedLine handsWonLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._handsWon) ).EditedLine;
			handsWonLine.Text = ((string) (handsWonText) );
			object biggestHandWonText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(3).toDynamic())) );
			global::Evtero.Utils.EditedLine biggestHandWonLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._biggestHandWon) ).EditedLine;
			biggestHandWonLine.Text = ((string) (biggestHandWonText) );
			object biggestPrizeWonText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(4).toDynamic())) );
			global::Evtero.Utils.EditedLine biggestPrizeWonLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._biggestPrizeWon) ).EditedLine;
			biggestPrizeWonLine.Text = ((string) (biggestPrizeWonText) );
			object aggressionText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(1).toDynamic())) );
			global::Evtero.Utils.EditedLine aggressionLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._agressionFactor) ).EditedLine;
			aggressionLine.Text = ((string) (aggressionText) );
			object highestLeagueText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(11).toDynamic())) );
			global::Evtero.Utils.EditedLine highestLeagueLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._highestLeaguePlayed) ).EditedLine;
			highestLeagueLine.Text = ((string) (highestLeagueText) );
			// Statistic 12 holds a hand id as text. A null or empty value leaves the best hand
			// label blank. Otherwise the parsed id plus one goes to GameUtils.handNameFromId, so
			// "3" becomes handNameFromId(4).
			string bestHandId = global::haxe.lang.Runtime.toString(statisticMap.@get(12).toDynamic());
			string bestHandName = default(string);
			
			if (( string.Equals(bestHandId, default(string)) || ( bestHandId.Length == 0 ) )) {
				bestHandName = string.Empty;
			}
			else  {
				object bestHandIdValue = ((object) (bestHandId) );
				bestHandName = ( global::lorvinor.utils.GameUtils.handNameFromId(( global::Std.parseInt(((string) (bestHandIdValue) )).value + 1 )) );
			}
			
			global::Evtero.Utils.EditedLine bestHandLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._bestHand) ).EditedLine;
			bestHandLine.Text = ((string) (bestHandName) );
			// Statistic 7 is a list of "Stage: value" pairs separated by ", ". For "Preflop: 40%,
			// Flop: 25%" the preflop label gets "40%" and the flop label "25%", while turn and
			// river keep whatever text they already had. Parts that do not split into exactly two
			// pieces, and stage names other than the four below, are ignored.
			string foldRatios = global::haxe.lang.Runtime.toString(statisticMap.@get(7).toDynamic());
			global::Array<object> foldRatioParts = global::haxe.lang.StringExt.split(foldRatios, ", ");
			int partIndex = 0;
			while (( partIndex < foldRatioParts.length )) {
				string part = global::haxe.lang.Runtime.toString(foldRatioParts[partIndex]);
				partIndex++;
				global::Array<object> keyValue = global::haxe.lang.StringExt.split(part, ": ");
				if ((keyValue.length == 2)) {
					string stage = global::haxe.lang.Runtime.toString(keyValue[0]);
					if ((stage == "Preflop")) {
						string preflopText = global::haxe.lang.Runtime.toString(keyValue[1]);
						global::Evtero.Utils.EditedLine preflopLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._preflop) ).EditedLine;
						preflopLine.Text = ((string) (preflopText) );
					}
					else if ((stage == "Flop")) {
						string flopText = global::haxe.lang.Runtime.toString(keyValue[1]);
						global::Evtero.Utils.EditedLine flopLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._flop) ).EditedLine;
						flopLine.Text = ((string) (flopText) );
					}
					else if ((stage == "Turn")) {
						string turnText = global::haxe.lang.Runtime.toString(keyValue[1]);
						global::Evtero.Utils.EditedLine turnLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._turn) ).EditedLine;
						turnLine.Text = ((string) (turnText) );
					}
					else if ((stage == "River")) {
						string riverText = global::haxe.lang.Runtime.toString(keyValue[1]);
						global::Evtero.Utils.EditedLine riverLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._river) ).EditedLine;
						riverLine.Text = ((string) (riverText) );
					}
					
				}
				
			}
			
			// Statistic 2 holds the best hand's card ids. It is parsed only when isBestHandExist
			// sees more than three characters. Substring(2, Length - 3) drops the first two
			// characters and the last one, and the rest is split on commas.
			string bestCards = global::haxe.lang.Runtime.toString(statisticMap.@get(2).toDynamic());
			if (this.isBestHandExist(bestCards)) {
				bestCards = bestCards.Substring(2, ( bestCards.Length - 3 ));
				global::Array<object> cardIds = global::haxe.lang.StringExt.split(bestCards, ",");
				// Only the first five ids are drawn, into _card0 to _card4 by position; any
				// further ids reach the default case and are skipped.
				int cardCounter = 0;
				int cardCount = cardIds.length;
				while (( cardCounter < cardCount )) {
					int cardIndex = cardCounter++;
					object cardIdText = ((global::Array<object>) (cardIds) )[cardIndex];
					// Each id encodes both rank and suit: rank = floor(id / 4) + 2 and suit = id %
					// 4.
					int cardId = global::Std.parseInt(global::haxe.lang.Runtime.toString(cardIdText)).value;
					switch (cardIndex){
						case 0:
						{
							string cardValue = default(string);
							
							string cardLabel = default(string);
							// For id 49: 49 / 4.0 + 2 = 14.25, floored to 14, shown as "A", and 49
							// % 4 = 1 sends "hearts". Id 0 gives rank 2 and spades. Ranks 11 to 14
							// become J, Q, K and A; every other rank is printed as its number.
							int rank = ((int) (global::System.Math.Floor(( ( cardId / 4.0 ) + 2 ))) );
							switch (rank){
								case 11:
								{
									cardLabel = "J";
									
									break;
								}
								
								
								case 12:
								{
									cardLabel = "Q";
									
									break;
								}
								
								
								case 13:
								{
									cardLabel = "K";
									
									break;
								}
								
								
								case 14:
								{
									cardLabel = "A";
									
									break;
								}
								
								
								default:
								{
									cardLabel = global::System.Convert.ToString(rank);
									
									break;
								}
								
							}
							
							cardValue = cardLabel;
							this.setCardValue(this._card0cardValue, cardValue);
							this.setCardSuit(this._card0, ( cardId % 4 ));
							break;
						}
						
						
						// Cases 1 to 4 repeat case 0's rank and suit computation for the next card
						// node, so any change to the rank labels has to be made in all five cases.
						case 1:
						{
							string cardValue = default(string);
							
							string cardLabel = default(string);
							int rank = ((int) (global::System.Math.Floor(( ( cardId / 4.0 ) + 2 ))) );
							switch (rank){
								case 11:
								{
									cardLabel = "J";
									
									break;
								}
								
								
								case 12:
								{
									cardLabel = "Q";
									
									break;
								}
								
								
								case 13:
								{
									cardLabel = "K";
									
									break;
								}
								
								
								case 14:
								{
									cardLabel = "A";
									
									break;
								}
								
								
								default:
								{
									cardLabel = global::System.Convert.ToString(rank);
									
									break;
								}
								
							}
							
							cardValue = cardLabel;
							this.setCardValue(this._card1cardValue, cardValue);
							this.setCardSuit(this._card1, ( cardId % 4 ));
							break;
						}
						
						
						case 2:
						{
							string cardValue = default(string);
							
							string cardLabel = default(string);
							int rank = ((int) (global::System.Math.Floor(( ( cardId / 4.0 ) + 2 ))) );
							switch (rank){
								case 11:
								{
									cardLabel = "J";
									
									break;
								}
								
								
								case 12:
								{
									cardLabel = "Q";
									
									break;
								}
								
								
								case 13:
								{
									cardLabel = "K";
									
									break;
								}
								
								
								case 14:
								{
									cardLabel = "A";
									
									break;
								}
								
								
								default:
								{
									cardLabel = global::System.Convert.ToString(rank);
									
									break;
								}
								
							}
							
							cardValue = cardLabel;
							this.setCardValue(this._card2cardValue, cardValue);
							this.setCardSuit(this._card2, ( cardId % 4 ));
							break;
						}
						
						
						case 3:
						{
							string cardValue = default(string);
							
							string cardLabel = default(string);
							int rank = ((int) (global::System.Math.Floor(( ( cardId / 4.0 ) + 2 ))) );
							switch (rank){
								case 11:
								{
									cardLabel = "J";
									
									break;
								}
								
								
								case 12:
								{
									cardLabel = "Q";
									
									break;
								}
								
								
								case 13:
								{
									cardLabel = "K";
									
									break;
								}
								
								
								case 14:
								{
									cardLabel = "A";
									
									break;
								}
								
								
								default:
								{
									cardLabel = global::System.Convert.ToString(rank);
									
									break;
								}
								
							}
							
							cardValue = cardLabel;
							this.setCardValue(this._card3cardValue, cardValue);
							this.setCardSuit(this._card3, ( cardId % 4 ));
							break;
						}
						
						
						case 4:
						{
							string cardValue = default(string);
							
							string cardLabel = default(string);
							int rank = ((int) (global::System.Math.Floor(( ( cardId / 4.0 ) + 2 ))) );
							switch (rank){
								case 11:
								{
									cardLabel = "J";
									
									break;
								}
								
								
								case 12:
								{
									cardLabel = "Q";
									
									break;
								}
								
								
								case 13:
								{
									cardLabel = "K";
									
									break;
								}
								
								
								case 14:
								{
									cardLabel = "A";
									
									break;
								}
								
								
								default:
								{
									cardLabel = global::System.Convert.ToString(rank);
									
									break;
								}
								
							}
							
							cardValue = cardLabel;
							this.setCardValue(this._card4cardValue, cardValue);
							this.setCardSuit(this._card4, ( cardId % 4 ));
							break;
						}
						
						default:
						{
							break;
						}
					}
					
					
				}
				
			}
			
			// Must run after the fold ratio loop, because it picks the content state from the text
			// that loop wrote.
			this.updateFoldAndHandState(statisticMap);
			this._flagWebImageView.set_url(this._profile.FlagImageUrl);
			global::Evtero.Size imageSize = default(global::Evtero.Size);
			imageSize = ((global::Evtero.Size) (default(global::Evtero.Size)) );
			// The size passed to getPlayerImageUri is the _userImage node's bounding rectangle
			// size at show time; the default assigned just above is always replaced.
			global::Evtero.Rectangle userImageRect = ((global::Evtero.Scene.V3.AbstractNode) (this._userImage) ).BoundingRect;
			imageSize = ((global::Evtero.Size) (userImageRect.Size) );
			this._userWebImageView.set_url(global::lorvinor.utils.NetworkUtils.getPlayerImageUri(this._profile.ImageUrl, default(string), imageSize));
			// The cover URL is set only when it is non-null and non-empty; otherwise the cover
			// view keeps whatever URL it had before.
			if ((!string.Equals(this._profile.CoverPhoto, default(string)) && ( this._profile.CoverPhoto.Length > 0 ))) {
				this._coverWebImageView.set_url(this._profile.CoverPhoto);
			}
			
			// League points (14) and the highest league name (13) repeat what
			// updateFoldAndHandState already wrote a moment earlier.
			string leaguePointsText = global::haxe.lang.Runtime.toString(statisticMap.@get(14).toDynamic());
			global::Evtero.Utils.EditedLine leaguePointsLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._leaguePoints) ).EditedLine;
			leaguePointsLine.Text = ((string) (leaguePointsText) );
			object highestLeagueName = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(13).toDynamic())) );
			global::Evtero.Utils.EditedLine highestLeagueNameLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._highestLeaguePlayed) ).EditedLine;
			highestLeagueNameLine.Text = ((string) (highestLeagueName) );
			// Statistic 10 is parsed as an int and used as the league id for the logo view.
			this._leagueLogoImage.setLogoForLeagueId(global::Std.parseInt(((string) (global::haxe.lang.Runtime.toString(statisticMap.@get(10).toDynamic())) )).value);
		}
		
		
		/// <summary>
		/// Sets Uniform stretch with direction Up on the cover view's normal sprite renderer before
		/// loading the URL. onShow sets the cover URL without applying these settings.
		/// </summary>
		public virtual void updateCoverImage(string coverUrl)
		{
			global::Evtero.Renderers.SpriteRenderer modeRenderer = this._coverWebImageView.get_normalSpriteRenderer();
			modeRenderer.StretchMode = ((global::Evtero.Renderers.StretchMode) (global::Evtero.Renderers.StretchMode.Uniform) );
			global::Evtero.Renderers.SpriteRenderer directionRenderer = this._coverWebImageView.get_normalSpriteRenderer();
			directionRenderer.StretchDirection = ((global::Evtero.Renderers.StretchDirection) (global::Evtero.Renderers.StretchDirection.Up) );
			this._coverWebImageView.set_url(coverUrl);
		}
		
		
		/// <summary>
		/// A name longer than 26 characters is cut to its first 26 characters plus "...", so a
		/// 30-character name becomes 29 characters; that path skips _rightLanguageText. Null names
		/// and names of 26 characters or fewer go through _rightLanguageText.set(...).toString().
		/// </summary>
		public virtual string formatName(string profileName)
		{
			if ((!string.Equals(profileName, default(string)) && ( profileName.Length > 26 ))) {
				return ( global::haxe.lang.Runtime.concat(( global::haxe.lang.Runtime.concat(string.Empty, global::haxe.lang.StringExt.substr(profileName, 0, new global::haxe.lang.Null<int>(26, true))) ), "...") );
			}
			
			return this._rightLanguageText.@set(profileName).toString();
		}
		
		
		/// <summary>
		/// Picks the content state. If statistic 2 passes isBestHandExist, it is best_hand.
		/// Otherwise it is default when all four fold ratio labels read "-", and fold_ratio in any
		/// other case.
		/// </summary>
		public virtual void updateFoldAndHandState(global::haxe.ds.IntMap<object> statisticMap)
		{
			if (this.isBestHandExist(global::haxe.lang.Runtime.toString(statisticMap.@get(2).toDynamic()))) {
				this.content_BestHand();
			}
			else  {
				string preflopText = default(string);
				global::Evtero.Utils.EditedLine preflopLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._preflop) ).EditedLine;
				preflopText = ((string) (preflopLine.Text) );
				bool preflopEmpty = string.Equals(preflopText, "-");
				bool flopEmpty = default(bool);
				bool turnEmpty = default(bool);
				bool riverEmpty = default(bool);
				// The labels are checked in the order preflop, flop, turn, river, and checking
				// stops at the first one that is not "-", leaving the later flags false.
				if (preflopEmpty) {
					string flopText = default(string);
					global::Evtero.Utils.EditedLine flopLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._flop) ).EditedLine;
					flopText = ((string) (flopLine.Text) );
					flopEmpty = string.Equals(flopText, "-");
					if (flopEmpty) {
						string turnText = default(string);
						global::Evtero.Utils.EditedLine turnLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._turn) ).EditedLine;
						turnText = ((string) (turnLine.Text) );
						turnEmpty = string.Equals(turnText, "-");
						if (turnEmpty) {
							string riverText = default(string);
							global::Evtero.Utils.EditedLine riverLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._river) ).EditedLine;
							riverText = ((string) (riverLine.Text) );
							riverEmpty = string.Equals(riverText, "-");
						}
						
					}
					
				}
				
				// Any street label showing something other than "-" selects fold_ratio. For
				// example, preflop "-" with flop "30%" sets flopEmpty false, so allEmpty is false.
				bool allEmpty = ( ( ( preflopEmpty && flopEmpty ) && turnEmpty ) && riverEmpty );
				if (allEmpty) {
					this.content_Default();
				}
				else  {
					this.content_FoldRatio();
				}
				
			}
			
			// The same two league labels are written again with the same statistics at the end of
			// onShow.
			string leaguePointsText = global::haxe.lang.Runtime.toString(statisticMap.@get(14).toDynamic());
			global::Evtero.Utils.EditedLine leaguePointsLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._leaguePoints) ).EditedLine;
			leaguePointsLine.Text = ((string) (leaguePointsText) );
			object highestLeagueText = ((object) (global::haxe.lang.Runtime.toString(statisticMap.@get(13).toDynamic())) );
			global::Evtero.Utils.EditedLine highestLeagueLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._highestLeaguePlayed) ).EditedLine;
			highestLeagueLine.Text = ((string) (highestLeagueText) );
		}
		
		
		/// <summary>
		/// True for a non-null string longer than three characters. onShow checks this before
		/// Substring(2, Length - 3), so at least one character remains after trimming; length 4
		/// gives Substring(2, 1).
		/// </summary>
		public virtual bool isBestHandExist(string cards)
		{
			return ( !string.Equals(cards, default(string)) && ( cards.Length > 3 ) );
		}
		
		
		public virtual void setCardValue(global::Evtero.Scene.V3.BitmapTextNode card, string value)
		{
			global::Evtero.Utils.EditedLine valueLine = ((global::Evtero.Scene.V3.TextRendererNode) (card) ).EditedLine;
			valueLine.Text = ((string) (value) );
		}
		
		
		/// <summary>
		/// Maps suit 0 to spades, 1 to hearts, 2 to diamonds and 3 to clubs as events on the card
		/// node's state machine. Any other value sends nothing, so the card keeps its previous suit
		/// state.
		/// </summary>
		public virtual void setCardSuit(global::Evtero.Scene.V3.ControlNode card, int suitId)
		{
			switch (suitId){
				case 0:
				{
					card.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("spades")) ));
					break;
				}
				
				
				case 1:
				{
					card.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hearts")) ));
					break;
				}
				
				
				case 2:
				{
					card.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("diamonds")) ));
					break;
				}
				
				
				case 3:
				{
					card.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("clubs")) ));
					break;
				}
				
				default:
				{
					break;
				}
			}
			
		}
		
		
		/// <summary>
		/// Closes the popup with Unit.NOTHING as its result.
		/// </summary>
		public virtual void onClose()
		{
			this.doClose(global::Unit.NOTHING);
		}
		
		
		/// <summary>
		/// Removes the close handler only while the base popup is not yet disposed, then always
		/// calls the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( ! (base.IsDisposed) ) {
				global::Evtero.Scene.V3.Widgets.ButtonNode closeButton = this._closeBtn;
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (closeButton) ).Clicked -= new global::System.Action(this.onClose);
				
			}
			
			base.Dispose(disposing);
		}
		
		
		
		/// <summary>
		/// Looks up each scene node by id under the content node. userImage is found under
		/// photoCont, and each card's cardValue child under its own card node, so the card nodes
		/// must be found first. The base initializeComponents runs after all the fields are set.
		/// </summary>
		public override void initializeComponents()
		{
			this._content = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("content");
			this._bgDownloaded = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("bgDownloaded");
			this._closeBtn = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("CloseBtn");
			this._preflop = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("preflop");
			this._flop = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("flop");
			this._turn = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("turn");
			this._river = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("river");
			this._card0 = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("card0");
			this._card1 = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("card1");
			this._card2 = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("card2");
			this._card3 = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("card3");
			this._card4 = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("card4");
			this._bestHand = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("bestHand");
			this._handsWon = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("handsWon");
			this._biggestHandWon = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("biggestHandWon");
			this._biggestPrizeWon = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("biggestPrizeWon");
			this._agressionFactor = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("agressionFactor");
			this._highestLeaguePlayed = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("highestLeaguePlayed");
			this._leaguePoints = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("leaguePoints");
			this._level = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("level");
			this._balance = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("balance");
			this._name = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.TtfTextNode>("name");
			this._photoCont = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("photoCont");
			this._flag = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("flag");
			this._logoLeague = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.ControlNode>("logoLeague");
			this._userImage = ((global::Evtero.Scene.V3.AbstractNode) (this._photoCont) ).FindById<global::Evtero.Scene.V3.ControlNode>("userImage");
			this._card0cardValue = ((global::Evtero.Scene.V3.AbstractNode) (this._card0) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			this._card1cardValue = ((global::Evtero.Scene.V3.AbstractNode) (this._card1) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			this._card2cardValue = ((global::Evtero.Scene.V3.AbstractNode) (this._card2) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			this._card3cardValue = ((global::Evtero.Scene.V3.AbstractNode) (this._card3) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			this._card4cardValue = ((global::Evtero.Scene.V3.AbstractNode) (this._card4) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// The three content_ methods switch the content node's state machine to default,
		/// fold_ratio or best_hand; updateFoldAndHandState chooses which one.
		/// </summary>
		public virtual void content_Default()
		{
			this._content.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("default")) ));
		}
		
		
		public virtual void content_FoldRatio()
		{
			this._content.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("fold_ratio")) ));
		}
		
		
		public virtual void content_BestHand()
		{
			this._content.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("best_hand")) ));
		}
		
		
		
	}
	
	
}
