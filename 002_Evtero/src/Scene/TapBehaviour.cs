using System;
namespace Evtero.Scene {
    /// <summary>
    /// Абстрактное поведения при нажатии
    /// </summary>
    public abstract class TapBehaviour {
        /// <summary>
        /// Событие, возникающее при нажатии
        /// </summary>
        public event Action<Vector2D> PointTouch;
        /// <summary>
        /// Событие, возникающее при отжатии
        /// </summary>
        public event Action<Vector2D> PointTouchUp;
        /// <summary>
        /// Порог чувствительности прикосновения
        /// </summary>
        public float Threshold { get; set; }
        /// <summary>
        /// Нажатие
        /// </summary>
        /// <param name="p">Координата нажатия</param>
        public abstract void OnDown(Vector2D p);
        /// <summary>
        /// Перемещение
        /// </summary>
        /// <param name="p1">Прошлая координате</param>
        /// <param name="p2">Текущая координата</param>
        public abstract void OnMove(Vector2D p1, Vector2D p2);
        /// <summary>
        /// Отжатия
        /// </summary>
        /// <param name="p2">Координата отжатия</param>
        public abstract void OnUp(Vector2D p2);
        /// <summary>
        /// Метод для генерации события
        /// </summary>
        /// <param name="point">Координата прикосновения</param>
        protected void DoPointTouch(Vector2D point) {
            // The handler is read twice; if an unsubscribe happens between the check and the call,
            // the raise can fail.
            if (PointTouch != null) {
                PointTouch(point);
            }
        }
        /// <summary>
        /// Метод для генерации события
        /// </summary>
        /// <param name="point">Координата прикосновения</param>
        protected void DoPointTouchUp(Vector2D point) {
            if (PointTouchUp != null) {
                PointTouchUp(point);
            }
        }
    }
}
