using System;
using haxe.lang;
using hxasync;
using hxasync.tools;
using lorvinor.controllers.ftue;
using lorvinor.controllers.popup;
using lorvinor.data.dto;
using lorvinor.log;
using lorvinor.presenters;
using lorvinor.serverpopup;
using lorvinor.servercommunication;
using sydenor.common.controllers.infra;
namespace lorvinor.controllers
{
	/// <summary>
	/// The steps the root controller takes when a controller it built is ready or finishes: from
	/// the preloader and the login to the lobby, the game table and back.
	/// </summary>
	public partial class RootController
	{
		/// <summary>
		/// The preloader stays on the root scene until the lobby hides it.
		/// </summary>
		public virtual Action<PreloaderController> PreloaderControllerCallback()
		{
			return (preloaderController) =>
			{
				this._preloaderController = preloaderController;
				this.addController(preloaderController);
				this._preloaderShownTCS.trySetResult(null);
			};
		}

		/// <summary>
		/// After a successful login the loading gates come up and the settings and deep link are
		/// handled; then the login task ends, so the FTUE package starts loading, and the game goes
		/// on to the tutorial, the game the player left or the lobby.
		/// </summary>
		public virtual Action<LoginController> LobbyControllerLoginCallback(TaskCompletionSource<Unit> tcs)
		{
			return (loginController) =>
			{
				this._loginController = loginController;
				this.addController(loginController);
				loginController.get_result().csWrap().continueWith((LoginResult loginResult) =>
				{
					this.checkLoginResult(loginResult).csWrap().continueWith((Unit checkedResult) =>
					{
						if (!loginResult.success)
						{
							tcs.setResult(null);
							return;
						}
						this._gatesController = this._controllerFactory.createEx<GatesController>(typeof(GatesController), null).withContext(this.get_viewContext()).withCanvas(this._rootScene).build();
						this.addController(this._gatesController);
						this.getUserSettings().csWrap().continueWith((Unit settings) =>
						{
							this.proceedDeepLinking().csWrap().continueWith((Unit deepLink) =>
							{
								AuthInfoDTO authData = this._userDataProvider.get_userData().getAuthData();
								FtueData ftueData = this._serverPopupController.createFtueData(authData.popups);
								tcs.setResult(null);
								if (ftueData != null && ftueData.progress <= 50)
								{
									this.proceedFtueFixedGame(ftueData).csWrap().continueWith((FtueController ftueController) =>
									{
										this.continueFtueGame(authData.GameId, ftueData, ftueController);
									});
								}
								else if (!string.IsNullOrEmpty(authData.GameId))
								{
									this.continueGame(authData.GameId);
								}
								else
								{
									this.removeLoginController();
									this.loadLobby(null, false, ftueData, new Null<bool>(true, true));
								}
							});
						});
					});
				});
			};
		}

		public virtual Action<PlayerSettingsController> UserSettingsControllerLoginCallback(TaskCompletionSource<Unit> tcs)
		{
			return (settingsController) =>
			{
				this.addController(settingsController);
				settingsController.get_result().csWrap().continueWith((Unit result) =>
				{
					this.removeController(settingsController);
					tcs.setResult(null);
				});
			};
		}

		/// <summary>
		/// A loaded lobby is shown; a lobby that could not be loaded shows the reconnect popup.
		/// </summary>
		public virtual Action<GetLobbyController> LobbyControllerCallback(ControllerResultBase result, bool reloaded, FtueData ftueData, bool closeGatesOnLogin)
		{
			return (getLobbyController) =>
			{
				this.addController(getLobbyController);
				getLobbyController.get_result().csWrap().continueWith((GetLobbyResult lobbyResult) =>
				{
					this.removeController(getLobbyController);
					if (lobbyResult.type == GetLobbyResultType.Success)
					{
						this.showLobby(result, lobbyResult.data, reloaded, ftueData, new Null<bool>(closeGatesOnLogin, true));
					}
					else
					{
						this.showReconnectPopup(NetworkErrorHelper.getReconnectPopupDataFromError(lobbyResult.error));
					}
				});
			};
		}

		/// <summary>
		/// The lobby replaces the preloader, the spinner and the login; the gates open over it.
		/// </summary>
		public virtual Action<LobbyController> LobbyControllerLoginCallback(ControllerResultBase result, bool reloaded, FtueData ftueData, LobbyDTO data, bool closeGatesOnLogin)
		{
			return (lobbyController) =>
			{
				Null<double> lastPlayedTableId = default(Null<double>);
				if (result is LobbyResult)
				{
					lastPlayedTableId = new Null<double>(((LobbyResult) (result) ).id, true);
				}
				lobbyController.setupLobby(data, lastPlayedTableId, reloaded, ftueData);
				this.addController(lobbyController);
				this.hidePreloader();
				this.hideFtueLoader();
				if (this._spinnerOverlay != null)
				{
					this.hideSpinerOverlay();
				}
				this.removeLoginController();
				this.preloadFastPurchaseItems();
				if (closeGatesOnLogin)
				{
					this.closeGatesOnLogin().csWrap().continueWith((Unit closed) =>
					{
						this.openGates();
					});
				}
				else
				{
					this.openGates();
				}
				this.resumeLobby(lobbyController);
			};
		}

		/// <summary>
		/// Leaving the lobby: a table to play at, a Facebook connect or a logout.
		/// </summary>
		public virtual Action<LobbyResult> ResumeLobbyCallback(LobbyController lobbyController)
		{
			return (lobbyResult) =>
			{
				if (lobbyResult.type == LobbyResultType.OnlineGame)
				{
					this.removeController(lobbyController);
					this.loadGameTable(lobbyResult);
				}
				else if (lobbyResult.type == LobbyResultType.FBConnect)
				{
					this.connectToFacebook(lobbyController, default(Null<bool>)).csWrap().continueWith((Unit connected) =>
					{
						this.resumeLobby(lobbyController);
					});
				}
				else
				{
					this.logout(lobbyController);
				}
			};
		}

		/// <summary>
		/// A seat at the table opens the game table with the round the server answered; a failed
		/// registration shows the error and goes back to the lobby.
		/// </summary>
		public virtual Action<RegisterGameController> GameTableControllerRegistrationCallback(LobbyResult lobbyResult)
		{
			return (registerGameController) =>
			{
				// The buy-in chosen in the buy-in popup, else the table's minimum.
				registerGameController.minBuyIn = lobbyResult.selectedBuyIn.hasValue ? lobbyResult.selectedBuyIn.@value : lobbyResult.minBuyIn;
				this.addController(registerGameController);
				registerGameController.get_result().csWrap().continueWith((RegisterGameResult registerResult) =>
				{
					this.removeController(registerGameController);
					if (registerResult.type == RegisterGameResultType.Success)
					{
						this.showGameTable(lobbyResult, registerResult.roundInfo.GameId, registerResult.roundInfo);
					}
					else
					{
						this.showErrorPopup(new SystemPopupData("Oops...", "Please try to buy in once again.", (string) null, (string) null)).csWrap().continueWith((SystemPopupResult closed) =>
						{
							this.loadLobby(lobbyResult, true, null);
						});
					}
				});
			};
		}

		/// <summary>
		/// The table plays until the player leaves: back to the lobby, or on to the Facebook connect.
		/// </summary>
		public virtual Action<GameTableController> PokerGameTableControllerCallback(double tableId, LobbyResult lobbyResult, PokerRoundInfoDTO pokerRoundInfo)
		{
			return (gameTableController) =>
			{
				gameTableController.setupGame(pokerRoundInfo, lobbyResult.leagueInfo, lobbyResult.image);
				this.addController(gameTableController);
				this.openGates();
				gameTableController.get_result().csWrap().continueWith((GameResult gameResult) =>
				{
					this.removeController(gameTableController);
					if (gameResult.type == GameResultType.FbConnect)
					{
						this.connectToFacebookFromGameTable(gameResult);
					}
					else
					{
						this.loadLobby(lobbyResult, true, null);
					}
				});
			};
		}

		/// <summary>
		/// A game the player left open goes on at its table; one that cannot goes to the lobby.
		/// </summary>
		public virtual Action<ContinueGameResult> ContinueGameControllerResultCallback(ContinueGameController continueGameController)
		{
			return (continueGameResult) =>
			{
				this.removeController(continueGameController);
				this.removeLoginController();
				if (continueGameResult.type == ContinueGameResultType.Success)
				{
					LobbyResult lobbyResult = new LobbyResult(continueGameController, LobbyResultType.OnlineGame);
					lobbyResult.id = continueGameResult.roundInfo.GameId;
					lobbyResult.minBuyIn = continueGameResult.roundInfo.MinimumBuyIn;
					lobbyResult.maxBuyIn = continueGameResult.roundInfo.MaxBuyIn;
					lobbyResult.bigBlind = continueGameResult.roundInfo.BigBlind;
					lobbyResult.image = this._userDataProvider.get_userData().lastPlayedTableImage;
					lobbyResult.leagueInfo = this._sessionDataProvider.leagueInfo;
					this.showGameTable(lobbyResult, continueGameResult.roundInfo.GameId, continueGameResult.roundInfo);
				}
				else
				{
					this.loadLobby(null, false, null, new Null<bool>(true, true));
				}
			};
		}

		public virtual Action<GetStoreResult> GetStoreControllerCallback(GetStoreController getStoreController)
		{
			return (getStoreResult) =>
			{
				this.removeController(getStoreController);
				if (getStoreResult.type == GetStoreResultType.Success) this._fastPurchaseItemsProvider.setupFastPurchaseItems(getStoreResult.data.Items);
			};
		}

		/// <summary>
		/// A Facebook connect from the lobby logs in again and reloads the lobby for the new user.
		/// </summary>
		public virtual Action<LoginController> FacebookLoginControllerCallback(TaskCompletionSource<Unit> tcs, LobbyController lobbyController, bool lobbyAdded)
		{
			return (loginController) =>
			{
				this.addController(loginController);
				loginController.get_result().csWrap().continueWith((LoginResult loginResult) =>
				{
					this.removeController(loginController);
					this.hideSpinerOverlay();
					if (loginResult.success)
					{
						if (lobbyAdded)
						{
							this.removeController(lobbyController);
						}
						this.loadLobby(loginResult, true, null);
					}
					else if (!loginResult.cancelled)
					{
						this.showReconnectPopup(null);
					}
					tcs.setResult(null);
				});
			};
		}

		/// <summary>
		/// After a logout the player starts again as a guest.
		/// </summary>
		public virtual Action<LogoutController> FacebookLogoutControllerCallback(LobbyController lobbyController, TaskCompletionSource<Unit> tcs)
		{
			return (logoutController) =>
			{
				this.addController(logoutController);
				logoutController.get_result().csWrap().continueWith((Unit loggedOut) =>
				{
					this.removeController(logoutController);
					this.removeController(lobbyController);
					this.hideSpinerOverlay();
					this.login().csWrap().continueWith((Unit loggedIn) =>
					{
						tcs.setResult(null);
					});
				});
			};
		}

		/// <summary>
		/// The splash covers the way from the table to the Facebook login; the lobby follows.
		/// </summary>
		public virtual Action<DefaultSplashScreenController> SplashScreenControllerCallback(GameResult gameResult)
		{
			return (splashScreenController) =>
			{
				this.addController(splashScreenController);
				this._controllerFactory.createEx<LoginController>(typeof(LoginController), null).withContext(this.get_viewContext()).withCanvas(this._rootScene).buildAsync().csWrap().continueWith((LoginController loginController) =>
				{
					this.addController(loginController);
					loginController.get_result().csWrap().continueWith((LoginResult loginResult) =>
					{
						this.removeController(loginController);
						this.removeController(splashScreenController);
						this.loadLobby(gameResult, true, null);
					});
				});
			};
		}

		/// <summary>
		/// The reconnect popup shows over the opened gates; its button restarts the app.
		/// </summary>
		public virtual Action<Unit> ReconnectPopupControllerCallback(ReconnectPopupController reconnectPopupController, TaskCompletionSource<Unit> tcs)
		{
			return (gatesOpened) =>
			{
				reconnectPopupController.get_result().csWrap().continueWith((Unit closed) =>
				{
					this._reconnectPopupShown = false;
					this.removeController(reconnectPopupController);
					tcs.setResult(null);
					this._restartLogic.restartApp();
				});
			};
		}

		/// <summary>
		/// The tutorial's fixed game runs in the FTUE controller; the task ends with it.
		/// </summary>
		public virtual Action<FtueController> FtueControllerCallback(FtueData ftueData, TaskCompletionSource<FtueController> tcs)
		{
			return (ftueController) =>
			{
				ftueController.ftueData = ftueData;
				this.addController(ftueController);
				this.hidePreloader();
				this.removeLoginController();
				ftueController.get_result().csWrap().continueWith((Unit done) =>
				{
					tcs.setResult(ftueController);
				});
			};
		}

		public virtual Action<ContinueFtueGameResult> ContinueFtueGameControllerResultCallback(FtueData ftueData, FtueController ftueController, ContinueFtueGameController continueGameController, TaskCompletionSource<Unit> tcs)
		{
			return (continueGameResult) =>
			{
				this.removeController(continueGameController);
				this.showFtueSeedGame(continueGameResult, ftueController, ftueData);
				tcs.setResult(null);
			};
		}

		/// <summary>
		/// The seed game continues the tutorial at a real table; when it ends the lobby opens.
		/// </summary>
		public virtual Action<FtueSeedGameTableController> SeedGameTableControllerCallback(FtueData ftueData, FtueController ftueController, ContinueFtueGameResult continueGameResult)
		{
			return (seedGameTableController) =>
			{
				seedGameTableController.ftueData = ftueData;
				seedGameTableController.setupGame(continueGameResult.roundInfo, this._sessionDataProvider.leagueInfo, this._userDataProvider.get_userData().lastPlayedTableImage);
				this.addController(seedGameTableController);
				this.removeLoginController();
				this.hidePreloader();
				seedGameTableController.get_result().csWrap().continueWith((GameResult gameResult) =>
				{
					this.removeController(seedGameTableController);
					if (ftueController != null)
					{
						this.removeController(ftueController);
					}
					this.loadLobby(gameResult, false, null);
				});
			};
		}
	}

	/// <summary>
	/// The root controller's way of chaining tasks: a step gets the finished task's value; a
	/// failed or cancelled task skips it and ends the chain with its error.
	/// </summary>
	public static class RootControllerTasks
	{
		public static Task<T> csWrap<T>(this Task<T> task)
		{
			return AsyncCallStack.csWrap<T>(task);
		}

		public static Task<object> continueWith<T>(this Task<T> task, Action<T> step)
		{
			return task.continueWith<object>((Task<T> done) =>
			{
				if (done.get_isFaulted() || done.get_isCancelled())
				{
					throw HaxeException.wrap(done.get_error());
				}
				step(done.get_result().@value);
				return null;
			}, null, null);
		}

		public static Task<TR> continueWith<T, TR>(this Task<T> task, Func<T, TR> step)
		{
			return task.continueWith<TR>((Task<T> done) =>
			{
				if (done.get_isFaulted() || done.get_isCancelled())
				{
					throw HaxeException.wrap(done.get_error());
				}
				return step(done.get_result().@value);
			}, null, null);
		}
	}
}
