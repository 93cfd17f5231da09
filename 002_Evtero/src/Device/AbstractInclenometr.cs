namespace Evtero.Device {
   /// <summary>
   /// Реализация инклинометра
   /// </summary>
   public abstract class AbstractInclenometr : Disposable, IInclenometr {
      /// <summary>
      /// Представление активности, в котором находится наш инклинометр
      /// </summary>
      private readonly Platform.IGameView _gameView;
      /// <summary>
      /// Возвращает значение наклона устройства в основной системе координат 
      /// </summary>
      public abstract Vector3D Attitude { get; }
      /// <summary>
      /// Создает новый экземпляр класса AbstractInclenometr
      /// </summary>
      /// <param name="gameView">Игровое представление</param>
      protected AbstractInclenometr(Platform.IGameView gameView) {
         // The view is queried on every OrientedAttitude read, so a change in orientation applies
         // immediately.
         _gameView = gameView;
      }
      /// <summary>
      /// Запуск регистрации наклонов
      /// </summary>
      public abstract void Start();
      /// <summary>
      /// Остановить регистрацию наклонов
      /// </summary>
      public abstract void Stop();
      /// <summary>
      /// Возвращает значение ориентированного наклона устройства 
      /// относительно ориентации экрана
      /// </summary>
      public Vector3D OrientedAttitude {
         get {
            Vector3D v = Attitude;
            // Axes are rotated to screen coordinates in steps of 90°. Z always passes through
            // unchanged.
            switch (_gameView.CurrentDisplayMode.Orientation) {
               case Platform.ScreenOrientation.PortraitUp:
                  return new Vector3D(v.X, v.Y, v.Z);
               case Platform.ScreenOrientation.PortraitDown:
                  return new Vector3D(-v.X, -v.Y, v.Z);
               case Platform.ScreenOrientation.LandscapeLeft:
                  return new Vector3D(-v.Y, v.X, v.Z);
               case Platform.ScreenOrientation.LandscapeRight:
                  return new Vector3D(v.Y, -v.X, v.Z);
               // For any other orientation a zero vector is returned instead of a rotated one.
               default:
                  return Vector3D.Zero;
            }
         }
      }
   }
}
