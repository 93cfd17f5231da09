namespace Evtero.Scene {
    /// <summary>
    /// Реализация поведения при нажатии по-умолчанию
    /// </summary>
    public class DefaultTapBehaviour : TapBehaviour {
        /// <summary>
        /// Флаг, указывающий на необходимость захвата события
        /// Сделано, для того чтобы понимать, по какой объект был сделан клик
        /// </summary>
        private bool _capture;
        /// <summary>
        /// Создает новый экземпляр класса DefaultTapBehaviour
        /// </summary>
        public DefaultTapBehaviour() {
            // No touch is captured until OnDown.
            _capture = false;
        }
        /// <summary>
        /// Метод, вызываемый при нажатии на объект
        /// </summary>
        /// <param name="p">Координата нажатия</param>
        public override void OnDown(Vector2D p) {
            // PointTouch fires on every down. PointTouchUp fires later only if the touch stays
            // within the threshold.
            _capture = true;
            DoPointTouch(p);
        }
        /// <summary>
        /// Метод, вызываемый при перемещении по объекту
        /// </summary>
        /// <param name="p1">Прошлая координате</param>
        /// <param name="p2">Текущая координата</param>
        public override void OnMove(Vector2D p1, Vector2D p2) {
            float x = p1.X - p2.X;
            float y = p1.Y - p2.Y;

            // Threshold is compared with the squared distance of this single move step. Example: a
            // threshold of 100 means steps longer than 10 px.
            if ((x * x + y * y) > this.Threshold) {
                // Once a step exceeds the threshold, the touch stays released until the next
                // OnDown.
                _capture = false;
            }
        }
        /// <summary>
        /// Метод, вызываемый при отжатии от объекта
        /// </summary>
        /// <param name="p">Координата отжатия</param>
        public override void OnUp(Vector2D p) {
            // A drag that went beyond the threshold produces no tap on release.
            if (_capture) {
                DoPointTouchUp(p);
            }
        }
    }
}
