/*
 * Keeps one sound object per game screen or popup, plus any number of generic sound sets keyed by
 * a scope string, and hands them out to callers. Each typed slot follows the same cycle. An
 * initialize method builds the object through the UI factory and stores it in a field, a getter
 * returns the stored reference, and a dispose method calls Dispose on it as an Evtero
 * GameComponent and clears the field. Generic sound sets live in a string map instead of fields,
 * so several scopes can be alive at once. A typed getter returns null until its initialize method
 * runs, and again after its dispose method.
 */
namespace lorvinor.sound {
    public class SoundController {
        /// <summary>
        /// Maps a scope name to the GenericSounds object created for it. Values are stored as
        /// object, so getGenericSound casts them back.
        /// </summary>
        public haxe.ds.StringMap<object> _soundsMap;
        public GameTableSounds _gameTableSound;
        public FtueGameTableSounds _ftueGameTableSound;
        public LobbySounds _lobbySounds;
        public RoomUnlockSounds _roomUnlockSounds;
        public BuyInPopupSounds _buyInPopupSounds;
        public LevelUpPopupSounds _levelUpPopupSounds;
        public SpecialBonusPopupSounds _specialBonusPopupSounds;
        public TableUnlockedPopupSounds _tableUnlockedPopupSounds;
        public PaymentPageSounds _paymentPageSounds;
        public CollectSpecialBonusPopupSounds _collectSpecialBonusPopupSounds;
        public ClaimRewardPopupSounds _claimRewardPopupSounds;
        public PurchaseSuccessfulPopupSounds _purchaseSuccessfulPopupSounds;
        public LeagueEndedPopupSounds _leagueEndedPopupSounds;
        public TargetListSounds _targetListSounds;
        /// <summary>
        /// Builds every sound object this controller holds. It is supplied once in the constructor
        /// and never replaced.
        /// </summary>
        public sm.shared.UIFactory _uiFactory;
        /// <summary>
        /// Every typed slot starts as null, so each getter returns null until the matching
        /// initialize method is called. Only the generic map and the factory get real values here.
        /// </summary>
        public SoundController(sm.shared.UIFactory uiFactory) {
            this._targetListSounds = null;
            this._leagueEndedPopupSounds = null;
            this._purchaseSuccessfulPopupSounds = null;
            this._claimRewardPopupSounds = null;
            this._collectSpecialBonusPopupSounds = null;
            this._paymentPageSounds = null;
            this._tableUnlockedPopupSounds = null;
            this._specialBonusPopupSounds = null;
            this._levelUpPopupSounds = null;
            this._buyInPopupSounds = null;
            this._roomUnlockSounds = null;
            this._lobbySounds = null;
            this._ftueGameTableSound = null;
            this._gameTableSound = null;
            this._uiFactory = uiFactory;
            this._soundsMap = new haxe.ds.StringMap<object>();
        }

        /// <summary>
        /// Registers a fresh GenericSounds for the scope. StringMap.set replaces an existing entry,
        /// so calling this twice with the same scope drops the earlier instance from the map
        /// without disposing its button sounds.
        /// </summary>
        public virtual void initializeGenericSoundScope(string scope) {
            this._soundsMap.set(scope, this._uiFactory.createAndInitialize<lorvinor.sound.GenericSounds>(typeof(lorvinor.sound.GenericSounds)));
        }

        /// <summary>
        /// Looks the scope up in the map and casts the stored value to GenericSounds. The scope
        /// should have been registered by initializeGenericSoundScope first, because this method
        /// does no check of its own.
        /// </summary>
        public virtual lorvinor.sound.GenericSounds getGenericSound(string scope) {
            return (lorvinor.sound.GenericSounds)this._soundsMap.get(scope).value;
        }

        /// <summary>
        /// Needs the scope to be registered. It fetches the object through getGenericSound and
        /// cleans it up before removing the key, so later lookups of this scope no longer reach the
        /// old instance.
        /// </summary>
        public virtual void disposeGenericSoundScope(string scope) {
            lorvinor.sound.GenericSounds genericSounds = this.getGenericSound(scope);
            // Generic sets are cleaned up through disposeAllButtonSounds rather than the Dispose
            // call used for every typed slot below.
            genericSounds.disposeAllButtonSounds();
            this._soundsMap.remove(scope);
        }

        /// <summary>
        /// Overwrites the slot without disposing any earlier instance, so each call should be
        /// paired with disposeGameTableSounds. The same holds for every other initialize method in
        /// this class.
        /// </summary>
        public virtual void initializeGameTableSounds() {
            this._gameTableSound = this._uiFactory.createAndInitialize<lorvinor.sound.GameTableSounds>(typeof(lorvinor.sound.GameTableSounds));
        }

        public virtual lorvinor.sound.GameTableSounds getGameTableSounds() {
            return this._gameTableSound;
        }

        /// <summary>
        /// The field is cast to Evtero.Components.GameComponent to reach Dispose. With no null
        /// check, calling this before initializeGameTableSounds, or twice in a row, throws a
        /// NullReferenceException. The other dispose methods behave the same way, except
        /// disposeRoomUnlockSounds.
        /// </summary>
        public virtual void disposeGameTableSounds() {
            ((Evtero.Components.GameComponent)this._gameTableSound).Dispose();
            // After this, getGameTableSounds returns null until initializeGameTableSounds runs
            // again.
            this._gameTableSound = null;
        }

        /// <summary>
        /// Uses its own field, separate from _gameTableSound, so both table sound objects can exist
        /// at the same time and each needs its own dispose call.
        /// </summary>
        public virtual void initializeFtueGameTableSounds() {
            this._ftueGameTableSound = this._uiFactory.createAndInitialize<lorvinor.sound.FtueGameTableSounds>(typeof(lorvinor.sound.FtueGameTableSounds));
        }

        public virtual lorvinor.sound.FtueGameTableSounds getFtueGameTableSounds() {
            return this._ftueGameTableSound;
        }

        public virtual void disposeFtueGameTableSounds() {
            ((Evtero.Components.GameComponent)this._ftueGameTableSound).Dispose();
            this._ftueGameTableSound = null;
        }

        public virtual void initializeLobbySounds() {
            this._lobbySounds = this._uiFactory.createAndInitialize<lorvinor.sound.LobbySounds>(typeof(lorvinor.sound.LobbySounds));
        }

        public virtual lorvinor.sound.LobbySounds getLobbySounds() {
            return this._lobbySounds;
        }

        public virtual void disposeLobbySounds() {
            ((Evtero.Components.GameComponent)this._lobbySounds).Dispose();
            this._lobbySounds = null;
        }

        public virtual void initializeRoomUnlockSounds() {
            this._roomUnlockSounds = this._uiFactory.createAndInitialize<lorvinor.sound.RoomUnlockSounds>(typeof(lorvinor.sound.RoomUnlockSounds));
        }

        public virtual lorvinor.sound.RoomUnlockSounds getRoomUnlockSounds() {
            return this._roomUnlockSounds;
        }

        public virtual void disposeRoomUnlockSounds() {
            // The null check turns this into a no-op when the room unlock sounds were never
            // initialized or were already disposed. This is the only dispose method here that
            // tolerates that case.
            if(this._roomUnlockSounds != null) {
                ((Evtero.Components.GameComponent)this._roomUnlockSounds).Dispose();
                this._roomUnlockSounds = null;
            }
        }

        public virtual void initializeBuyInPopupSounds() {
            this._buyInPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.BuyInPopupSounds>(typeof(lorvinor.sound.BuyInPopupSounds));
        }

        public virtual lorvinor.sound.BuyInPopupSounds getBuyInPopupSounds() {
            return this._buyInPopupSounds;
        }

        /// <summary>
        /// Like every popup slot below, this requires a prior initializeBuyInPopupSounds call.
        /// Disposing clears the field, so the next popup opening must initialize again before
        /// getBuyInPopupSounds returns a usable object.
        /// </summary>
        public virtual void disposeBuyInPopupSounds() {
            ((Evtero.Components.GameComponent)this._buyInPopupSounds).Dispose();
            this._buyInPopupSounds = null;
        }

        public virtual void initializeLevelUpPopupSounds() {
            this._levelUpPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.LevelUpPopupSounds>(typeof(lorvinor.sound.LevelUpPopupSounds));
        }

        public virtual lorvinor.sound.LevelUpPopupSounds getLevelUpPopupSounds() {
            return this._levelUpPopupSounds;
        }

        public virtual void disposeLevelUpPopupSounds() {
            ((Evtero.Components.GameComponent)this._levelUpPopupSounds).Dispose();
            this._levelUpPopupSounds = null;
        }

        public virtual void initializeSpecialBonusPopupSounds() {
            this._specialBonusPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.SpecialBonusPopupSounds>(typeof(lorvinor.sound.SpecialBonusPopupSounds));
        }

        public virtual lorvinor.sound.SpecialBonusPopupSounds getSpecialBonusPopupSounds() {
            return this._specialBonusPopupSounds;
        }

        public virtual void disposeSpecialBonusPopupSounds() {
            ((Evtero.Components.GameComponent)this._specialBonusPopupSounds).Dispose();
            this._specialBonusPopupSounds = null;
        }

        public virtual void initializeTableUnlockedPopupSounds() {
            this._tableUnlockedPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.TableUnlockedPopupSounds>(typeof(lorvinor.sound.TableUnlockedPopupSounds));
        }

        public virtual lorvinor.sound.TableUnlockedPopupSounds getTableUnlockedPopupSounds() {
            return this._tableUnlockedPopupSounds;
        }

        public virtual void disposeTableUnlockedPopupSounds() {
            ((Evtero.Components.GameComponent)this._tableUnlockedPopupSounds).Dispose();
            this._tableUnlockedPopupSounds = null;
        }

        /// <summary>
        /// Each call creates a new PaymentPageSounds through the factory. Any instance already in
        /// the slot is replaced without being disposed.
        /// </summary>
        public virtual void initializePaymentPageSounds() {
            this._paymentPageSounds = this._uiFactory.createAndInitialize<lorvinor.sound.PaymentPageSounds>(typeof(lorvinor.sound.PaymentPageSounds));
        }

        public virtual lorvinor.sound.PaymentPageSounds getPaymentPageSounds() {
            return this._paymentPageSounds;
        }

        public virtual void disposePaymentPageSounds() {
            ((Evtero.Components.GameComponent)this._paymentPageSounds).Dispose();
            this._paymentPageSounds = null;
        }

        public virtual void initializeCollectSpecialBonusPopupSounds() {
            this._collectSpecialBonusPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.CollectSpecialBonusPopupSounds>(typeof(lorvinor.sound.CollectSpecialBonusPopupSounds));
        }

        public virtual lorvinor.sound.CollectSpecialBonusPopupSounds getCollectSpecialBonusPopupSounds() {
            return this._collectSpecialBonusPopupSounds;
        }

        public virtual void disposeCollectSpecialBonusPopupSounds() {
            ((Evtero.Components.GameComponent)this._collectSpecialBonusPopupSounds).Dispose();
            this._collectSpecialBonusPopupSounds = null;
        }

        public virtual void initializeClaimRewardPopupSounds() {
            this._claimRewardPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.ClaimRewardPopupSounds>(typeof(lorvinor.sound.ClaimRewardPopupSounds));
        }

        public virtual lorvinor.sound.ClaimRewardPopupSounds getClaimRewardPopupSounds() {
            return this._claimRewardPopupSounds;
        }

        public virtual void disposeClaimRewardPopupSounds() {
            ((Evtero.Components.GameComponent)this._claimRewardPopupSounds).Dispose();
            this._claimRewardPopupSounds = null;
        }

        public virtual void initializePurchaseSuccessfullPopupSounds() {
            this._purchaseSuccessfulPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.PurchaseSuccessfulPopupSounds>(typeof(lorvinor.sound.PurchaseSuccessfulPopupSounds));
        }

        public virtual lorvinor.sound.PurchaseSuccessfulPopupSounds getPurchaseSuccessfullPopupSounds() {
            return this._purchaseSuccessfulPopupSounds;
        }

        public virtual void disposePurchaseSuccessfullPopupSounds() {
            ((Evtero.Components.GameComponent)this._purchaseSuccessfulPopupSounds).Dispose();
            this._purchaseSuccessfulPopupSounds = null;
        }

        /// <summary>
        /// Follows the same initialize, get, dispose cycle as the other popup slots, with no check
        /// on whether the slot already holds an instance.
        /// </summary>
        public virtual void initializeLeagueEndedPopupSounds() {
            this._leagueEndedPopupSounds = this._uiFactory.createAndInitialize<lorvinor.sound.LeagueEndedPopupSounds>(typeof(lorvinor.sound.LeagueEndedPopupSounds));
        }

        public virtual lorvinor.sound.LeagueEndedPopupSounds getLeagueEndedPopupSounds() {
            return this._leagueEndedPopupSounds;
        }

        public virtual void disposeLeagueEndedPopupSounds() {
            ((Evtero.Components.GameComponent)this._leagueEndedPopupSounds).Dispose();
            this._leagueEndedPopupSounds = null;
        }

        public virtual void initializeTargetListSounds() {
            this._targetListSounds = this._uiFactory.createAndInitialize<lorvinor.sound.TargetListSounds>(typeof(lorvinor.sound.TargetListSounds));
        }

        public virtual lorvinor.sound.TargetListSounds getTargetListSounds() {
            return this._targetListSounds;
        }

        /// <summary>
        /// As with the other unguarded dispose methods, this must follow
        /// initializeTargetListSounds. Afterwards getTargetListSounds returns null.
        /// </summary>
        public virtual void disposeTargetListSounds() {
            ((Evtero.Components.GameComponent)this._targetListSounds).Dispose();
            this._targetListSounds = null;
        }

    }

}
