/*
 * Runs a flow for inviting Facebook friends. On start it subscribes to server and invite-logic
 * signals, then either shows a guest user a connect popup or shows a spinner and requests
 * invitation methods. The chosen method (type "3", or a built default) triggers a request for
 * invitable friends. Those friends are filtered against today's stored invite record and shown in
 * a child popup. Friends the user selects are queued and sent in batches of at most 50; the
 * success, cancel and failure callbacks advance or report on that queue, and each successful batch
 * is saved to storage under a day key. onStop removes the spinner and calls remove for every
 * handler onStart attached.
 */
using System;
using hxasync;
using haxe.format;
using haxe.ds;
using hxasync.tools;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.invitefriends;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.facebook;
using lorvinor.log;
using lorvinor.presenters;
using lorvinor.servercommunication;
using sm.shared;
using haxe.lang;

namespace lorvinor.controllers.facebook
{
    public class InviteFriendsController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<object>
    {
        /// <summary>
        /// Only stores dependencies. The spinner is fetched from the factory once here, so the same
        /// overlay instance is added in onStart and removed in onStop.
        /// </summary>
        public InviteFriendsController(PlayerServerCommunicator serverCommunicator, lorvinor.controllers.facebook.invitefriendslogic.IInviteFriendsLogic inviteFriendsLogic, lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic getInvitableFriendsLogic, UserDataProvider userDataProvider, ControllerFactory controllerFactory, lorvinor.presenters.SpinnerOverlayFactory spinnerOverlayFactory, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, lorvinor.storage.IStorage storage, ABTestProvider abTestProvider, lorvinor.events.EventDispatcher eventDispatcher)
        {
            this._serverCommunicator = serverCommunicator;
            this._inviteFriendsLogic = inviteFriendsLogic;
            this._getInvitableFriendsLogic = getInvitableFriendsLogic;
            this._userDataProvider = userDataProvider;
            this._controllerFactory = controllerFactory;
            this._eventDispatcher = eventDispatcher;
            this._storage = storage;
            this._spinner = spinnerOverlayFactory.get_spinner();
            this._analyticsTracker = analyticsTracker;
            this._abTestProvider = abTestProvider;
        }

        /// <summary>
        /// Stores the value that inviteSuccessCb later passes to postReportInvitation, and returns
        /// the value just stored.
        /// </summary>
        public virtual double set_screen(double value)
        {
            return this.screen = value;
        }

        public override void onInitialize()
        {
            // Starts the list of friends invited successfully; inviteSuccessCb appends each
            // finished batch and hands the whole list to removeInvitedFriends.
            this._invitedFriends = new Array<object>();
        }

        public override void onStart()
        {
            InviteFriendsController __temp_this86 = this;
            // onError is a shared handler, created on first use and cached in __hx_current.
            // onCompleteCb wraps it and is given both to the continuations below and to the catch
            // block.
            InviteFriendsController_onStart_534__Fun __temp_handler32896 = InviteFriendsController_onStart_534__Fun.__hx_current != null ? InviteFriendsController_onStart_534__Fun.__hx_current : (InviteFriendsController_onStart_534__Fun.__hx_current = new InviteFriendsController_onStart_534__Fun());
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (__temp_handler32896) );
            global::haxe.lang.Function onCompleteCb = ((global::haxe.lang.Function) (new InviteFriendsController_onStart_365__Fun(onError)) );
            try
            {
                // Handlers are attached before any request is sent, so a reply that arrives right
                // away still finds its callback; onStop calls remove for each of them.
                this._serverCommunicator.onGetInvitationMethodsData.add(new global::haxe.lang.Closure(this, "getInviteMethodsSuccessCb", 1631752079));
                this._serverCommunicator.onGetInvitationMethodsError.add(new global::haxe.lang.Closure(this, "getInviteMethodsFailCb", 947727792));
                (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsSuccess", 1695147094, true)) )) ).add(new global::haxe.lang.Closure(this, "inviteSuccessCb", 1214153785));
                (( global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsCancel", 1755210311, true)) ).add(new global::haxe.lang.Closure(this, "inviteCancelCb", 1326979490));
                (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsFail", 1243181419, true)) )) ).add(new global::haxe.lang.Closure(this, "inviteFailCb", 1842612934));
                (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsSuccess", 309796173, true)) )) ).add(new global::haxe.lang.Closure(this, "onGetInvitableFriendsSuccessCb", 1953695052));

                // The fail handler is attached by editing the signal's slot storage directly. A
                // signal with neither slots nor a single slot takes the handler as its single
                // slot. One that already has a single slot moves it into a new _slots array, and
                // the handler is then pushed. One with an existing array just gets the handler
                // pushed. In every case the handler is registered once.
                global::momo.signals.SignalBase1 invitableFailSignal = (( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsFail", 1241712660, true)) );
                global::haxe.lang.Function invitableFailCb = new global::haxe.lang.Closure(this, "onGetInvitableFriendsFailCb", 384069587);
                if (global::haxe.lang.Runtime.getField(invitableFailSignal, "_slots", 2058594294, true) == null)
                {
                    object singleSlot = global::haxe.lang.Runtime.getField(invitableFailSignal, "_singleSlot", 352592325, true);
                    if (singleSlot == null)
                    {
                        global::haxe.lang.Runtime.setField(invitableFailSignal, "_singleSlot", 352592325, new global::momo.signals.SignalSlot<object>(invitableFailCb, false));
                    }
                    else
                    {
                        global::haxe.lang.Runtime.setField(invitableFailSignal, "_slots", 2058594294, new Array<object>(new object[]{ singleSlot }));
                        global::haxe.lang.Runtime.setField(invitableFailSignal, "_singleSlot", 352592325, null);
                    }
                }

                object invitableFailSlots = global::haxe.lang.Runtime.getField(invitableFailSignal, "_slots", 2058594294, true);
                if (invitableFailSlots != null)
                {
                    (( Array<object>) (Array<object>.__hx_cast<object>(( global::Array) (invitableFailSlots) )) ).push(new global::momo.signals.SignalSlot<object>(invitableFailCb, false));
                }

                (( global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsNoPermission", 1164477670, true)) ).add(new global::haxe.lang.Closure(this, "onGetInvitableFriendsNoPermissionCb", 1413498149));
                // A guest user only gets the connect popup; the invitation-method request is not
                // sent in this branch.
                if (this._userDataProvider.get_isGuestUser())
                {
                // The popup task is wrapped by AsyncCallStack.csWrap and followed by two
                // continuations: the first receives this controller and onCompleteCb, the second
                // onCompleteCb.
                global::haxe.lang.Function __temp_andThenCb32897 = new InviteFriendsController_onStart_39__Fun(onCompleteCb);
                global::haxe.lang.Function __temp_httpTransitionCb32898 = new InviteFriendsController_onStart_33__Fun(__temp_this86, onCompleteCb);
                Task<Unit> __temp_expr94 = null;
                Task<Unit> __temp_asyncOperation32895 = this.showConnectToFBPopup();
                __temp_expr94 = AsyncCallStack.csWrap<Unit>(__temp_asyncOperation32895);
                __temp_expr94.continueWith<object>(__temp_httpTransitionCb32898, null, null).continueWith<object>(__temp_andThenCb32897, null, null);
                }
                else
                {
                    // The spinner stays until onStop removes it; the reply comes back through
                    // getInviteMethodsSuccessCb or getInviteMethodsFailCb, subscribed above.
                    this._spinner.addTo(((global::core.ui.IViewContext<global::Evtero.Scene.V3.ContainerNode>) (this.get_viewContext()) ).get_view());
                    this._serverCommunicator.getInvitationMethods(this._userDataProvider.userId);
                }
            }
            catch (global::System.Exception __temp_catchallException32899)
            {
                // A synchronous throw during setup is recorded in Exceptions.exception, unwrapped
                // from HaxeException to the thrown value, and passed to onCompleteCb, the same
                // handler the continuations hold.
                global::haxe.lang.Exceptions.exception = __temp_catchallException32899;
                object __temp_failureCase32901 = ((object) (__temp_catchallException32899) );
                if (( __temp_failureCase32901 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32901 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32899) ).obj) );
                }

                object error = __temp_failureCase32901;
                onCompleteCb.__hx_invoke1_o(0.0, error);
            }
        }

        /// <summary>
        /// Chooses the invitation method from the server list, then starts loading invitable
        /// friends.
        /// </summary>
        public virtual void getInviteMethodsSuccessCb(InvitationListDTO inviteMethods)
        {
            {
                int _g = 0;
                Array<object> _g1 = inviteMethods.result;
                while (_g < _g1.length)
                {
                    InvitationDTO inviteMethod = ((InvitationDTO) (_g1[_g]) );
                    _g = (_g + 1);
                    // InvitationType is compared as text, so any value whose string form is "3"
                    // matches. The loop does not stop at the first match, so with several matches
                    // the last one is kept.
                    if (string.Equals(global::System.Convert.ToString( inviteMethod.InvitationType ), "3"))
                    {
                        this._inviteMethod = inviteMethod;
                    }
                }
            }

            bool __temp_stmt861 = this._inviteMethod == null;
            // Runs when nothing matched and no method was stored earlier, which includes the empty
            // list passed in by getInviteMethodsFailCb. Falling back to the default method is
            // tracked as an analytics event.
            if (__temp_stmt861)
            {
                this._inviteMethod = this.buildDefaultInviteMethod();
                this._analyticsTracker.trackEvent("InviteFriends_NoSendInviteAction", null, default(global::haxe.lang.Null<int>));
            }

            // Friends are requested only after _inviteMethod is set, because
            // onGetInvitableFriendsSuccessCb and sendInvites read its Body and Subject.
            this._getInvitableFriendsLogic.getIvitableFriends(((double) (70) ));
        }

        public virtual void getInviteMethodsFailCb(lorvinor.servercommunication.commerrors.PFCommError error)
        {
            // A failed request is turned into an empty method list, so the flow goes on with the
            // default method instead of stopping; the error itself is not used.
            InvitationListDTO __temp_stmt863 = default(InvitationListDTO);
            {
                InvitationListDTO _g = new InvitationListDTO();
                {
                    _g.result = new Array<object>(new object[]{});
                }

                __temp_stmt863 = _g;
            }

            this.getInviteMethodsSuccessCb(__temp_stmt863);
        }

        public virtual InvitationDTO buildDefaultInviteMethod()
        {
            // Sets type 3 (parsed from text), zero Version and UrlId, and a fixed Subject and
            // Body. These Version and UrlId values are what inviteSuccessCb reports while the
            // fallback is active.
            return new InvitationDTO() { InvitationType = Std.parseInt("3").value, Version = ((double) (0) ), UrlId = ((double) (0) ), Subject = "VelvaDex", Body = "I've been playing this game a lot recently!"};
        }

        public virtual void onGetInvitableFriendsSuccessCb(Array<object> friends)
        {
            InviteFriendsController __temp_this87 = this;
            InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun __temp_handler32887 = InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun.__hx_current != null ? InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun.__hx_current : (InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun.__hx_current = new InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun());
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (__temp_handler32887) );
            global::haxe.lang.Function onCompleteCb = ((global::haxe.lang.Function) (new InviteFriendsController_onGetInvitableFriendsSuccessCb_365__Fun(onError)) );
            try
            {
                // The friend picker is built on this controller's _viewContext and kept in a
                // field, because the batch callbacks later disable, enable and update it.
                this._inviteFriendsPopupController = this._controllerFactory.createEx<InviteFriendsPopupController>(typeof(InviteFriendsPopupController), default(global::haxe.lang.Null<bool>)).withContext(this._viewContext).build();
                // The reward parameter read from the method Body becomes the popup's reward
                // number; an empty value gives a null reward. For example, a read value of "25" is
                // passed as 25.0 through Std.parseFloat.
                string reward = global::lorvinor.utils.TextUtils.getParamValue(this._inviteMethod.Body, "reward", default(string));
                // The popup gets the friends left after excluding today's stored invites, while
                // the count it receives is the length of the full, unfiltered list.
                this._inviteFriendsPopupController.setupData(this.getFriendsToInvite(friends), friends.length, ( (reward.Length == 0) ? default(global::haxe.lang.Null<double>) : new global::haxe.lang.Null<double>(global::Std.parseFloat(reward), true) ));
                // Selections come back through onFriendsSelected; nothing is sent until the user
                // picks friends.
                this._inviteFriendsPopupController.friendsSelected.add(new global::haxe.lang.Closure(this, "onFriendsSelected", 588922225));
                this.addController(this._inviteFriendsPopupController);
                // Event names end in 1 or 0 depending on isFbIncentInvite, so the two test groups
                // are tracked apart. The same suffix is used in onFriendsSelected and
                // inviteSuccessCb.
                string id = "popups_invitefriends_appear_" + (_abTestProvider.isFbIncentInvite() ? 1 : 0);
                _analyticsTracker.trackEvent( id, null, default(global::haxe.lang.Null<int>));
                
                // The popup's result task goes through the same two-continuation chain as in
                // onStart.
                global::haxe.lang.Function __temp_andThenCb32888 = new InviteFriendsController_onGetInvitableFriendsSuccessCb_39__Fun(onCompleteCb);
                global::haxe.lang.Function __temp_httpTransitionCb32889 = new InviteFriendsController_onGetInvitableFriendsSuccessCb_33__Fun(__temp_this87, onCompleteCb);
                Task<Unit> __temp_expr95 = null;
                Task<Unit> __temp_asyncOperation32886 = this._inviteFriendsPopupController.get_result();
                __temp_expr95 = AsyncCallStack.csWrap<Unit>(__temp_asyncOperation32886);
                __temp_expr95.continueWith<object>(__temp_httpTransitionCb32889, null, null).continueWith<object>(__temp_andThenCb32888, null, null);
            }
            catch (global::System.Exception __temp_catchallException32890)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32890;
                object __temp_failureCase32892 = ((object) (__temp_catchallException32890) );
                if (( __temp_failureCase32892 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32892 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32890) ).obj) );
                }

                object error = __temp_failureCase32892;
                onCompleteCb.__hx_invoke1_o(0.0, error);
            }
        }

        public virtual Array<object> getFriendsToInvite(Array<object> friends)
        {
            // Today's invites are stored as JSON holding a date key and a "|; "-joined id string,
            // in the form that saveInvitedFriends writes.
            string dateKey = this.createDateKey();
            object storedInvitedFriends = this._storage.get("invitedFriends", default(global::haxe.lang.Null<bool>));
            // A null value, the text "null" or "" counts as nothing stored, and the list is
            // returned unchanged.
            if (storedInvitedFriends != null && !global::haxe.lang.Runtime.eq(storedInvitedFriends, "null") && !global::haxe.lang.Runtime.eq(storedInvitedFriends, ""))
            {
                object parsedInvited = null;
                string jsonInvited = global::haxe.lang.Runtime.toString(storedInvitedFriends);
                parsedInvited = new JsonParser(jsonInvited).parseRec();
                bool __temp_stmt873 = !(string.Equals(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(parsedInvited, "date", (int)(1113806382), (bool)(true))), dateKey));
                // A record from another day is cleared from storage and the full list is returned,
                // so the exclusion only holds on the day the record was written.
                if (__temp_stmt873)
                {
                    this._storage.save("invitedFriends", "", default(global::haxe.lang.Null<bool>));
                    return friends;
                }

                // The stored string is split on the same "|; " separator that saveInvitedFriends
                // joins with. filter then builds a new array from the friends the predicate, given
                // those ids, keeps.
                Array<object> invitedFriends = global::haxe.lang.StringExt.split(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(parsedInvited, "friends", (int)(1583724629), (bool)(true))), "|; ");
                friends = friends.filter(new InviteFriendsController_getFriendsToInvite_187__Fun(invitedFriends));
            }

            return friends;
        }

        public virtual string createDateKey()
        {
            // Builds the key from Date.now(): year, zero-based month and day, joined by single
            // spaces. For day 5 of month 3, the last two parts are "2" and "5". The key only needs
            // to match between saveInvitedFriends and getFriendsToInvite, which both call this
            // method.
            global::System.DateTime time = default(global::System.DateTime);
            {
                Date __temp_stmt874 = Date.now();
                time = __temp_stmt874.date;
            }

            return ((((global::haxe.lang.Runtime.toString(time.Year) + " ") + global::haxe.lang.Runtime.toString((time.Month - 1))) + " ") + global::haxe.lang.Runtime.toString(time.Day));
        }

        public virtual void onFriendsSelected(Array<object> selectedFriends)
        {
            // Tracks the send click with the number of selected friends. It then disables the
            // popup while batches are in flight and copies the selection, so the queue can be
            // consumed with shift without changing the caller's array.
            string id = "popups_invitefriends_clickedsend_" + (_abTestProvider.isFbIncentInvite() ? 1 : 0);
            StringMap<object> properties = new StringMap<object>();
            properties.set("NumberOfSelectedFriends", global::System.Convert.ToString( selectedFriends.length ));
            _analyticsTracker.trackEvent(id, properties, default(global::haxe.lang.Null<int>));
            this._inviteFriendsPopupController.disable();
            this._friendsToInvite = selectedFriends.copy();
            this.sendInvites();
        }

        public virtual void sendInvites()
        {
            // Takes the first batch of at most 50 queued friends into _partToInvite without
            // removing them from _friendsToInvite; the success and cancel callbacks shift them off
            // afterwards. For example, 120 selected friends go out as batches of 50, 50 and 20.
            this._partToInvite = new Array<object>();
            int partSize = 0;
            bool __temp_stmt875 = this._friendsToInvite.length > 50;
            if (__temp_stmt875)
            {
                partSize = 50;
            }
            else
            {
                // With an empty queue the batch is empty, and inviteFriends is still called with
                // no ids.
                partSize = this._friendsToInvite.length;
            }

            {
                int _g = 0;
                while (_g < partSize)
                {
                    int i = _g++;
                    this._partToInvite.push(((lorvinor.facebook.FacebookFriend) (this._friendsToInvite[i]) ));
                }
            }

            // Batch friends are mapped through the cached toFriendId function. The message is the
            // method Body with its "reward" tag removed, and the Body is also passed as the third
            // argument.
            InviteFriendsController_sendInvites_214__Fun toFriendId = InviteFriendsController_sendInvites_214__Fun.__hx_current != null ? InviteFriendsController_sendInvites_214__Fun.__hx_current : (InviteFriendsController_sendInvites_214__Fun.__hx_current = new InviteFriendsController_sendInvites_214__Fun());
            Array<object> __temp_friendIds132 = this._partToInvite.map<object>(toFriendId);
            this._inviteFriendsLogic.inviteFriends(this._inviteMethod.Subject, global::lorvinor.utils.TextUtils.getMessageWithoutTag(this._inviteMethod.Body, "reward", this._inviteMethod.Body), __temp_friendIds132);
        }

        public virtual void onGetInvitableFriendsFailCb(object error)
        {
            // Shows a generic error popup when the invitable-friends request fails; the error
            // argument is not shown to the user.
            InviteFriendsController __temp_this88 = this;
            InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun __temp_handler32879 = InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun.__hx_current != null ? InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun.__hx_current : (InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun.__hx_current = new InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun());
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (__temp_handler32879) );
            global::haxe.lang.Function onCompleteCb = ((global::haxe.lang.Function) (new InviteFriendsController_onGetInvitableFriendsFailCb_365__Fun(onError)) );
            try
            {
                global::haxe.lang.Function __temp_andThenCb32880 = new InviteFriendsController_onGetInvitableFriendsFailCb_39__Fun(onCompleteCb);
                global::haxe.lang.Function __temp_httpTransitionCb32881 = new InviteFriendsController_onGetInvitableFriendsFailCb_33__Fun(__temp_this88, onCompleteCb);
                Task<SystemPopupResult> __temp_expr96 = null;
                // The popup task goes through the same wrap and two continuations as in onStart,
                // and a setup throw is reported to onCompleteCb.
                Task<SystemPopupResult> __temp_asyncOperation32878 = this.showErrorPopup(new SystemPopupData("Facebook Error", "Error on get friends list.", default(string), default(string)), default(string));
                __temp_expr96 = AsyncCallStack.csWrap<SystemPopupResult>(__temp_asyncOperation32878);
                __temp_expr96.continueWith<object>(__temp_httpTransitionCb32881, null, null).continueWith<object>(__temp_andThenCb32880, null, null);
            }
            catch (global::System.Exception __temp_catchallException32882)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32882;
                object __temp_failureCase32884 = ((object) (__temp_catchallException32882) );
                if (( __temp_failureCase32884 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32884 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32882) ).obj) );
                }

                object error1 = __temp_failureCase32884;
                onCompleteCb.__hx_invoke1_o(0.0, error1);
            }
        }

        public virtual void onGetInvitableFriendsNoPermissionCb()
        {
            // Shows a permissions popup whose button text is "ALLOW"; what follows once it closes
            // is handled by the continuations.
            InviteFriendsController __temp_this89 = this;
            InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun __temp_handler32870 = InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun.__hx_current != null ? InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun.__hx_current : (InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun.__hx_current = new InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun());
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (__temp_handler32870) );
            global::haxe.lang.Function onCompleteCb = ((global::haxe.lang.Function) (new InviteFriendsController_onGetInvitableFriendsNoPermissionCb_365__Fun(onError)) );
            try
            {
                global::haxe.lang.Function __temp_andThenCb32871 = new InviteFriendsController_onGetInvitableFriendsNoPermissionCb_39__Fun(onCompleteCb);
                global::haxe.lang.Function __temp_httpTransitionCb32872 = new InviteFriendsController_onGetInvitableFriendsNoPermissionCb_33__Fun(__temp_this89, onCompleteCb);
                Task<SystemPopupResult> __temp_expr97 = null;
                Task<SystemPopupResult> __temp_asyncOperation32869 = this.showErrorPopup(new SystemPopupData("Permissions Needed", "Please allow friend permissions to send invites to your friends.", "ALLOW", default(string)), default(string));
                __temp_expr97 = AsyncCallStack.csWrap<SystemPopupResult>(__temp_asyncOperation32869);
                __temp_expr97.continueWith<object>(__temp_httpTransitionCb32872, null, null).continueWith<object>(__temp_andThenCb32871, null, null);
            }
            catch (global::System.Exception __temp_catchallException32873)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32873;
                object __temp_failureCase32875 = ((object) (__temp_catchallException32873) );
                if (( __temp_failureCase32875 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32875 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32873) ).obj) );
                }

                object error = __temp_failureCase32875;
                onCompleteCb.__hx_invoke1_o(0.0, error);
            }
        }

        public override void onStop()
        {
            // Undoes onStart. It removes the spinner from the view and calls remove for each
            // handler added there, each time with a new Closure naming the same target and method.
            this._spinner.removeFrom(((global::core.ui.IViewContext<global::Evtero.Scene.V3.ContainerNode>) (this.get_viewContext()) ).get_view());
            this._serverCommunicator.onGetInvitationMethodsData.remove(new global::haxe.lang.Closure(this, "getInviteMethodsSuccessCb", 1631752079));
            this._serverCommunicator.onGetInvitationMethodsError.remove(new global::haxe.lang.Closure(this, "getInviteMethodsFailCb", 947727792));
            (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsSuccess", 1695147094, true)) )) ).remove(new global::haxe.lang.Closure(this, "inviteSuccessCb", 1214153785));
            (( global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsCancel", 1755210311, true)) ).remove(new global::haxe.lang.Closure(this, "inviteCancelCb", 1326979490));
            (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._inviteFriendsLogic, "onInviteFriendsFail", 1243181419, true)) )) ).remove(new global::haxe.lang.Closure(this, "inviteFailCb", 1842612934));
            (( global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(( global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsSuccess", 309796173, true)) )) ).remove(new global::haxe.lang.Closure(this, "onGetInvitableFriendsSuccessCb", 1953695052));
            // This handler was attached by editing the slot storage directly, and here it is
            // removed through a dynamic call to the signal's remove.
            global::haxe.lang.Runtime.callField(global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsFail", 1241712660, true), "remove", 76061764, new Array<object>(new object[]{ new global::haxe.lang.Closure(this, "onGetInvitableFriendsFailCb", 384069587) }));
            (( global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(this._getInvitableFriendsLogic, "onGetInvitableFriendsNoPermission", 1164477670, true)) ).remove(new global::haxe.lang.Closure(this, "onGetInvitableFriendsNoPermissionCb", 1413498149));
        }

        public override void onDispose()
        {
        }

        public virtual void inviteSuccessCb(FacebookInvitedFriendsDTO invitedFriends)
        {
            // Handles one successful batch: reports it to the server with the screen value and the
            // active method's Version and UrlId, then moves the batch out of the queue.
            this._serverCommunicator.postReportInvitation(this._userDataProvider.userId, "1", "3", invitedFriends.to, this.screen, this._inviteMethod.Version, this._inviteMethod.UrlId, 3, false);
            string id = "popups_invitefriends_invitecompleted_" + (_abTestProvider.isFbIncentInvite() ? 1 : 0);
            StringMap<object> properties = new StringMap<object>();
            properties.set("NumberOfSelectedFriends", global::System.Convert.ToString( this._partToInvite.length ));
            _analyticsTracker.trackEvent(id, properties, default(global::haxe.lang.Null<int>));
            // One friend is shifted from the head of _friendsToInvite for each batch entry.
            // sendInvites took the batch from the head, so these are the same friends, and
            // afterwards the queue starts at the next batch.
            Array<object> __temp_invitedToSave133 = new Array<object>();
            {
                int _g = 0;
                Array<object> _g1 = this._partToInvite;
                while (_g < _g1.length)
                {
                    lorvinor.facebook.FacebookFriend friend = ((lorvinor.facebook.FacebookFriend) (_g1[_g]) );
                    _g = (_g + 1);
                    __temp_invitedToSave133.push(((lorvinor.facebook.FacebookFriend) (this._friendsToInvite.shift().value) ));
                }
            }

            // Only this batch is passed on: it is saved for today, dispatched as
            // FRIENDS_INVITE_OCCURED with its count, and counted as InviteSent.
            this.saveInvitedFriends(__temp_invitedToSave133);
            this._eventDispatcher.dispatchEvent("FRIENDS_INVITE_OCCURED", ((object) (__temp_invitedToSave133.length) ));
            this._analyticsTracker.trackKeyPerformanceEvent("InviteSent", new Null<int>(__temp_invitedToSave133.length, true));
            // concat returns a new array, so _invitedFriends keeps every friend invited since
            // onInitialize.
            this._invitedFriends = this._invitedFriends.concat(__temp_invitedToSave133);
            this._partToInvite = new Array<object>();
            // If friends are still queued, the next batch is sent at once. Otherwise the popup is
            // re-enabled and every friend invited so far is removed from it.
            bool __temp_stmt880 = this._friendsToInvite.length > 0;
            if (__temp_stmt880)
            {
                this.sendInvites();
            }
            else
            {
                this._inviteFriendsPopupController.enable();
                this._inviteFriendsPopupController.removeInvitedFriends(this._invitedFriends);
            }
        }

        /// <summary>
        /// A cancelled batch is dropped from the head of the queue without being saved or reported,
        /// and the remaining batches are still sent. The popup is re-enabled only once the queue is
        /// empty, and removeInvitedFriends is not called here.
        /// </summary>
        public virtual void inviteCancelCb()
        {
            {
                int _g = 0;
                Array<object> _g1 = this._partToInvite;
                while (_g < _g1.length)
                {
                    lorvinor.facebook.FacebookFriend friend = ((lorvinor.facebook.FacebookFriend) (_g1[_g]) );
                    _g = (_g + 1);
                    this._friendsToInvite.shift();
                }
            }

            this._partToInvite = new Array<object>();
            bool __temp_stmt882 = this._friendsToInvite.length > 0;
            if (__temp_stmt882)
            {
                this.sendInvites();
            }
            else
            {
                this._inviteFriendsPopupController.enable();
            }
        }

        public virtual void inviteFailCb(FacebookError error)
        {
            InviteFriendsController __temp_this90 = this;
            InviteFriendsController_inviteFailCb_534__Fun __temp_handler32861 = InviteFriendsController_inviteFailCb_534__Fun.__hx_current != null ? InviteFriendsController_inviteFailCb_534__Fun.__hx_current : (InviteFriendsController_inviteFailCb_534__Fun.__hx_current = new InviteFriendsController_inviteFailCb_534__Fun());
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (__temp_handler32861) );
            global::haxe.lang.Function onCompleteCb = ((global::haxe.lang.Function) (new InviteFriendsController_inviteFailCb_365__Fun(onError)) );
            try
            {
                // The failure is logged into PFLog.LOGS with its code and message. After each push
                // at most one oldest entry is dropped, which holds the log at 150 lines once it
                // reaches that size.
                string errMsg = ((("Facebook Error on invite code = " + error.get_errorCode()) + "; message = ") + error.get_errorMessage());
                string logLine = "[TalleNo] " + errMsg;
                PFLog.LOGS.push(logLine);
                if (PFLog.LOGS.length > 150)
                {
                    PFLog.LOGS.shift();
                }

                // An error popup follows through the usual continuation chain; this method itself
                // leaves _friendsToInvite and _partToInvite as they were.
                global::haxe.lang.Function __temp_andThenCb32862 = new InviteFriendsController_inviteFailCb_39__Fun(onCompleteCb);
                global::haxe.lang.Function __temp_httpTransitionCb32863 = new InviteFriendsController_inviteFailCb_33__Fun(__temp_this90, onCompleteCb);
                Task<SystemPopupResult> __temp_expr98 = null;
                Task<SystemPopupResult> __temp_asyncOperation32860 = this.showErrorPopup(new SystemPopupData("Facebook Error", "Invitation failed", default(string), default(string)), default(string));
                __temp_expr98 = AsyncCallStack.csWrap<SystemPopupResult>(__temp_asyncOperation32860);
                __temp_expr98.continueWith<object>(__temp_httpTransitionCb32863, null, null).continueWith<object>(__temp_andThenCb32862, null, null);
            }
            catch (global::System.Exception __temp_catchallException32864)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32864;
                object __temp_failureCase32866 = ((object) (__temp_catchallException32864) );
                if (( __temp_failureCase32866 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32866 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32864) ).obj) );
                }

                object error1 = __temp_failureCase32866;
                onCompleteCb.__hx_invoke1_o(0.0, error1);
            }
        }

        public virtual void saveInvitedFriends(Array<object> invited)
        {
            // Merges a batch into today's stored record. A record with the same date gets the new
            // ids appended after "|; ". A missing record, or one from another day, is replaced by
            // a record holding only the new ids under today's key.
            string dateKey = this.createDateKey();
            InvitedFriends result = new InvitedFriends();
            string storedInvitedFriends = global::haxe.lang.Runtime.toString(this._storage.get("invitedFriends", default(global::haxe.lang.Null<bool>)));
            if (!string.Equals(storedInvitedFriends, default(string)) && !string.Equals(storedInvitedFriends, "null") && !string.Equals(storedInvitedFriends, ""))
            {
                object parsedInvited = new JsonParser(storedInvitedFriends).parseRec();
                bool __temp_stmt891 = string.Equals(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(parsedInvited, "date", (int)(1113806382), (bool)(true))), dateKey);
                if (__temp_stmt891)
                {
                    InviteFriendsController_saveInvitedFriends_318__Fun toFriendId = InviteFriendsController_saveInvitedFriends_318__Fun.__hx_current != null ? InviteFriendsController_saveInvitedFriends_318__Fun.__hx_current : (InviteFriendsController_saveInvitedFriends_318__Fun.__hx_current = new InviteFriendsController_saveInvitedFriends_318__Fun());
                    result.date = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(parsedInvited, "date", (int)(1113806382), (bool)(true)));
                    // For example, stored friends "a|; b" plus a batch holding c becomes "a|; b|;
                    // c", while the stored date is kept.
                    result.friends = ((global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(parsedInvited, "friends", (int)(1583724629), (bool)(true)))) + "|; ") + invited.map<object>(toFriendId).join("|; ");
                }
                else
                {
                    InviteFriendsController_saveInvitedFriends_324__Fun toFriendId = InviteFriendsController_saveInvitedFriends_324__Fun.__hx_current != null ? InviteFriendsController_saveInvitedFriends_324__Fun.__hx_current : (InviteFriendsController_saveInvitedFriends_324__Fun.__hx_current = new InviteFriendsController_saveInvitedFriends_324__Fun());
                    result = new InvitedFriends();
                    result.date = dateKey;
                    result.friends = invited.map<object>(toFriendId).join("|; ");
                }
            }
            else
            {
                InviteFriendsController_saveInvitedFriends_332__Fun toFriendId = InviteFriendsController_saveInvitedFriends_332__Fun.__hx_current != null ? InviteFriendsController_saveInvitedFriends_332__Fun.__hx_current : (InviteFriendsController_saveInvitedFriends_332__Fun.__hx_current = new InviteFriendsController_saveInvitedFriends_332__Fun());
                result = new InvitedFriends();
                result.date = dateKey;
                result.friends = invited.map<object>(toFriendId).join("|; ");
            }

            // The result is written back as JSON under the same "invitedFriends" key that
            // getFriendsToInvite reads.
            this._storage.save("invitedFriends", JsonPrinter.print(result, default(global::haxe.lang.Function), default(string)), default(global::haxe.lang.Null<bool>));
        }

        public virtual Task<SystemPopupResult> showErrorPopup(SystemPopupData error, string buttonName)
        {
            bool __temp_stmt899 = string.Equals(buttonName, default(string));
            if (__temp_stmt899)
            {
                buttonName = "";
            }

            InviteFriendsController __temp_this91 = this;
            // The returned task comes from slot, not from the popup directly. The popup's result
            // reaches slot through the continuations, which are given slot, and a setup throw goes
            // to handleFail, which is built around the handler holding slot.
            TaskCompletionSource<SystemPopupResult> slot = new TaskCompletionSource<SystemPopupResult>(default(global::hxasync.cancellation.CancellationTokenSource));
            InviteFriendsController_showErrorPopup_545__Fun __temp_handler32852 = new InviteFriendsController_showErrorPopup_545__Fun(slot);
            global::haxe.lang.Function handleFail = ((global::haxe.lang.Function) (new InviteFriendsController_showErrorPopup_365__Fun(((global::haxe.lang.Function) (__temp_handler32852) ))) );
            try
            {
                // The popup is built on get_viewContext(), given the error data and added as a
                // child controller before its result is awaited.
                ErrorPopupController popupController = this._controllerFactory.createEx<ErrorPopupController>(typeof(ErrorPopupController), default(global::haxe.lang.Null<bool>)).withContext(this.get_viewContext()).build();
                popupController.setErrorData(error);
                this.addController(popupController);
                global::haxe.lang.Function __temp_andThenCb32853 = new InviteFriendsController_showErrorPopup_39__Fun(handleFail);
                global::haxe.lang.Function __temp_httpTransitionCb32854 = new InviteFriendsController_showErrorPopup_33__Fun(popupController, __temp_this91, handleFail, slot);
                Task<SystemPopupResult> __temp_expr100 = null;
                Task<SystemPopupResult> __temp_asyncOperation32851 = popupController.get_result();
                __temp_expr100 = AsyncCallStack.csWrap<SystemPopupResult>(__temp_asyncOperation32851);
                __temp_expr100.continueWith<object>(__temp_httpTransitionCb32854, null, null).continueWith<object>(__temp_andThenCb32853, null, null);
            }
            catch (global::System.Exception __temp_catchallException32855)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32855;
                object __temp_failureCase32857 = ((object) (__temp_catchallException32855) );
                if (( __temp_failureCase32857 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32857 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32855) ).obj) );
                }

                object error1 = __temp_failureCase32857;
                handleFail.__hx_invoke1_o(0.0, error1);
            }

            return slot.task;
        }

        public virtual Task<Unit> showConnectToFBPopup()
        {
            InviteFriendsController __temp_this92 = this;
            // Works like showErrorPopup: a ConnectToInvitePopupController is added as a child, and
            // its SystemPopupResult is carried by the continuations into the Task<Unit> returned
            // through slot.
            TaskCompletionSource<Unit> slot = new TaskCompletionSource<Unit>(default(global::hxasync.cancellation.CancellationTokenSource));
            InviteFriendsController_showConnectToFBPopup_545__Fun __temp_handler32843 = new InviteFriendsController_showConnectToFBPopup_545__Fun(slot);
            global::haxe.lang.Function onError = ((global::haxe.lang.Function) (new InviteFriendsController_showConnectToFBPopup_365__Fun(((global::haxe.lang.Function) (__temp_handler32843) ))) );
            try
            {
                ConnectToInvitePopupController popupController = this._controllerFactory.createEx<ConnectToInvitePopupController>(typeof(ConnectToInvitePopupController), default(global::haxe.lang.Null<bool>)).withContext(this.get_viewContext()).build();
                this.addController(popupController);
                global::haxe.lang.Function __temp_andThenCb32844 = new InviteFriendsController_showConnectToFBPopup_39__Fun(onError);
                global::haxe.lang.Function __temp_httpTransitionCb32845 = new InviteFriendsController_showConnectToFBPopup_33__Fun(popupController, __temp_this92, onError, slot);
                Task<SystemPopupResult> __temp_expr101 = null;
                Task<SystemPopupResult> __temp_asyncOperation32842 = popupController.get_result();
                __temp_expr101 = AsyncCallStack.csWrap<SystemPopupResult>(__temp_asyncOperation32842);
                __temp_expr101.continueWith<object>(__temp_httpTransitionCb32845, null, null).continueWith<object>(__temp_andThenCb32844, null, null);
            }
            catch (global::System.Exception __temp_catchallException32846)
            {
                global::haxe.lang.Exceptions.exception = __temp_catchallException32846;
                object __temp_failureCase32848 = ((object) (__temp_catchallException32846) );
                if (( __temp_failureCase32848 is global::haxe.lang.HaxeException ))
                {
                    __temp_failureCase32848 = ((object) (((global::haxe.lang.HaxeException) (__temp_catchallException32846) ).obj) );
                }

                object error = __temp_failureCase32848;
                onError.__hx_invoke1_o(0.0, error);
            }

            return slot.task;
        }

        public lorvinor.controllers.facebook.invitefriendslogic.IInviteFriendsLogic _inviteFriendsLogic;
        public lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic _getInvitableFriendsLogic;
        public PlayerServerCommunicator _serverCommunicator;
        public UserDataProvider _userDataProvider;
        /// <summary>
        /// Active invitation method. It is set in getInviteMethodsSuccessCb and later read for
        /// Body, Subject, Version and UrlId, so those readers expect it to be non-null.
        /// </summary>
        public InvitationDTO _inviteMethod;
        public ControllerFactory _controllerFactory;
        /// <summary>
        /// Single spinner overlay taken from the factory in the constructor; onStart adds it for
        /// non-guest users and onStop removes it.
        /// </summary>
        public SpinnerOverlay _spinner;
        public lorvinor.events.EventDispatcher _eventDispatcher;
        public lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
        public lorvinor.storage.IStorage _storage;
        /// <summary>
        /// Queue of selected friends not yet handled; its head holds the batch in flight.
        /// </summary>
        public Array<object> _friendsToInvite;
        /// <summary>
        /// Current batch of at most 50 friends; it is reset to empty after each success or cancel.
        /// </summary>
        public Array<object> _partToInvite;
        /// <summary>
        /// Every friend invited successfully since onInitialize; passed to the popup's
        /// removeInvitedFriends once the queue is empty.
        /// </summary>
        public Array<object> _invitedFriends;
        /// <summary>
        /// Created in onGetInvitableFriendsSuccessCb; onFriendsSelected and the batch callbacks
        /// call it, so they expect it to exist.
        /// </summary>
        public InviteFriendsPopupController _inviteFriendsPopupController;
        public ABTestProvider _abTestProvider;
        /// <summary>
        /// Sent with each server invitation report in inviteSuccessCb; set through set_screen.
        /// </summary>
        public double screen;
    }
}
