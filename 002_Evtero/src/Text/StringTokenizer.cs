using System;
using System.Text.RegularExpressions;
using Evtero.Utils;
namespace Evtero.Text {
    /// <summary>
    /// Класс для разбиения строк на токены
    /// </summary>
    public class StringTokenizer {
        /// <summary>
        /// Регулярное выражение
        /// </summary>
        private readonly Regex _regex;
        /// <summary>
        /// Создает новый экземпляр класса StringTokenizer
        /// </summary>
        public StringTokenizer() : this("(\\r\\n|\\s+)") { }
        /// <summary>
        /// Создает новый экземпляр класса StringTokenizer
        /// </summary>
        /// <param name="pattern">Паттерн регулярного выражения</param>
        public StringTokenizer(String pattern) {
            // The capture group makes Regex.Split keep the separators in the result, so the text
            // can be rebuilt from the tokens.
            _regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }
        /// <summary>
        /// Разбивает строку по регулярному выражению
        /// </summary>
        /// <param name="text">Строка для разрезки</param>
        /// <returns>Список подстрок</returns>
        public String[] Tokenize(String text) {
            if (text == null) {
                // Null gives an empty array; an empty string gives one empty token from
                // Regex.Split.
                return EmptyArray<string>.Instance;
            }
            return this._regex.Split(text);
        }
    }
}
