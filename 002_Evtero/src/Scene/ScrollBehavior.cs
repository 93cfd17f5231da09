using System;
namespace Evtero.Scene {
    /// <summary>
    /// Абстрактное поведение скроллинга
    /// </summary>
    public abstract class ScrollBehavior {
        /// <summary>
        /// Событие, которое возникает, когда позиция скролинга
        /// изменилась
        /// </summary>
        public event Action<Vector2D> ChangePosition;
        /// <summary>
        /// Событие, которое возникает, когда закончили скроллинг
        /// </summary>
        public event Action ScrollFinished;
        /// <summary>
        /// Отменить скроллинг
        /// </summary>
        public abstract void Cancel();
        /// <summary>
        /// Функция вызывается, когда палец установлен на экран
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        public abstract void Down(Vector2D position);
        /// <summary>
        /// Функция вызывается, когда палец проводят по экрану
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        /// <param name="dx">Смещение по-горизонтали</param>
        /// <param name="dy">Смещение по-вертикали</param>
        /// <param name="dt">Количество тиков</param>
        public abstract void Move(Vector2D position, float dx, float dy, float dt);
        /// <summary>
        /// Функция вызывается, когда палец убирают с экрана
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        /// <param name="dx">Расстояние смещения по-горизонтали</param>
        /// <param name="dy">Расстояние смещения по-вертикали</param>
        /// <param name="dt">Количество тиков</param>
        public abstract void Up(Vector2D position, float dx, float dy, float dt);
        /// <summary>
        /// Установка параметров прокрутки
        /// </summary>
        /// <param name="scrollSize">Размер области видимости</param>
        /// <param name="contentSize">Размер контента</param>
        public abstract void SetParams(Size scrollSize, Size contentSize);
        /// <summary>
        /// Метод, вызываемый при генерации события
        /// изменения позиции скроллинга
        /// </summary>
        /// <param name="position">Позиция скрола</param>
        protected void OnChangePosition(Vector2D position) {
            // The handler is read twice; if an unsubscribe happens between the check and the call,
            // the raise can fail.
            if (ChangePosition != null) {
                ChangePosition(position);
            }
        }
        /// <summary>
        /// Метод, вызываемый при завершении скроллинга
        /// </summary>
        protected void OnScrollFinished() {
            // The same check-then-call pattern as OnChangePosition, with the same caveat.
            if (ScrollFinished != null) {
                ScrollFinished();
            }
        }
    }
}
