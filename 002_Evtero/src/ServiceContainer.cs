using System;
using System.Collections.Generic;
namespace Evtero {
    /// <summary>
    /// Контейнер сервисов
    /// </summary>
    public class ServiceContainer {
        /// <summary>
        /// Объект на котором будет производиться lock
        /// </summary>
        private readonly Object _lockObject = new Object();
        /// <summary>
        /// Словарь, описывающий взаимооотношения типов и объектов
        /// </summary>
        private readonly Dictionary<Type, Tuple<Object, Func<ServiceContainer, Object>>> _dictionary =
            new Dictionary<Type, Tuple<object, Func<ServiceContainer, object>>>();
        /// <summary>
        /// Создает новый экземпляр класса ServiceContainer
        /// </summary>
        public ServiceContainer() { }
        /// <summary>
        /// Добавить сервис в контейнер
        /// </summary>
        /// <param name="creator">Функтор для создания сервиса</param>
        /// <typeparam name="T">Тип сервиса</typeparam>
        public void AddService<T>(Func<ServiceContainer, Object> creator) {
            // The type is only a key; the creator's result is not checked against T.
            AddService(typeof(T), creator);
        }
        /// <summary>
        /// Добавить сервис в контейнер
        /// </summary>
        /// <param name="type">Тип сервиса</param>
        /// <param name="creator">Функтор для создания сервиса</param>
        public void AddService(Type type, Func<ServiceContainer, Object> creator) {
            lock (_lockObject) {
                // Registering a type again replaces the creator and drops any cached instance.
                _dictionary[type] = Tuple.Create((Object)null, creator);
            }
        }
        /// <summary>
        /// Возвращает все сервисы в контейнере
        /// </summary>
        public IEnumerable<Tuple<object, Func<ServiceContainer, object>>> GetAll() {
            // This returns the live dictionary view without taking the lock. Enumerating it while
            // another thread changes the container can throw.
            return _dictionary.Values;
        }
        /// <summary>
        /// Сервис для данного типа
        /// Если экземпляр еще не создан, то будет создан экземпляр
        /// и передан клиенту. Также контейнер будет хранить это значение
        /// </summary>
        /// <param name="type">Тип сервиса</param>
        /// <returns>Сервис данного типа</returns>
        public Object GetService(Type type) {
            Object result = null;

            lock (_lockObject) {
                Tuple<Object, Func<ServiceContainer, Object>> item;

                // An unregistered type yields null; this method does not throw for it.
                _dictionary.TryGetValue(type, out item);
                if (item != null) {
                    // The creator runs lazily under the lock. A creator that returns null is
                    // called again on every request.
                    if (item.Item1 == null) {
                        var creator = item.Item2;
                        _dictionary.Remove(type);

                        // The creator receives this container; since the lock is reentrant, it can
                        // resolve other services on the same thread. A creator that throws leaves
                        // the registration in place.
                        try {
                            item = Tuple.Create(creator(this), creator);
                        } finally {
                            _dictionary[type] = item;
                        }
                    }
                    result = item.Item1;
                }
            }

            return result;
        }
        /// <summary>
        /// Сервис для данного типа
        /// </summary>
        /// <typeparam name="T">Тип сервиса</typeparam>
        /// <returns>Сервис</returns>
        public T GetService<T>() where T : class {
            // A registered object that is not a T comes back as null here.
            return GetService(typeof(T)) as T;
        }
        /// <summary>
        /// Создать новый экземпляр сервиса, не сохраняя его
        /// </summary>
        /// <param name="type">Тип сервиса</param>
        /// <returns>Экземпляр сервиса</returns>
        public Object CreateService(Type type) {
            Object result = null;

            lock (_lockObject) {
                Tuple<Object, Func<ServiceContainer, Object>> item;
                if (_dictionary.TryGetValue(type, out item)) {
                    // The creator is called each time and the cached instance is not used.
                    result = item.Item2(this);
                }
            }

            return result;
        }
        /// <summary>
        /// Создать новый экземпляр сервиса, не сохраняя его
        /// </summary>
        /// <typeparam name="T">Тип сервиса</typeparam>
        /// <returns>Экземпляр сервиса</returns>
        public T CreateService<T>() where T : class {
            return CreateService(typeof(T)) as T;
        }
        /// <summary>
        /// Удалить сервис по данному типу
        /// </summary>
        /// <typeparam name="T">Тип сервиса</typeparam>
        public void RemoveService<T>() {
            RemoveService(typeof(T));
        }
        /// <summary>
        /// Удалить сервис по данному типу
        /// </summary>
        /// <param name="type">Тип сервиса</param>
        public void RemoveService(Type type) {
            lock (_lockObject) {
                // A cached instance is dropped from the container but not disposed.
                _dictionary.Remove(type);
            }
        }
        /// <summary>
        /// Удалить все сервисы
        /// </summary>
        public void RemoveAll() {
            lock (_lockObject) {
                _dictionary.Clear();
            }
        }
    }
}
