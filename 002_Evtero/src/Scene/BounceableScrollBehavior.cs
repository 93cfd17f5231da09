using System;
using Evtero.Utils;
namespace Evtero.Scene {
    /// <summary>
    /// Поведение скролинга со спецэффектом пружинки
    /// </summary>
    public class BounceableScrollBehavior : ScrollBehavior {
        /// <summary>
        /// Состояние
        /// </summary>
        private enum State {
            /// <summary>
            /// Без состояния
            /// </summary>
            Idle = 0,
            /// <summary>
            /// Скролим пальцем
            /// </summary>
            Moved = 1,
            /// <summary>
            /// Скролим только по инерции
            /// </summary>
            Scrolled = 2
        }
        /// <summary>
        /// Дельта смещения
        /// </summary>
        private Vector2D _delta;
        /// <summary>
        /// Текущая позиция
        /// </summary>
        private Vector2D _currPos;
        /// <summary>
        /// Приращение текущей позиции (ускорение)
        /// </summary>
        private Vector2D _acceleration;
        /// <summary>
        /// Точность вычислений
        /// </summary>
        public float AccelEpsilon;
        /// <summary>
        /// Жёсткость пружинок
        /// </summary>
        public float SpringStiffness;
        /// <summary>
        /// Затухание инерции скроллинга
        /// </summary>
        public float Damping;
        /// <summary>
        /// Сопротивление пружинки
        /// </summary>
        public float Resistance;
        /// <summary>
        /// Текущее состояние скроллинга
        /// </summary>
        private State _state;
        /// <summary>
        /// Скроллинг по-горизонтали
        /// </summary>
        private bool _hScrolled;
        /// <summary>
        /// Скроллинг по-вертикали
        /// </summary>
        private bool _vScrolled;
        /// <summary>
        /// Создает новый экземпляр класса BounceableScrollBehavior
        /// </summary>
        /// <param name="pulse">Импульс кадра</param>
        public BounceableScrollBehavior(IFramePulse pulse) {
            // Default tuning values; all of them are public fields and can be changed after
            // construction.
            SpringStiffness = 6f;
            Damping = 2f;
            Resistance = 200f;
            AccelEpsilon = 0.1f;
            // The handler is attached through a weak-event wrapper, and the lambda passed last
            // detaches it from the pulse, so the pulse does not keep this behaviour alive.
            pulse.FramePulsate += WeakEventHandler.Make<IFramePulse, BounceableScrollBehavior, float>(pulse,
                                                                                                      this,
                                                                                                      (c, p) => c.OnUpdate(p),
                                                                                                      (s, e) => s.FramePulsate -= e);
            _state = State.Idle;
        }
        /// <summary>
        /// Отменить скроллинг
        /// </summary>
        public override void Cancel() {
            // Stops inertia at once. ScrollFinished is not raised.
            _acceleration = Vector2D.Zero;
            _state = State.Idle;
        }
        /// <summary>
        /// Функция вызывается, когда палец установлен на экран
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        public override void Down(Vector2D position) {
            // A new touch drops any remaining inertia and hands control to the finger.
            _currPos = position;
            _acceleration = Vector2D.Zero;
            _state = State.Moved;
        }
        /// <summary>
        /// Функция вызывается, когда палец проводят по экрану
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        /// <param name="dx">Смещение по-горизонтали</param>
        /// <param name="dy">Смещение по-вертикали</param>
        /// <param name="dt">Количество тиков</param>
        public override void Move(Vector2D position, float dx, float dy, float dt) {
            // Only a drag that began with Down is followed; moves in Idle or Scrolled are ignored.
            if (_state == State.Moved) {
                Vector2D speedOffset = Vector2D.Zero;
                if (_hScrolled) {
                    // Past an edge the drag is scaled down by the resistance factor. Example:
                    // Resistance 200 and 50 px beyond the edge gives 0.75 of dx.
                    speedOffset.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx;
                }
                if (_vScrolled) {
                    speedOffset.Y = CalculateResistance(position.Y, dy, _delta.Y, 0) * dy;
                }
                // The new position is the reported position plus the damped offset.
                _currPos = position + speedOffset;
                // dt is in milliseconds, so 1000/dt turns the offset into a speed per second; the
                // floor of 1 prevents division by zero.
                var invTime = 1000f / Math.Max(dt, 1);
                // Speed builds up across moves, and OnUpdate halves it every frame while the
                // finger is down.
                _acceleration += speedOffset * invTime;
                // Listeners receive the negated position, the content offset.
                OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
            }
        }
        /// <summary>
        /// Функция вызывается, когда палец убирают с экрана
        /// </summary>
        /// <param name="position">Положение скролинга</param>
        /// <param name="dx">Расстояние смещения по-горизонтали</param>
        /// <param name="dy">Расстояние смещения по-вертикали</param>
        /// <param name="dt">Количество тиков</param>
        public override void Up(Vector2D position, float dx, float dy, float dt) {
            // The release adds the final speed and starts the inertial phase that Decelerate
            // drives.
            if (_state == State.Moved) {
                var invTime = 1000f / Math.Max(dt, 1);
                Vector2D p = Vector2D.Zero;

                if (_hScrolled) {
                    p.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx * invTime;
                }
                if (_vScrolled) {
                    p.Y = CalculateResistance(position.Y, dy, _delta.Y, 0) * dy * invTime;
                }
                _acceleration += p;
                _state = State.Scrolled;
            }
        }
        /// <summary>
        /// Обновить состояние  эффекта скроллинга
        /// </summary>
        /// <param name="time">Считанное время</param>
        private void OnUpdate(float time) {
            if (_state == State.Moved) {
                // Halving each frame lets the collected speed reflect only the most recent
                // movement.
                _acceleration *= 0.5f;
            } else if (_state == State.Scrolled &&
                       Decelerate(time)) {
                _state = State.Idle;
                OnScrollFinished();
            }
        }
        /// <summary>
        /// Установка параметров прокрутки
        /// </summary>
        /// <param name="scrollSize">Размер области видимости</param>
        /// <param name="contentSize">Размер контента</param>
        public override void SetParams(Size scrollSize, Size contentSize) {
            // The range is [_delta, 0] with _delta ≤ 0. Example: view 300, content 500 gives
            // _delta −200; if the content fits, _delta is 0.
            _delta.X = contentSize.Width <= scrollSize.Width ? 0 : scrollSize.Width - contentSize.Width;
            _delta.Y = contentSize.Height <= scrollSize.Height ? 0 : scrollSize.Height - contentSize.Height;

            // Axes whose content fits get no drag and no resistance.
            _hScrolled = contentSize.Width > scrollSize.Width;
            _vScrolled = contentSize.Height > scrollSize.Height;
        }
        /// <summary>
        /// Получить коэффициент сопротивления прокрутки
        /// </summary>
        /// <param name="v">Положение по оси</param>
        /// <param name="direction">Направление</param>
        /// <param name="min">Минимум</param>
        /// <param name="max">Максимум</param>
        /// <returns>Коэффициент сопротивления</returns>
        private float CalculateResistance(float v, float direction, float min, float max) {
            float x;
            // Resistance applies only while moving further out of range. Moving back toward the
            // range always gives factor 1.
            if (v > max && direction > 0) {
                x = v - max;
            } else if (v < min && direction < 0) {
                x = min - v;
            } else {
                return 1f;
            }
            // The factor falls linearly from 1 at the edge to 0 at Resistance pixels beyond it,
            // and stays 0 further out.
            return Resistance > x ? (Resistance - x) / Resistance : 0f;
        }
        /// <summary>
        /// Вычисление состояния скроллинга
        /// </summary>
        /// <param name="pos">Положение по-координат</param>
        /// <param name="accel">Ускорение</param>
        /// <param name="min">Минимум</param>
        /// <param name="max">Максимум</param>
        /// <param name="dt">Количество тика</param>
        /// <returns>Продолжается ли движение</returns>
        private bool Calculate(ref float pos, ref float accel, float min, float max, float dt) {
            var resistance = CalculateResistance(pos, accel, min, max);
            // Speed decays toward zero by Damping·dt per step; beyond the range it is further
            // scaled by the resistance factor.
            accel = CalculateSpring(accel, 0, 0, Damping, dt) * resistance;

            pos += accel * dt;

            // p is how far the spring pulls pos back toward [min, max] in this step. Inside the
            // range p is 0.
            float p = pos - CalculateSpring(pos, min, max, SpringStiffness, dt);
            pos -= p;

            // Motion stops only when speed is below epsilon and pos is at 0, at min, or no longer
            // being pulled back by the spring.
            if (Math.Abs(accel) < AccelEpsilon) {
                if (Math.Abs(pos) < AccelEpsilon) {
                    pos = 0;
                    accel = 0;
                    return false;
                }
                if (Math.Abs(min - pos) < AccelEpsilon) {
                    pos = min;
                    accel = 0;
                    return false;
                }
                if (Math.Abs(p) < AccelEpsilon) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Вычислить состояние пружинки
        /// </summary>
        /// <param name="v">Текущее значение</param>
        /// <param name="t">Целевое значение</param>
        /// <param name="stiffness">Жёсткость</param>
        /// <param name="dt">Шаг времени</param>
        private static float Spring(float v, float t, float stiffness, float dt) {
            var d = t - v;
            // This is an explicit Euler step. It overshoots the target if dt·stiffness > 1; the
            // clamp in Decelerate keeps dt at most 0.1 s.
            return v + d * dt * stiffness;
        }
        /// <summary>
        /// Вычислить состояние пружинки
        /// </summary>
        /// <param name="v">Текущее значение</param>
        /// <param name="min">Минимум</param>
        /// <param name="max">Максимум</param>
        /// <param name="stiffness">Жёсткость</param>
        /// <param name="dt">Шаг времени</param>
        private static float CalculateSpring(float v, float min, float max, float stiffness, float dt) {
            if (v > max) {
                return Spring(v, max, stiffness, dt);
            }
            if (v < min) {
                return Spring(v, min, stiffness, dt);
            }
            return v;
        }
        /// <summary>
        /// Функция вызывается каждый кадр
        /// </summary>
        /// <param name="dt">Количество тиков</param>
        private bool Decelerate(float dt) {
            // Frame time is clamped to 1..100 ms, so a long stall cannot produce one huge unstable
            // step.
            dt = MathHelper.Clamp(dt, 1f, 1e2f);
            var un1 = Calculate(ref _currPos.X, ref _acceleration.X, _delta.X, 0, dt / 1000);
            var un2 = Calculate(ref _currPos.Y, ref _acceleration.Y, _delta.Y, 0, dt / 1000);

            OnChangePosition(_currPos * -1f);
            // Returns true only when neither axis is still moving.
            return !(un1 || un2);
        }
    }
}
